/*
 * Device store with a get-only device list and add and remove for devices and for per-device
 * cameras. It also offers Clean, a read-only indexer, and camera and device lookups.
 */
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IDevicesSaver
    {
        List<IDevice> Devices { get; }

        List<ICamera> GetCameraList();


        bool AddDevice(IDevice dev);
        bool RemoveDevice(IDevice dev);

        bool AddCamera(IDevice dev, ICamera cam);
        bool RemoveCamera(IDevice dev, ICamera cam);
        void Clean();
        
        IDevice this[int index] { get; }

        ICamera GetCameraById(int id);
        ICamera GetCamera(string address, int channel);

        IDevice GetDevice(string address);
    }
}
