/*
 * Defines a GleamDevice model with IAnalyticsExtras and no analytics list of its own. After base
 * setup with null and 2, the constructor sets Type, looks up Name with it and selects camera-based
 * streaming. IsCameraCanSpeak returns true.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using System;

namespace Quasaren.Devices.Gleam
{
    [Serializable]
    public class NVIP_5VE_4201 : GleamDevice, IAnalyticsExtras
    {
        public NVIP_5VE_4201()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_5VE_4201;
            Name = DeviceTypeSupported.Dictionary[Type];

            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);
        }

        public override bool IsCameraCanSpeak
        {
            get { return true; }
        }
    }
}
