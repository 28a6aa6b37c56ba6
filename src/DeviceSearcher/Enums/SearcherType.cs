namespace DeviceSearcher.Enums
{
    /// <summary>
    /// All is the first member, so a default-initialized SearcherType means searching every device
    /// type.
    /// </summary>
    public enum SearcherType
    {
        All,
        VideoDevicesOnly,
        RecordersAndServersOnly,
        // The names DeviceSearchEngine gives the kinds: the configuration program searches
        // every device, Builder mode takes the list of RecordersAndServersOnly (4000, 6000, ONVIF).
        Config = All,
        Builder = RecordersAndServersOnly
    }
}
