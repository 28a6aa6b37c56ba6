namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages
{
    public enum Direct
    {
        /// <summary>
        /// Default when no direction is given.
        /// </summary>
        None,
        /// <summary>
        /// 正反方向
        /// </summary>
        ANY_DIRECTION,
        /// <summary>
        /// 从左到右方向
        /// </summary>
        LEFT_TO_RIGHT,
        /// <summary>
        /// 从右到左方向
        /// </summary>
        RIGHT_TO_LEFT
    }
}
