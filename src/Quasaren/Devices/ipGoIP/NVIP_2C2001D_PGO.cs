using System;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.ipGoIP
{
    /// <summary>
    /// The ipGO model that ipGODevice.CreateDevice builds for DeviceType.NVIP_2C2001D_PGO.
    /// </summary>
    [Serializable]
    public class NVIP_2C2001D_PGO : ipGODevice
    {
        public NVIP_2C2001D_PGO()
            : base(null, 1)
        {
            Type = DeviceType.NVIP_2C2001D_PGO;
            Name = DeviceTypeSupported.Dictionary[Type];
        }
    }
}
