/*
 * Exposes a get-only partition list, a settable alarm source and a read-only QuasarenId.
 */
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices.Alarm
{
    public interface IDevicePartitionCollection
    {
        List<IDevicePartition> DevicePartitionList { get; }
        ISourceAlarmSystem SourceAlarmSystem { get; set; }
        int QuasarenId { get; }

    }
}
