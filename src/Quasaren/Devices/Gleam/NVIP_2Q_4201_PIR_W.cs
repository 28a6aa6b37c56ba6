/*
 * A two-channel GleamDevice with multiple streams, one input, one output and speaking cameras. It
 * declares IAnalyticsExtras without overriding AvailableAnalyticsType, so the analytics list is
 * GleamDevice's, and it leaves PTZ untouched.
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
    public class NVIP_2Q_4201_PIR_W : GleamDevice, IAnalyticsExtras
    {
        public NVIP_2Q_4201_PIR_W()
            : base(null, 2)
        {
            // Set before Name, since Name is looked up by Type.
            Type = DeviceType.NVIP_2Q_4201_PIR_W;
            Name = DeviceTypeSupported.Dictionary[Type];

            // Applied after Type and Name are assigned.
            Device.ConfigureStreamMode(this, DeviceStreamMode.MultipleStreams);
        }

        protected override int InputsMax => 1;

        protected override int OutputsMax => 1;

        public override bool IsCameraCanSpeak => true;

    }
}
