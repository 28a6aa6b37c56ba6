using System;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.ipGoIP
{
    /// <summary>
    /// The ipGO model that ipGODevice.CreateDevice builds for DeviceType.NVIP_2DN3001HIRH_2PGO.
    /// </summary>
    [Serializable]
    public class NVIP_2DN3001HIRH_2PGO : ipGODevice
    {
        public NVIP_2DN3001HIRH_2PGO()
            : base(null, 1)
        {
            Type = DeviceType.NVIP_2DN3001HIRH_2PGO;
            Name = DeviceTypeSupported.Dictionary[Type];
        }
    }
}
