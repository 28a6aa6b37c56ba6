/*
 * Defines a GleamDevice model with IAnalyticsExtras whose overrides report false for
 * IsCameraCanSpeak and 0 for both InputsMax and OutputsMax. The constructor does base setup with
 * null and 2, sets Type and the Name keyed by it, and selects camera-based streaming.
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
    public class NVIP_5H_4501 : GleamDevice, IAnalyticsExtras
    {
        public NVIP_5H_4501()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_5H_4501;
            Name = DeviceTypeSupported.Dictionary[Type];

            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);
        }

        public override bool IsCameraCanSpeak
        {
            get { return false; }
        }

        protected override int InputsMax
        {
            get
            {
                // Returns 0 rather than inheriting the base class's limit, matching OutputsMax
                // below.
                return 0;
            }
        }

        protected override int OutputsMax
        {
            get
            {
                return 0;
            }
        }
    }
}
