/*
 * Describes one camera model as a multicast TV device with IsCameraCanSpeak true and both
 * InputsMax and OutputsMax set to zero.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using System;

namespace Quasaren.Devices.TV
{
    [Serializable]
    public class NVIP_5VE_6401_F : TvDevice
    {
        public NVIP_5VE_6401_F() : base(null, 2)
        {
            Type = DeviceType.Transvision | DeviceType.Nvip | DeviceType._5VE_6401_F;
            // Needs Type set on the line before, since the name is keyed by that flag combination.
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Multicast);
        }
        public override bool IsCameraCanSpeak
        {
            get => true;
        }
        protected override int InputsMax
        {
            get => 0;
        }
        protected override int OutputsMax
        {
            get => 0;
        }
    }
}
