/*
 * Describes a TvDevice model with IsCameraCanSpeak and IsOnBoardPTZ true and one input and one
 * output; construction sets type, looked-up name and PsiaAndOnvif streaming, then EnabledPtz on
 * its cameras.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.PTZ;

namespace Quasaren.Devices.TV;

[Serializable]
public class NVIP_2H_6732M_LPR : TvDevice
{
    public NVIP_2H_6732M_LPR()
        : base(null, 2)
    {
        Type = DeviceType.NVIP_2H_6732M_LPR;
        Name = DeviceTypeSupported.Dictionary[Type];
        Device.ConfigureStreamMode(this, DeviceStreamMode.PsiaAndOnvif);
        // The typed range variable casts every Cameras entry to ICameraPTZ, so an entry that does
        // not implement it throws InvalidCastException rather than being skipped.
        foreach (ICameraPTZ cptz in from ICameraPTZ c in Cameras select c)
        {
            cptz.EnabledPtz = true;
        }
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 1;

    protected override int OutputsMax => 1;

    public override bool IsOnBoardPTZ => true;
}
