/*
 * A single partition holding its data, with bool-returning Arm and DisArm commands.
 */
namespace Quasaren.Common.Interfaces.Devices.Alarm
{
    public interface IDevicePartition
    {
        bool Hidden { get; set; }
        Structs.Devices.Alarm.StructPartition PartitionData { get; set; }
        bool Arm();
        bool DisArm();
        ISourceAlarmSystem SourceAlarmSystem { get; set; }

    }
}
