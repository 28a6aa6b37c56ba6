/*
 * A two-channel GleamDevice set for multiple streams with non-speaking cameras; inputs, outputs
 * and analytics are all inherited from GleamDevice.
 */
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Devices.Gleam
{
    [Serializable]
    public class NVIP_2VE_4201 : GleamDevice
    {
        public NVIP_2VE_4201()
                : base(null, 2)
        {
            // Needed before Name, which DeviceTypeSupported.Dictionary yields for this Type.
            Type = DeviceType.NVIP_2VE_4201;// 2VE_4201 base
            Name = DeviceTypeSupported.Dictionary[Type];

            // Runs once Type and Name are in place.
            Device.ConfigureStreamMode(this, DeviceStreamMode.MultipleStreams);
        }

        public override bool IsCameraCanSpeak => false;
    }
}
