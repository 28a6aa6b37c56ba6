/*
 * Defines a GleamDevice model with IAnalyticsExtras that enables PTZ on each camera during
 * construction. It reports true for IsCameraCanSpeak and 0 for both InputsMax and OutputsMax.
 * Construction otherwise passes null and 2 to the base and sets Type, Name and camera-based
 * streaming.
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
    public class NVIP_5H_4502M : GleamDevice, IAnalyticsExtras
    {
        public NVIP_5H_4502M()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_5H_4502M;
            Name = DeviceTypeSupported.Dictionary[Type];

            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);

            foreach (var camera in Cameras)
            {
                // The cast fails with InvalidCastException for any camera lacking ICameraPTZ,
                // which stops the constructor before the remaining cameras are enabled.
                var cameraPtz = (ICameraPTZ)camera;
                cameraPtz.EnabledPtz = true;
            }
        }

        public override bool IsCameraCanSpeak
        {
            get { return true; }
        }

        protected override int InputsMax
        {
            get
            {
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
