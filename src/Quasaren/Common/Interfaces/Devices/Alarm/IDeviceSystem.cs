/*
 * Top alarm contract: a get-only central list with add and delete taking a central data structure,
 * plus a Check string, its change flag and an alarm source.
 */
using System.Collections.Generic;


namespace Quasaren.Common.Interfaces.Devices.Alarm
{
    public interface IDeviceSystem
    {
        List<IDeviceCentral> CentralList { get; }
        bool AddCentral(Structs.Devices.Alarm.StructCentralAll dataCentral);
        bool DeleteCentral(Structs.Devices.Alarm.StructCentralAll dataCentral);

        string Check { get; set; }

        bool IsCheckChanged { get; }

        ISourceAlarmSystem SourceAlarmSystem { get; set; }

    }
}
