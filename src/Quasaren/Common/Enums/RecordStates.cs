namespace Quasaren.Common.Enums;

/// <summary>
/// Recording states of a second or minute as the player's timeline (PlayerCell) tells them
/// apart: the recorder's <see cref="DefaultStates"/> flags, alone or combined. A slow variant is
/// its state recorded at a low frame rate (with <see cref="DefaultStates.RecordSlow"/>), and AIM is
/// alarm together with motion.
/// </summary>
public static class RecordStates
{
    public const DefaultStates Record = DefaultStates.Record;
    public const DefaultStates RecordSlow = DefaultStates.RecordSlow;
    public const DefaultStates Panic = DefaultStates.Panic;
    public const DefaultStates Aim = DefaultStates.AlarmAndMotionDetect;
    public const DefaultStates AimSlow = DefaultStates.AlarmAndMotionDetect | DefaultStates.RecordSlow;
    public const DefaultStates AlarmDetection = DefaultStates.Alarm;
    public const DefaultStates AlarmSlow = DefaultStates.Alarm | DefaultStates.RecordSlow;
    public const DefaultStates MotionDetection = DefaultStates.MotionDetect;
    public const DefaultStates MotionSlow = DefaultStates.MotionDetect | DefaultStates.RecordSlow;
    public const DefaultStates ThermalDetection = DefaultStates.ThermalDetected;
    public const DefaultStates ThermalDetectedSlow = DefaultStates.ThermalDetected | DefaultStates.RecordSlow;
    public const DefaultStates AnalyticDetection = DefaultStates.AnalyticDetected;
    public const DefaultStates AnalyticDetectedSlow = DefaultStates.AnalyticDetected | DefaultStates.RecordSlow;
    public const DefaultStates ComunicateDetection = DefaultStates.Comunicate;
}
