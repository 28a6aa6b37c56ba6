namespace Quasaren.Common.Devices.CameraApi.WELRINIX.SpeakerData
{
    /// <summary>
    /// Speaker play modes; member names are kept lowercase because they are used as written.
    /// </summary>
    public enum PlayMode
    {
        /// <summary>
        ///   once（播放模式）-播放一次
        /// </summary>
        once,
        /// <summary>
        ///   multiple（播放模式）-循环播放
        /// </summary>
        multiple,
        /// <summary>
        ///   duration（播放模式）-限时播放
        /// </summary>
        duration
    }
}
