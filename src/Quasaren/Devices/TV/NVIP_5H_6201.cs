/*
 * Describes one camera model as a multicast TV device with IsCameraCanSpeak false, inheriting its
 * input and output limits.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using System;

namespace Quasaren.Devices.TV
{
    [Serializable]
    public class NVIP_5H_6201 : TvDevice
    {
        public NVIP_5H_6201() : base(null, 2)
        {
            Type = DeviceType.Transvision | DeviceType.Nvip | DeviceType._5H_6201;
            // Needs Type set on the line before, since the name is keyed by that flag combination.
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Multicast);
        }
        public override bool IsCameraCanSpeak
        {
            get => false;
        }
    }
}
