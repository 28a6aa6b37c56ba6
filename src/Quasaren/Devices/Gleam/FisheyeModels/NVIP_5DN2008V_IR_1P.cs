/*
 * Defines one fisheye model on GleamFisheyeDevice. Both constructors end in the owner overload,
 * which passes 2 to the base, sets Type, looks up Name by that Type and selects camera-based
 * streaming.
 */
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
    public class NVIP_5DN2008V_IR_1P : GleamFisheyeDevice
    {
        public NVIP_5DN2008V_IR_1P() : this(null) { }
        public NVIP_5DN2008V_IR_1P(QuasarenObject owner)
            : base(owner, 2)
        {
            Type = DeviceType.NVIP_5DN2008V_IR_1P;
            // Relies on Type having been set on the line above, because Type is the lookup key
            // here.
            Name = DeviceTypeSupported.Dictionary[Type];
            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);
        }
    }
}
