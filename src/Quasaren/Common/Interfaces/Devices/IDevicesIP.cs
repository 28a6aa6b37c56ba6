/*
 * Contract for the collection of IP devices. It adds and removes devices, recreates them from a
 * DeviceInfo list, looks up devices and cameras by index, id, address or channel, raises events
 * around additions and removals, and copies itself for a user.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices.IP;
using System;
using System.Collections.Generic;


namespace Quasaren.Common.Interfaces.Devices
{
    public interface IDevicesIP : IQuasarenObject, Vss.Interfaces.IIdentity,Quasaren.Common.Interfaces.IInit
    {
        bool Add(IDeviceIP dev);
        event DeviceIPEventHandler DeviceAdded;
        /// <summary>
        /// Only this event uses plain EventHandler; DeviceAdded and DeviceRemoving use
        /// DeviceIPEventHandler.
        /// </summary>
        event EventHandler DeviceRemoved;
        event DeviceIPEventHandler DeviceRemoving;
        List<IDeviceIP> Devices { get; set; }
        List<ICamera> GetCameraList();
        string Info { get; set; }
        ReturnCode RecreateDevices(List<DeviceInfo> devsInfo);
        void Remove(IDeviceIP dev);
        ReturnCode RemoveAllChildren();
        IDeviceIP this[int index] { get; set; }
        IDevicesIP Copy(ref User user);
        ICamera GetCameraById(int id);
        ICamera GetCamera(string address, int channel);
        IDeviceIP GetDevice(string address);
        string OpenInit(ICmd cmd);
        string CloseInit(ICmd cmd);
    }
}
