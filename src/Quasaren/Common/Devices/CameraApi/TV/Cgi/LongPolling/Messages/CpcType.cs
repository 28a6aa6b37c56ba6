namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages
{
    /// <summary>
    /// Counter kinds for people counting; Unknown is the default.
    /// </summary>
    public enum CpcType
    {
        Unknown,

        /// <summary>
        /// 计数点累计数
        /// </summary>
        SMART_CPC_BUTT,

        /// <summary>
        /// 计数线累计进数
        /// </summary>
        SMART_CPC_ENTER,

        /// <summary>
        /// 计数线累积出数
        /// </summary>
        SMART_CPC_LEAVE
    }
}
