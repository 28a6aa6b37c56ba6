/*
 * Serializable snapshot of a device: its type, name, QuasarenId, IP address and the QuasarenIds of
 * its channels. It is built either from plain values, leaving the address null and the camera list
 * empty, or from a live IDeviceIP.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Globalizator;
using Quasaren.Common.Interfaces;

namespace Quasaren.Common.Base
{
    [Serializable]
    public class DeviceInfo
    {
        public DeviceType devType;
        public string name;
        public int id;
        public Base.AddressIP address = null;
        public List<int> camIds = new List<int>();

        public DeviceInfo(string name, DeviceType t, int id)
        {
            this.name = name;
            this.devType = t;
            this.id = id;
        }

        public DeviceInfo(IDeviceIP dev)
        {
            this.devType = dev.Type;
            this.name = dev.Name;
            this.id = dev.QuasarenId;
            this.address = dev.Address;

            // Only channel QuasarenIds are kept; an empty channel list gives an empty camIds.
            foreach (ICamera c in dev.Channels)
                camIds.Add(c.QuasarenId);
        }
    }
}
