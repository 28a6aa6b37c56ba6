/*
 * Extends IDevice with a camera list, camera index lookup, a settable VideoOnDemand flag and a
 * read-only IsVODsupported flag.
 */
using Quasaren.Common.Interfaces.WatchDog;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IDeviceVideo : IDevice
    {
        List<ICamera> Cameras { get; }

        int GetCameraIndex(ICamera cam);

        bool VideoOnDemand { get; set; }

        bool IsVODsupported { get; }
    }
}
