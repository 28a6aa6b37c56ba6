/*
 * Describes a TvDevice model with IsCameraCanSpeak true and two inputs and two outputs, set up at
 * construction with its type, name and PsiaAndOnvif streaming.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums.Devices;

namespace Quasaren.Devices.TV;

[Serializable]
public class KDH_KZ6000FR_IP : TvDevice
{
    public KDH_KZ6000FR_IP()
        : base(null, 2)
    {
        Type = Common.Enums.DeviceType.KZ6000FR_IP;
        // The name lookup is keyed by Type, so Type must be assigned first.
        Name = DeviceTypeSupported.Dictionary[Type];
        Device.ConfigureStreamMode(this, DeviceStreamMode.PsiaAndOnvif);
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 2;

    protected override int OutputsMax => 2;
}
