using System;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Devices.gen;

namespace Quasaren.Devices.CynixIP
{
    /// <summary>
    /// Base of the Cynix models: the cameras answer the same HTTP API (/httpapi/ReadParam,
    /// /httpapi/SetState) as the gen devices, so they are built on GenDevice.
    /// </summary>
    [Serializable]
    public abstract class CynixDevice : GenDevice
    {
        /// <summary>
        /// Returns null for a type that is not a Cynix model. The address is cloned, and port 0
        /// becomes 554, as for the gen devices.
        /// </summary>
        public static CynixDevice Create(AddressIP address, DeviceType dt)
        {
            CynixDevice device = null;
            AddressIP addressIP = address.Clone();
            if (addressIP.Port == 0)
                addressIP.Port = 554;
            switch (dt)
            {
                case DeviceType.Cynix_2DN601SD_MPX2:
                    device = new NvIP_2DN601SD_MPX2();
                    break;
                case DeviceType.Cynix_2DN6020SD:
                    device = new NvIP_2DN6020SD();
                    break;
                case DeviceType.Cynix_DN6137SD:
                    device = new NvIP_DN6137SD();
                    break;
                case DeviceType.Cynix_SD1018DN_MPX1_3:
                    device = new NvIP_SD1018DN_MPX1_3();
                    break;
            }
            if (device != null)
                device.Address = addressIP;
            return device;
        }

        public CynixDevice(QuasarenObject owner, int channelCount, DeviceType dt) : base(owner, channelCount, dt)
        {
        }
    }
}
