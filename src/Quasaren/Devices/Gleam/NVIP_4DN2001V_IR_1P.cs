/*
 * A two-channel GleamDevice with multiple streams and speaking cameras. It offers six analytics
 * types, three Local_ and three Standard_, and leaves PTZ, inputs and outputs as inherited.
 */
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Devices.Gleam
{
    [Serializable]
    public class NVIP_4DN2001V_IR_1P : GleamDevice, IAnalyticsExtras
    {
        public NVIP_4DN2001V_IR_1P()
                : base(null, 2)
        {
            // Comes before Name, because Name is read from DeviceTypeSupported.Dictionary by Type.
            Type = DeviceType.NVIP_4DN2001V_IR_1P;
            Name = DeviceTypeSupported.Dictionary[Type];

            Device.ConfigureStreamMode(this, DeviceStreamMode.MultipleStreams);
        }


        public override bool IsCameraCanSpeak => true;

        /// <summary>
        /// A fresh array on every read, so callers cannot alter another caller's copy.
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
