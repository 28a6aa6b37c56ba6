/*
 * A two-channel GleamDevice with multiple streams, PTZ enabled for every camera at construction,
 * one input, one output and speaking cameras. Its three-entry local analytics list is its own,
 * because it derives from GleamDevice and the "2H-4412M" branch in GleamSeriesDevice never applies
 * to it.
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
    public class NVIP_2H_4412M : GleamDevice, IAnalyticsExtras
    {
        public NVIP_2H_4412M()
            : base(null, 2)
        {
            // Precedes Name, which is resolved from DeviceTypeSupported.Dictionary by Type.
            Type = DeviceType.NVIP_2H_4412M;// 2H_4412M base
            Name = DeviceTypeSupported.Dictionary[Type];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultipleStreams);

            // Acts on the cameras in Cameras after base construction. The direct cast to
            // ICameraPTZ throws InvalidCastException if a camera does not implement it.
            foreach (var camera in Cameras)
            {
                ICameraPTZ cPTZ = (ICameraPTZ)camera;
                cPTZ.EnabledPtz = true;
            }
        }

        #region IDevice

        public override bool IsCameraCanSpeak => true;

        #endregion IDevice

        protected override int InputsMax => 1;

        protected override int OutputsMax => 1;

        /// <summary>
        /// Creates a fresh array on each read.
        /// </summary>
        internal override AnalysisType[] AvailableAnalyticsType => new[]
            {
                AnalysisType.Local_VMD,
                AnalysisType.Local_People,
                AnalysisType.Local_Vehicle
            };
    }
}
