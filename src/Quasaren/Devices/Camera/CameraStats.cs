using System;
using Quasaren.Common.Base.DataStream;
using Quasaren.Vss.Devices;

namespace Quasaren.Devices.Camera
{
    /// <summary>
    /// Statistics of one camera stream: the stream counters, bandwidth and frame rates of
    /// StreamStats, plus what the channel records as the stream runs: the times of its last
    /// frames, motion, communication and play start/stop, the buffer level, the last processed
    /// frame and the headers of the last video and audio frames.
    /// </summary>
    public class CameraStats : StreamStats
    {
        public DateTime TimeStampLastPlayStart { get; set; }
        public DateTime TimeStampLastStopPlaying { get; set; }
        public DateTime TimeStampLastMotion { get; set; }
        public DateTime TimeStampLastComunicate { get; set; }
        public DateTime TimeStampLastFrameRecorded { get; set; }
        public DateTime TimeStampLastFrameReceived { get; set; }
        public DateTime TimeStampLastVideoFrameReceived { get; set; }
        public DateTime TimeStampAlarmActivated { get; set; }
        public DateTime TimeStampStreamRecovered { get; set; }
        public DateTime TimestampWatching { get; set; }

        /// <summary>
        /// When the stream settings last changed; video parameter views reload on a change.
        /// </summary>
        public DateTime TimeStampSettingsChanged { get; set; }

        /// <summary>
        /// Buffer level in percent (DataBuffer.IsFreeProcent).
        /// </summary>
        public double Buffer { get; set; }

        /// <summary>
        /// Number of the last frame taken from the buffer.
        /// </summary>
        public int FramesProccesed { get; set; }

        public HeadFrameVideo VideoInfo { get; set; }
        public HeadFrameAudio AudioInfo { get; set; }
    }
}
