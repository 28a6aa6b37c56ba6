using System;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.ipGoIP
{
    /// <summary>
    /// The ipGO model that ipGODevice.CreateDevice builds for DeviceType.NVIP_2C5005CZ_PGO.
    /// </summary>
    [Serializable]
    public class NVIP_2C5005CZ_PGO : ipGODevice
    {
        public NVIP_2C5005CZ_PGO()
            : base(null, 1)
        {
            Type = DeviceType.NVIP_2C5005CZ_PGO;
            Name = DeviceTypeSupported.Dictionary[Type];
        }

        /// <summary>
        /// The motorized-zoom model: its camera takes the focus, zoom and iris commands.
        /// </summary>
        protected override ICamera CreateDefaultCamera()
        {
            return new ipGOCameraPTZ(this, Count);
        }
    }
}
