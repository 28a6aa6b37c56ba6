/*
 * Covers a family of Welrinix thermal camera models that share one capability set. The exact
 * device type comes in through the constructor, and the display name is looked up from it. The
 * stream mode is single, and overrides report two inputs, two outputs, speech support and the
 * offered analytics.
 */
#region Imports

using System;
using System.Collections.Generic;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

#endregion

namespace Quasaren.Devices.WELRINIX
{
    [Serializable]
    public class NVIP_H_85XX_T:WelrinixThermalDevice_v3
    {
        /// <summary>
        /// This constructor sets only the stream mode, so Type and Name stay as the base leaves
        /// them unless the DeviceType overload is used.
        /// </summary>
        public NVIP_H_85XX_T() : base(null, 2)
        {
            Device.ConfigureStreamMode(this, DeviceStreamMode.Single);
        }

        /// <summary>
        /// It chains to the parameterless constructor first, so the base call and stream mode run
        /// before Type is set and Name is looked up from it.
        /// </summary>
        public NVIP_H_85XX_T(DeviceType deviceType) : this()
        {
            Type = deviceType;
            Name = DeviceTypeSupported.Dictionary[Type];
        }

        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax => 2;
        protected override int OutputsMax => 2;

        internal override IEnumerable<(ThermalEventType, bool)> AvailableThermalAnalyticsType
        {
            get
            {
                yield return (ThermalEventType.FireDetection, true);
                yield return (ThermalEventType.TemperatureDetection, true);
                yield return (ThermalEventType.VMD, true);
                yield return (ThermalEventType.TamperingDetection, true);
            }
        }

        internal override AnalysisType[] AvailableAnalyticsType =>
        [
            AnalysisType.MotionDetection,
            AnalysisType.IllegalParking,
            AnalysisType.VirtualLine,
            AnalysisType.Intrusion,
            AnalysisType.Loitering,
            AnalysisType.SceneChange,
            AnalysisType.AudioDetection,
            AnalysisType.TemperatureSensing,
            AnalysisType.FireDetection,
            AnalysisType.TamperingDetection,
            AnalysisType.VideoLossDetection
        ];
    }
}
