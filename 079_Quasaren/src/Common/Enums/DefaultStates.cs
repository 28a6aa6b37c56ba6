using System;

namespace Quasaren.Common.Enums
{
    /// <summary>
    /// Defines deafults states stored in NVR / RISE device
    /// </summary>
    [Flags]
    public enum DefaultStates
    {
        /// <summary>
        /// Flags: states combine bitwise, so each new value needs the next power of two.
        /// </summary>
        Empty = 0,
        Record = 1,
        MotionDetect = 2,
        Alarm = 4,
        AlarmAndMotionDetect = 8,
        Panic = 16,
        RecordSlow = 32,
        MotionDetectSlow = 64,
        AlarmSlow = 128,
        AlarmAndMotionDetectSlow = 256,
        RecordSlowContinuousOnEvent = 512,
        Comunicate = 1024,

        /// <summary>
        /// Detection flags can be combined with recording states.
        /// </summary>
        ThermalDetected = 2048,
        AnalyticDetected = 4096
    }
}
