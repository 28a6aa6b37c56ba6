/*
 * Describes a TvDevice model with IsCameraCanSpeak true and one input and one output; construction
 * sets type, looked-up name and PsiaAndOnvif streaming, then turns on EnabledPtz for its cameras.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.PTZ;

namespace Quasaren.Devices.TV;

[Serializable]
public class NVIP_5DN3625AV_940IR_1P : TvDevice
{
    public NVIP_5DN3625AV_940IR_1P() : base(null, 2)
    {
        Type = Common.Enums.DeviceType.NVIP_5DN3625AV_940IR_1P;
        Name = DeviceTypeSupported.Dictionary[Type];
        Device.ConfigureStreamMode(this, Common.Enums.Devices.DeviceStreamMode.PsiaAndOnvif);

        // The typed range variable casts every Cameras entry to ICameraPTZ, so an entry that does
        // not implement it throws InvalidCastException rather than being skipped.
        foreach (ICameraPTZ ptz in from ICameraPTZ c in Cameras select c)
        {
            ptz.EnabledPtz = true;
        }
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 1;

    protected override int OutputsMax => 1;
}
