using System;

namespace Quasaren.Common.Interfaces.Devices
{
    /// <summary>
    /// Stamps on a stream that others than the stream itself set.
    /// </summary>
    public static class CameraStreamExtensions
    {
        /// <summary>
        /// Marks a frame as received now. The watchdog calls it for the streams that are watched
        /// or served to clients while it keeps their device connected.
        /// </summary>
        public static void SetLastFrameReceivedTimestampRtp(this ICameraStream stream)
        {
            stream.Stats.TimeStampLastFrameReceived = DateTime.Now;
        }
    }
}
