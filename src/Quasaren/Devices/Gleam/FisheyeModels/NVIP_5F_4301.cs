using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using System;
using System.Collections.Generic;

namespace Quasaren.Devices.Gleam.FisheyeModels
{
    [Serializable]
    public class NVIP_5F_4301 : GleamFisheyeDevice
    {
        /// <summary>
        /// The cast on null picks the base constructor overload that takes an QuasarenObject owner.
        /// </summary>
        public NVIP_5F_4301() : base(null, 2)
        {
            Type = DeviceType.NVIP_5F_4301;
            Name = DeviceTypeSupported.Dictionary[Type];
            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);
        }
    }
}
