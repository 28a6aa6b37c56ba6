/*
 * Defines a GleamDevice model with IAnalyticsExtras. After base setup with null and 2, Type, Name
 * and camera-based streaming, its constructor ends by setting EnabledPtz on each camera in
 * Cameras. IsCameraCanSpeak returns true.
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
    public class NVIP_5VE_4202M : GleamDevice, IAnalyticsExtras
    {
        public NVIP_5VE_4202M()
            : base(null,2)
        {
            Type = DeviceType.NVIP_5VE_4202M;
            Name = DeviceTypeSupported.Dictionary[Type];

            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);

            foreach (var camera in Cameras)
            {
                // Throws InvalidCastException, ending construction, if a camera does not implement
                // ICameraPTZ.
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
