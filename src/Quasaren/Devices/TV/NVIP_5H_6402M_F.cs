/*
 * Describes one camera model as a multicast TV device with EnabledPtz on for each starting camera,
 * IsCameraCanSpeak true and one input and one output at most.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using System;

namespace Quasaren.Devices.TV
{
    [Serializable]
    public class NVIP_5H_6402M_F : TvDevice
    {
        public NVIP_5H_6402M_F() : base(null, 2)
        {
            Type = DeviceType.Transvision | DeviceType.Nvip | DeviceType._5H_6402M_F;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Multicast);
            // Runs after the base constructor has built Cameras; a camera not implementing
            // ICameraPTZ makes the explicit cast throw InvalidCastException.
            foreach (ICamera cam in Cameras)
            {
                ICameraPTZ c = (ICameraPTZ)cam;
                c.EnabledPtz = true;
            }
        }
        public override bool IsCameraCanSpeak
        {
            get => true;
        }
        protected override int InputsMax
        {
            get => 1;
        }
        protected override int OutputsMax
        {
            get => 1;
        }
    }
}
