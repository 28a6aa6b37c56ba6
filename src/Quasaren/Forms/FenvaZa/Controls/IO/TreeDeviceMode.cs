namespace Quasaren.Forms.FenvaZa.Controls.IO
{
    /// <summary>
    /// What a device tree (camera and device pickers) shows and lets the user pick.
    /// </summary>
    public enum TreeDeviceMode
    {
        NONE,
        DeviceAndStream,
        DevicesOnly,
        Cameras,
        OnlySelection,
        VIDEO,
        CONNECT_DISCONNECT,
        TvIpStreamMode
    }
}
