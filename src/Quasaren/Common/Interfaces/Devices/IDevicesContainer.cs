/*
 * Holds the device list and raises DeviceAdding-side events around changes: DeviceAdded and
 * DeviceRemoving carry DeviceEventHandler, while DeviceRemoved uses a plain EventHandler. It also
 * searches cameras and devices by id, path, address and channel. Copy takes a User by reference
 * and returns another IDevicesContainer.
 */
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Events.Device;
using System;
using System.Collections.Generic;



namespace Quasaren.Common.Interfaces.Devices
{
    public interface IDevicesContainer : IQuasarenObject
    {
        event DeviceEventHandler DeviceAdded;
        event EventHandler DeviceRemoved;
        event DeviceEventHandler DeviceRemoving;

        List<IDevice> Devices { get; }
        List<ICamera> GetCameraList();
        /// <summary>
        /// insertIndex defaults to -1 and checkLicense to true, and the bool result reports whether
        /// the device was added.
        /// </summary>
        bool Add(IDevice dev, int insertIndex = -1, bool checkLicense = true);
        void Remove(IDevice dev);
        IDevice this[int index] { get; }

        IDevicesContainer Copy(ref User user);

        ICamera GetCameraByPath(String path);
        ICamera GetCameraById(int id);
        IDevice GetDeviceById(int id);

        ICamera GetCamera(String address, int channel);
        ICamera GetCameraByPathNoUrlType(String path);

        IDevice GetDevice(String address);

        IQuasarenObject GetById(int id);

        DateTime TimeLastModification { get; set; }

        String OpenInit(ICmd cmd);
        String CloseInit(ICmd cmd);
    }
}
