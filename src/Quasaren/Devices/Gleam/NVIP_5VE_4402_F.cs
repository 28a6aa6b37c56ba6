/*
 * Defines a GleamDevice model with IAnalyticsExtras whose constructor does only the common setup:
 * null and 2 to the base, then Type, Name and camera-based streaming. Overrides fix
 * IsCameraCanSpeak to true, InputsMax and OutputsMax to 1, and AvailableAnalyticsType to six
 * analysis types.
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
    public class NVIP_5VE_4402_F : GleamDevice, IAnalyticsExtras
    {
        public NVIP_5VE_4402_F()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_5VE_4402_F;
            Name = DeviceTypeSupported.Dictionary[Type];

            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);
        }

        public override bool IsCameraCanSpeak
        {
            get { return true; }
        }

        protected override int InputsMax
        {
            get
            {
                // A limit of one, replacing the base class's definition for this model.
                return 1;
            }
        }

        protected override int OutputsMax
        {
            get
            {
                return 1;
            }
        }

        internal override AnalysisType[] AvailableAnalyticsType
        {
            get
            {
                // Returns a new array on each get, so mutating the result never affects the next
                // caller.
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
