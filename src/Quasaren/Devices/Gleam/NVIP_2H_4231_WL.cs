/*
 * A two-channel GleamDevice configured for multiple streams whose cameras can speak; inputs,
 * outputs and analytics are inherited unchanged from GleamDevice.
 */
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Devices.Gleam
{
    [Serializable]
    public class NVIP_2H_4231_WL : GleamDevice
    {
        public NVIP_2H_4231_WL()
            : base(null, 2)
        {
            // Assigned before Name because DeviceTypeSupported.Dictionary is indexed by Type.
            Type = DeviceType.NVIP_2H_4231_WL;
            Name = DeviceTypeSupported.Dictionary[Type];

            // Runs after the device's Type and Name are in place.
            Device.ConfigureStreamMode(this, DeviceStreamMode.MultipleStreams);
        }

        #region IDevice

        public override bool IsCameraCanSpeak => true;

        #endregion IDevice

    }
}
