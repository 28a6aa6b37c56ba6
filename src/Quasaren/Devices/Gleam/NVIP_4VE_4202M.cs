/*
 * Defines a GleamDevice model with IAnalyticsExtras. After the usual base setup, Type, Name and
 * camera-based streaming, its constructor switches PTZ on for every camera in Cameras. It reports
 * true for IsCameraCanSpeak and lists six analysis types.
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
    public class NVIP_4VE_4202M : GleamDevice, IAnalyticsExtras
    {
        public NVIP_4VE_4202M()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_4VE_4202M;
            Name = DeviceTypeSupported.Dictionary[Type];

            this.ConfigureStreamMode(DeviceStreamMode.CameraBased);

            // Runs last, so it sees Cameras as the base constructor and ConfigureStreamMode leave
            // it.
            foreach (var camera in Cameras)
            {
                // The explicit cast throws InvalidCastException if any camera does not implement
                // ICameraPTZ, which aborts construction.
                var cameraPtz = (ICameraPTZ)camera;
                cameraPtz.EnabledPtz = true;
            }
        }

        public override bool IsCameraCanSpeak
        {
            get { return true; }
        }

        internal override AnalysisType[] AvailableAnalyticsType
        {
            get
            {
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
