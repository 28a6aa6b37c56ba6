using System;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.ipGoIP
{
    /// <summary>
    /// The ipGO model that ipGODevice.CreateDevice builds for DeviceType.NVIP_2DN2001D_IR_2PG.
    /// </summary>
    [Serializable]
    public class NVIP_2DN2001D_IR_2PG : ipGODevice
    {
        public NVIP_2DN2001D_IR_2PG()
            : base(null, 1)
        {
            Type = DeviceType.NVIP_2DN2001D_IR_2PG;
            Name = DeviceTypeSupported.Dictionary[Type];
        }
    }
}
