/*
 * Defines an ONVIF device whose cameras come from CreateDefaultCamera as OnvifCameraFisheye
 * objects. The parameterless constructor asks the base for two channels and then marks each camera
 * as a fixed fisheye with fisheye configuration enabled. The constructor that takes an owner and a
 * channel count sets only the type and the display name, and leaves those camera flags as they
 * are.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using System;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base;

namespace Quasaren.Devices.OnvifDevice
{
    [Serializable]
    public class OnvifDeviceFisheye : OnvifDevice
    {
        public OnvifDeviceFisheye()
            : base(null, 2)
        {
            Type = DeviceType.OnvifDeviceFisheye;
            Name = DeviceTypeSupported.Dictionary[DeviceType.OnvifDeviceFisheye];

            // The typed foreach casts each element, so any camera in Cameras that is not an
            // OnvifCameraFisheye throws InvalidCastException here.
            foreach(OnvifCameraFisheye camera in Cameras)
            {
                camera.IsFisheyeFixed = true;
                camera.IsFisheyeConfigurationEnabled = true;
            }
        }
        public OnvifDeviceFisheye(QuasarenObject owner, int channels)
            : base(owner, channels)
        {
            Type = DeviceType.OnvifDeviceFisheye;
            Name = DeviceTypeSupported.Dictionary[DeviceType.OnvifDeviceFisheye];
        }

        protected override ICamera CreateDefaultCamera()
        {
            // The index passed is the count at the time of the call, so it is 0 when Cameras is
            // empty and 1 after one camera exists.
            return new OnvifCameraFisheye(this, Cameras.Count);
        }
    }
}
