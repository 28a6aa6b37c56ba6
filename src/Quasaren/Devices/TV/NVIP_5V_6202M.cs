/*
 * Describes one camera model as a multicast TV device with IsCameraCanSpeak false and EnabledPtz
 * turned on for each starting camera.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using System;

namespace Quasaren.Devices.TV
{
    [Serializable]
    public class NVIP_5V_6202M : TvDevice
    {
        public NVIP_5V_6202M() : base(null, 2)
        {
            Type = DeviceType.Transvision | DeviceType.Nvip | DeviceType._5V_6202M;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Multicast);
            // The base constructor runs before this loop, so it sees the cameras that constructor
            // made; the cast throws InvalidCastException for any camera not implementing
            // ICameraPTZ.
            foreach (ICamera cam in Cameras)
            {
                ICameraPTZ c = (ICameraPTZ)cam;
                c.EnabledPtz = true;
            }
        }
        public override bool IsCameraCanSpeak
        {
            get => false;
        }
    }
}
