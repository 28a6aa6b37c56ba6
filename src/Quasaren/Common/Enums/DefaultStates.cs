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
        AnalyticDetected = 4096,

        // Other spellings used by callers (the schedule and its bar draw them alongside the states above), then further states, each its own bit
        MotionDetection = MotionDetect,
        MotionDetectionSlow = MotionDetectSlow,
        MotiondetectionSlow = MotionDetectSlow,
        AlarmAndMotionDetection = AlarmAndMotionDetect,
        AlarmAndMotionDetectionSlow = AlarmAndMotionDetectSlow,
        AlwaysOFF = Empty,
        RecordOnEvent = RecordSlowContinuousOnEvent,
        ControlErased = 8192,
        Absence = 16384,
        NotChecked = 32768,
        Work_in_5 = 65536,
        Mark = 262144,
        MarkAlarm = 524288,
        MarkMotDetection = 1048576,
        RecAlarm = 2097152,
        RecAlarmDetection = 4194304,
        RecAll = 8388608,
        RecMotionAllType = 16777216,
        RecMotionDetection = 33554432,

        // The recorder sets the states of each second under these names and MinInfoFrame reads them back under the others
        NONE = Empty,
        None = Empty,
        ALARM = Alarm,
        PANIC = Panic,
        MOTION_DETECTED = MotionDetect,
        THERMAL_DETECTION = ThermalDetected,
        ANALYTIC_DETECTION = AnalyticDetected,
        COMUNICATE = Comunicate,
        Motion = MotionDetect,
        MotionThermal = ThermalDetected,
        MotionIntel = AnalyticDetected,
        UseComunication = Comunicate,
        VirtualMotion = 67108864,
        UseMotion = 134217728,
        MotionNoMask = 268435456,
        VirtualMotionNoMask = 536870912,
        UseMotionNotMask = 1073741824,

        // The I/O scenario schedules (a slot on or off) and the recordings-gap check (continuous, continuous slow, on motion, on motion slow) name them so
        Enabled = Record,
        Active = Record,
        Disabled = Empty,
        OnOnce = RecordSlow,
        OnEvent = MotionDetect,
        OnEventOnce = MotionDetectSlow
    }
}
