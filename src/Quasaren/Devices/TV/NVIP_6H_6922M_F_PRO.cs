/*
 * Describes one camera model as a multicast TV device with EnabledPtz on for each starting camera,
 * IsOnBoardPTZ and IsCameraCanSpeak true, and one input and one output.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using System;

namespace Quasaren.Devices.TV
{
    [Serializable]
    public class NVIP_6H_6922M_F_PRO : TvDevice
    {
        public NVIP_6H_6922M_F_PRO() : base(null, 2)
        {
            Type = DeviceType.Transvision | DeviceType.Nvip | DeviceType._6H_6922M_F_PRO;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.Multicast);
            // Runs after the base constructor has built Cameras; the explicit cast throws
            // InvalidCastException for any camera lacking ICameraPTZ.
            foreach (ICamera cam in Cameras)
            {
                ICameraPTZ c = (ICameraPTZ)cam;
                c.EnabledPtz = true;
            }
        }
        public override bool IsCameraCanSpeak
        {
            get => true;
        }
        protected override int InputsMax
        {
            get => 1;
        }
        protected override int OutputsMax
        {
            get => 1;
        }
        /// <summary>
        /// Reported alongside, not instead of, the per-camera EnabledPtz set in the constructor.
        /// </summary>
        public override bool IsOnBoardPTZ
        {
            get => true;
        }
    }
}
