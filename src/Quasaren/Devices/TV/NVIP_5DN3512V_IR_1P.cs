/*
 * Describes a TvDevice model with IsCameraCanSpeak false and one input and one output;
 * construction sets its type, the name looked up for it and PsiaAndOnvif streaming.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums.Devices;

namespace Quasaren.Devices.TV;

[Serializable]
public class NVIP_5DN3512V_IR_1P : TvDevice
{
    public NVIP_5DN3512V_IR_1P() : base(null, 2)
    {
        Type = Common.Enums.DeviceType.NVIP_5DN3512V_IR_1P;
        // Keyed by Type, so this must follow the Type assignment.
        Name = DeviceTypeSupported.Dictionary[Type];
        Device.ConfigureStreamMode(this, DeviceStreamMode.PsiaAndOnvif);
    }


    public override bool IsCameraCanSpeak => false;

    protected override int InputsMax => 1;

    protected override int OutputsMax => 1;
}
