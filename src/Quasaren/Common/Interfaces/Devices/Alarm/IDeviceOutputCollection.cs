/*
 * Exposes a get-only list of outputs plus a settable alarm source.
 */
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices.Alarm
{
    public interface IDeviceOutputCollection
    {
        List<IDeviceOutput> DeviceOutputList { get; }

        ISourceAlarmSystem SourceAlarmSystem { get; set; }

    }
}
