/*
 * Describes a TvDevice model with IsCameraCanSpeak true and zero inputs and outputs; construction
 * sets its type, the name looked up for it and PsiaAndOnvif streaming.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;

namespace Quasaren.Devices.TV;

[Serializable]
public class NVIP_2H_6401 : TvDevice
{
    public NVIP_2H_6401() : base(null, 2)
    {
        Type = DeviceType.NVIP_2H_6401;
        // Keyed by Type, so this must follow the Type assignment.
        Name = DeviceTypeSupported.Dictionary[Type];
        Device.ConfigureStreamMode(this, DeviceStreamMode.PsiaAndOnvif);
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;
}
