namespace Quasaren.Vss.Devices.Nvr6kClient.Models.NetworkConfiguration
{
    /// <summary>
    /// The member names are lower case, possibly so they match the device's text values.
    /// </summary>
    public enum DhcpStatusEnum
    {
        disabled,
        success,
        fail
    }

    public enum NicStatusEnum
    {
        online,
        offline,
        disabled
    }

    public enum PppoeStatusEnum
    {
        connected,
        disconnected,
        disabled
    }

    public enum ReportStatusEnum
    {
        disabled,
        success,
        fail
    }
}
