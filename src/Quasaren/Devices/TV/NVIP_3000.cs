/*
 * Defines NVIP_3000 as a TvSeriesDevice. Its constructor sets Type, looks up Name by that Type and
 * selects Stream0, and all other behaviour comes from the base class.
 */
using System;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Devices;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.PTZ;

namespace Quasaren.Devices.TV
{
    [Serializable]
    public class NVIP_3000 : TvSeriesDevice
    {
        /// <summary>
        /// The base class's parameterless constructor runs before these assignments.
        /// </summary>
        public NVIP_3000()
        {
            Type = DeviceType.NVIP_3000;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Stream0);
        }
    }
}
