/*
 * Passes a device's name, type and id to handlers through public, writable fields. The device
 * constructor copies these from the object and also keeps it in Device, while the other
 * constructor leaves Device null.
 */
using System;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.Events.Device
{
	public class DeviceEventArgs : EventArgs
    {
        public string name;
        public DeviceType type;
		public int id;
        public Common.Interfaces.Devices.IDevice Device;

        public DeviceEventArgs(string name, DeviceType type, int id)
        {
            this.name = name;
            this.type = type;
            this.id = id;
        }

        public DeviceEventArgs(Interfaces.Devices.IDevice dev)
        {
            this.name = dev.Name;
            this.type = dev.Type;
            id = dev.QuasarenId;
            this.Device = dev;
        }
    }
}
