/*
 * Defines a fisheye model on GleamFisheyeDevice whose two constructors funnel into one owner
 * constructor. That constructor does base setup with 2, sets Type, looks up Name keyed by Type,
 * and selects camera-based streaming.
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
    public class NVIP_9F_4301 : GleamFisheyeDevice
    {
        /// <summary>
        /// Built this way, the owner passed to the base is null.
        /// </summary>
        public NVIP_9F_4301() : this(null) { }
        public NVIP_9F_4301(QuasarenObject owner) : base(owner, 2)
        {
            Type = DeviceType.NVIP_9F_4301;
            Name = DeviceTypeSupported.Dictionary[Type];
            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);
        }
    }
}
