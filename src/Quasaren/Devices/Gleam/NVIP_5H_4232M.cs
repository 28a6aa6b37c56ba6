/*
 * Defines a GleamDevice model with IAnalyticsExtras. Beyond the common setup of Type, Name and
 * camera-based streaming, its constructor enables PTZ on every camera in Cameras. IsCameraCanSpeak
 * returns true.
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
    public class NVIP_5H_4232M : GleamDevice, IAnalyticsExtras
    {
        public NVIP_5H_4232M()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_5H_4232M;
            Name = DeviceTypeSupported.Dictionary[Type];

            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);

            // Enabling happens after ConfigureStreamMode, so it applies to Cameras as that call
            // leaves it; each camera must implement ICameraPTZ or the cast throws.
            foreach (var camera in Cameras)
            {
                var cameraPtz = (ICameraPTZ)camera;
                cameraPtz.EnabledPtz = true;
            }
        }

        public override bool IsCameraCanSpeak
        {
            get { return true; }
        }
    }
}
