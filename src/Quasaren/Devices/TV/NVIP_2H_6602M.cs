/*
 * Describes a TvDevice model with IsCameraCanSpeak false and TvDevice's own input and output
 * limits; construction sets type, looked-up name and PsiaAndOnvif streaming, then EnabledPtz on
 * its cameras.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.PTZ;

namespace Quasaren.Devices.TV;

[Serializable]
public class NVIP_2H_6602M : TvDevice
{
    public NVIP_2H_6602M() : base(null, 2)
    {
        Type = DeviceType.NVIP_2H_6602M;
        Name = DeviceTypeSupported.Dictionary[Type];
        Device.ConfigureStreamMode(this, DeviceStreamMode.PsiaAndOnvif);

        // Every Cameras entry is cast to ICameraPTZ; one that does not implement it throws
        // InvalidCastException.
        foreach (ICameraPTZ? cptz in from ICameraPTZ c in Cameras select c)
        {
            cptz.EnabledPtz = true;
        }
    }

    public override bool IsCameraCanSpeak => false;
}
