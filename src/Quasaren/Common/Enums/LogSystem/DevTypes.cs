namespace Quasaren.Common.Enums.LogSystem
{
    /// <summary>
    /// The kind of source a device log row comes from. The log database keeps the values in its
    /// DevType table, so the numbers are stored; None is 0.
    /// </summary>
    public enum DevTypes
    {
        None,
        Alarm,
        AVIEXPORT,
        CAMERA,
        Camera,
        Cams,
        chkAnalog,
        DevCamera,
        Device,
        H7k,
        IpDevice,
        NvrIp,
        Other,
        QUASAREN,
        RECORD,
        SingleCamera,
        StorageAgentOldNvr,
        ZENVOLIN
    }
}
