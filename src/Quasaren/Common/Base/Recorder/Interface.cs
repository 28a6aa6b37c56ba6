using Quasaren.Common.Enums;
using System;

namespace Quasaren.Common.Base.Recorder
{
    /// <summary>
    /// Stored as a byte; marks whether a minute record is complete.
    /// </summary>
    public enum LogInfoType : byte
    {
        Unknown,
        /// <summary>
        /// End of minute
        /// </summary>
        MinEnd,
        /// <summary>
        /// Minute is not completed
        /// </summary>
        MinPart,
        RECORDING,
        MOTION_DETECTED,
        Alarm
    }

    public interface ISecInfoFrame
    {
        /// <summary>
        /// log file index
        /// </summary>
        int FileIndex { get; set; }

        /// <summary>
        /// position of data in log file
        /// </summary>
        long Position { get; set; }

        /// <summary>
        /// Number of video frames in second
        /// </summary>
        int VideoFrame { get; set; }

        /// <summary>
        /// Number of audio frames in second
        /// </summary>
        int AudioFrame { get; set; }

        /// <summary>
        /// Number of alarm frames in second
        /// </summary>
        int AlarmFrame { get; set; }

        /// <summary>
        /// Number of motion detection frames in second
        /// </summary>
        int MotionDetectionFrame { get; set; }

        /// <summary>
        /// how was saved stream (live, play, gps,...)
        /// </summary>
        DefaultStates RecordState { get; set; }

        /// <summary>
        /// event stame of frame from device
        /// </summary>
        DateTime Stamp { get; set; }

        /// <summary>
        /// is frame used. if not then not saved.
        /// </summary>
        bool IsUsed { get; set; }

        /// <summary>
        /// Resets the second's record so it can be reused.
        /// </summary>
        void Clear();
    }

    /// <summary>
    /// Minute record with one entry per second and the combined record states.
    /// </summary>
    public interface IMinInfoFrame
    {
        DefaultStates GetStates { get; }
        /// <summary>
        /// Each entry describes one second of the minute.
        /// </summary>
        ISecInfoFrame[] Seconds { get; set; }
    }
}
