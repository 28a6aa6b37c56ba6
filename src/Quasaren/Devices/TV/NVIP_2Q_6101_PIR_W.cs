/*
 * Describes a TvDevice model with IsCameraCanSpeak true and one input and one output; construction
 * sets its type, the name looked up for it and PsiaAndOnvif streaming.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;

namespace Quasaren.Devices.TV;

[Serializable]
public class NVIP_2Q_6101_PIR_W : TvDevice
{
    public NVIP_2Q_6101_PIR_W()
        : base(null, 2)
    {
        Type = DeviceType.NVIP_2Q_6101_PIR_W;
        // Keyed by Type, so this must follow the Type assignment.
        Name = DeviceTypeSupported.Dictionary[Type];
        Device.ConfigureStreamMode(this, DeviceStreamMode.PsiaAndOnvif);
    }

    protected override int InputsMax => 1;

    protected override int OutputsMax => 1;

    public  override bool IsCameraCanSpeak => true;
}
