namespace Quasaren.Common.Enums.Devices.Alarm
{
    /// <summary>
    /// State of an alarm panel as a whole, passed to ITargetAlarmSystem.SetCentralState. The tree
    /// names no values yet.
    /// </summary>
    public enum StatusCentral
    {
    }
}
