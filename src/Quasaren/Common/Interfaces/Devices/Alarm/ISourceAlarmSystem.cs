/*
 * Commands taking partition, zone or output indexes return void; only Connect and Disconect report
 * a bool result.
 */
namespace Quasaren.Common.Interfaces.Devices.Alarm
{
    public interface ISourceAlarmSystem
    {
        void GetSystemState();
        void ArmPartition(int idx);
        void DisarmPartition(int idx);
        void BypassZone(int idx);
        void UnBypassZone(int idx);
        void ChangeOutputState(int partitionIdx, int outputIdx);
        bool Connect();
        bool Disconect();
    }
}
