/*
 * Controls a device discovery run: Start reports whether it began, DeviceFound and
 * DeviceUpdateInfo deliver results, and FoundCount, ScanedCount and IsReady expose progress.
 */
using Quasaren.Common.Base.Devices;
using System;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IDeviceSearch
    {
        Boolean Start();
        void Stop();
        void Refresh();
        event DeviceSearchEventHandler DeviceFound;
        event DeviceSearchEventHandler DeviceUpdateInfo;
        int FoundCount { get;}
        int ScanedCount { get;}
        bool IsReady { get;}
        String DeviceSeriesInfo { get; }
    }
}
