/*
 * Describes a TvDevice model with IsCameraCanSpeak false, set up at construction with its type,
 * looked-up name and PsiaAndOnvif streaming; input and output limits stay those of TvDevice.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;

namespace Quasaren.Devices.TV;

[Serializable]
public class NVIP_2H_6602 : TvDevice
{
    public NVIP_2H_6602() : base(null, 2)
    {
        Type = DeviceType.NVIP_2H_6602;
        Name = DeviceTypeSupported.Dictionary[Type];
        Device.ConfigureStreamMode(this, DeviceStreamMode.PsiaAndOnvif);
    }

    public override bool IsCameraCanSpeak => false;
}
