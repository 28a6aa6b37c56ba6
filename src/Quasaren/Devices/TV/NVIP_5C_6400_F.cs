/*
 * Describes one camera model as a multicast TV device with IsCameraCanSpeak true and InputsMax and
 * OutputsMax both capped at one.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using System;

namespace Quasaren.Devices.TV
{
    [Serializable]
    public class NVIP_5C_6400_F : TvDevice
    {
        public NVIP_5C_6400_F() : base(null, 2)
        {
            Type = DeviceType.Transvision | DeviceType.Nvip | DeviceType._5C_6400_F;
            // Type has to be assigned first, because the name is read from the supported-types
            // table keyed by that combined flag value.
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Multicast);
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
