/*
 * A two-channel GleamDevice with multiple streams and PTZ turned on for each camera. It reports
 * zero inputs and zero outputs, non-speaking cameras and three local analytics types.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Devices.Gleam
{
    [Serializable]
    public class NVIP_2DN2016AH_IR_1P : GleamDevice, IAnalyticsExtras
    {
        /// <summary>
        /// Forwards a null owner so setup lives in one constructor.
        /// </summary>
        public NVIP_2DN2016AH_IR_1P()
            : this(null)
        {
        }

        public NVIP_2DN2016AH_IR_1P(QuasarenObject owner)
            : base(owner, 2)
        {
            // Comes before Name, which is fetched from DeviceTypeSupported.Dictionary by this key.
            Type = DeviceType.NVIP_2DN2016AH_IR_1P;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.MultipleStreams);

            // Runs after the base constructor, so only the cameras in Cameras at that point get
            // PTZ. The direct cast throws InvalidCastException for a camera lacking ICameraPTZ.
            foreach (var camera in Cameras)
            {
                ICameraPTZ cPTZ = (ICameraPTZ)camera;
                cPTZ.EnabledPtz = true;
            }

        }
        protected override int InputsMax => 0;

        protected override int OutputsMax => 0;

        public override bool IsCameraCanSpeak => false;

        /// <summary>
        /// A new array per read, so mutating the result affects only that caller.
        /// </summary>
        internal override AnalysisType[] AvailableAnalyticsType => new[]
            {
                AnalysisType.Local_VMD,
                AnalysisType.Local_People,
                AnalysisType.Local_Vehicle
            };

    }
}
