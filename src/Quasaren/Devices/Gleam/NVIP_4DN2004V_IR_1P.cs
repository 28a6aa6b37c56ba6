/*
 * A two-channel GleamDevice with multiple streams, PTZ switched on for every camera at
 * construction, and speaking cameras. It offers three Local_ and three Standard_ analytics types,
 * with inputs and outputs left as inherited.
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
    public class NVIP_4DN2004V_IR_1P : GleamDevice, IAnalyticsExtras
    {
        public NVIP_4DN2004V_IR_1P()
            : base(null, 2)
        {
            // Assigned before Name, which is looked up in DeviceTypeSupported.Dictionary by Type.
            Type = DeviceType.NVIP_4DN2004V_IR_1P;
            Name = DeviceTypeSupported.Dictionary[Type];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultipleStreams);

            // Touches only the cameras in Cameras at this point. Each direct cast to ICameraPTZ
            // throws InvalidCastException if a camera does not implement it.
            foreach (var camera in Cameras)
            {
                ICameraPTZ cPTZ = (ICameraPTZ)camera;
                cPTZ.EnabledPtz = true;
            }

        }

        public override bool IsCameraCanSpeak => true;

        /// <summary>
        /// Each read creates a new array.
        /// </summary>
        internal override AnalysisType[] AvailableAnalyticsType => new[]
        {
            AnalysisType.Local_VMD,
            AnalysisType.Local_People,
            AnalysisType.Local_Vehicle,
            AnalysisType.Standard_Object,
            AnalysisType.Standard_Polygon,
            AnalysisType.Standard_Analytics
        };
    }
}
