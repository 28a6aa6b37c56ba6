/*
 * A two-channel GleamDevice with multiple streams, PTZ enabled on every camera during
 * construction, one input, one output, speaking cameras and a three-entry local analytics list.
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
    public class NVIP_2DN2006V_IR_1P : GleamDevice, IAnalyticsExtras
    {
        /// <summary>
        /// Passes a null owner, so both constructors run the same setup.
        /// </summary>
        public NVIP_2DN2006V_IR_1P()
            : this(null)
        {
        }

        public NVIP_2DN2006V_IR_1P(QuasarenObject owner)
            : base(owner, 2)
        {
            // Assigned before Name, since the Name lookup is keyed by Type.
            Type = DeviceType.NVIP_2DN2006V_IR_1P;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.MultipleStreams);

            // Acts on the cameras present after base construction. The direct cast to ICameraPTZ
            // throws InvalidCastException if a camera does not implement it.
            foreach (var camera in Cameras)
            {
                ICameraPTZ cPTZ = (ICameraPTZ)camera;
                cPTZ.EnabledPtz = true;
            }

        }
        protected override int InputsMax => 1;

        protected override int OutputsMax => 1;

        public override bool IsCameraCanSpeak => true;

        /// <summary>
        /// Each read returns a fresh array, so edits by one caller do not reach another.
        /// </summary>
        internal override AnalysisType[] AvailableAnalyticsType => new[]
            {
                AnalysisType.Local_VMD,
                AnalysisType.Local_People,
                AnalysisType.Local_Vehicle
            };

    }
}
