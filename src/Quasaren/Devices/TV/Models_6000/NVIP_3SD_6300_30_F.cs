using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.PTZ;

namespace Quasaren.Devices.TV.Models_6000;

/// <summary>
/// Speed dome of the 6000 series, which TvDevice.CreateDevice builds for its device type: built-in
/// PTZ enabled on every camera, as on the other speed domes of the family.
/// </summary>
[Serializable]
public class NVIP_3SD_6300_30_F : TvDevice
{
    public NVIP_3SD_6300_30_F()
        : base(null, 2)
    {
        Type = Common.Enums.DeviceType.NVIP_3SD_6300_30_F;
        Name = DeviceTypeSupported.Dictionary[Type];
        Device.ConfigureStreamMode(this, DeviceStreamMode.PsiaAndOnvif);
        foreach (ICameraPTZ cptz in from ICameraPTZ c in Cameras select c)
        {
            cptz.EnabledPtz = true;
        }
    }

    public override bool IsOnBoardPTZ => true;
}
