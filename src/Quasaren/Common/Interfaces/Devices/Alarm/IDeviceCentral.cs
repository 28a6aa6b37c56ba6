/*
 * Contract for one alarm central, grouping its zone and partition collections, a settable
 * ISourceAlarmSystem, data and check structures, read-only change flags and the owning IDevice.
 */
namespace Quasaren.Common.Interfaces.Devices.Alarm
{
    public interface IDeviceCentral
    {
        IDeviceZoneCollection DeviceZoneCollection { get; }
        IDevicePartitionCollection DevicePartitionCollection { get; }
        ISourceAlarmSystem SourceAlarmSystem { get; set; }
        Structs.Devices.Alarm.StructCentralAll Data { get; set; }
        Structs.Devices.Alarm.StructCentralCheck Check { get; set; }
        bool IsChangedCheckCentral { get; }
        bool IsChangedDVSCheckStatusLinii { get; }
        bool IsChangedDVSCheckStatusPodsystemow { get; }
        bool IsChangedDVSCheckStatusAlarmow { get; }
        bool IsChangedDVSCheckStatusUsterek { get; }
        bool IsChangedDVSCheckOpisyObiektu { get; }
        bool ResetAlarms();
        /// <summary>
        /// Takes the same partition and output index pair as ISourceAlarmSystem.ChangeOutputState,
        /// but returns a bool result.
        /// </summary>
        bool SetCommandOutput(int partitionIdx, int outputIdx);
        IDevice Owner { get; }
    }
}
