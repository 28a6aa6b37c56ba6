/*
 * Three alarm kinds, numbered 0 to 2; the later names alias those same values.
 */
namespace Quasaren.Common.Enums.Devices.Alarm
{
    public enum TvAlarmType
    {
        io,
        flashingLight,
        audioAlarm,

        IO = io,
        Light = flashingLight,
        Audio = audioAlarm,
        audio = audioAlarm,
        led = flashingLight
    }

}
