/*
 * A two-channel GleamDevice with multiple streams and speaking cameras; it declares
 * IAnalyticsExtras but keeps the inherited analytics list.
 */
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Devices.Gleam
{
    [Serializable]
    public class NVIP_2ATM_4401 : GleamDevice, IAnalyticsExtras
    {
        public NVIP_2ATM_4401()
            : base(null, 2)
        {
            // Must be set before Name, which is read from DeviceTypeSupported.Dictionary using
            // this value.
            Type = DeviceType.NVIP_2ATM_4401;
            Name = DeviceTypeSupported.Dictionary[Type];

            // Runs last, after Type and Name are in place.
            Device.ConfigureStreamMode(this, DeviceStreamMode.MultipleStreams);
        }

        #region IDevice

        public override bool IsCameraCanSpeak => true;

        #endregion IDevice

    }
}
