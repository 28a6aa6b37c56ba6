/*
 * Exposes a get-only zone list, a settable alarm source and a read-only QuasarenId.
 */
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices.Alarm
{
    public interface IDeviceZoneCollection
    {
        List<IDeviceZone> DeviceZoneList { get; }
        ISourceAlarmSystem SourceAlarmSystem { get; set; }
        int QuasarenId { get; }

    }
}
