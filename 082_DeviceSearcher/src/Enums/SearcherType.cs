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
        RecordersAndServersOnly
    }
}
