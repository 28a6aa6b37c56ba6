/*
 * Defines a GleamDevice model with IAnalyticsExtras that reports true for IsCameraCanSpeak and
 * exposes six analysis types through AvailableAnalyticsType. After base setup with null and 2, its
 * constructor sets Type, a Name looked up by that Type, and camera-based streaming.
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
    public class NVIP_4VE_4202 : GleamDevice, IAnalyticsExtras
    {
        public NVIP_4VE_4202()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_4VE_4202;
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
                // Returns a fresh six-element array on every get, so callers can alter it freely,
                // but each read allocates.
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
