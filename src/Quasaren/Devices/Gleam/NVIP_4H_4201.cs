/*
 * Defines a GleamDevice model with IAnalyticsExtras. The constructor passes null and 2 to the base
 * and sets Type, Name and camera-based streaming. IsCameraCanSpeak reports true, and
 * AvailableAnalyticsType replaces the inherited list with six analysis types.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using System;

namespace Quasaren.Devices.Gleam
{
    [Serializable]
    public class NVIP_4H_4201 : GleamDevice, IAnalyticsExtras
    {
        public NVIP_4H_4201()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_4H_4201;
            Name = DeviceTypeSupported.Dictionary[Type];

            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);
        }

        public override bool IsCameraCanSpeak
        {
            get { return true; }
        }

        internal override AnalysisType[] AvailableAnalyticsType
        {
            get
            {
                // Builds a new array on each read, so a caller that changes the returned array
                // does not alter what later reads get.
                return new[] {
                    AnalysisType.Tamper,
                    AnalysisType.MotionDetection,
                    AnalysisType.MultiRegionMotionDetection,
                    AnalysisType.PIR,
                    AnalysisType.Object,
                    AnalysisType.AVD,
                };
            }
        }
    }
}
