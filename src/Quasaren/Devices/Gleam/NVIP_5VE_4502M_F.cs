/*
 * Defines a GleamDevice model with IAnalyticsExtras. Its constructor does base setup with null and
 * 2, sets Type and the Name looked up by it, selects camera-based streaming and then enables PTZ
 * on each camera. Overrides give true for IsCameraCanSpeak, 1 for InputsMax and OutputsMax, and
 * six analysis types.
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
    public class NVIP_5VE_4502M_F : GleamDevice, IAnalyticsExtras
    {
        public NVIP_5VE_4502M_F()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_5VE_4502M_F;
            Name = DeviceTypeSupported.Dictionary[Type];

            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);

            // Last constructor step, so it works on Cameras as the earlier steps leave it; each
            // element must implement ICameraPTZ or the cast throws.
            foreach (var camera in Cameras)
            {
                var cameraPtz = (ICameraPTZ)camera;
                cameraPtz.EnabledPtz = true;
            }
        }

        public override bool IsCameraCanSpeak
        {
            get { return true; }
        }

        protected override int InputsMax
        {
            get
            {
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
                // Allocated anew on each get, so each caller receives its own array.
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
