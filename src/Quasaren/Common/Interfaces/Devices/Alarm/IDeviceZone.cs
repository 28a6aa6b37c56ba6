/*
 * A single zone holding its data, with bool-returning Bypass and UnBypass commands.
 */
namespace Quasaren.Common.Interfaces.Devices.Alarm
{
    public interface IDeviceZone
    {
        bool Hidden { get; set; }
        Structs.Devices.Alarm.StructZone ZoneData { get; set; }
        bool Bypass();
        bool UnBypass();
        ISourceAlarmSystem SourceAlarmSystem { get; set; }

    }
}
