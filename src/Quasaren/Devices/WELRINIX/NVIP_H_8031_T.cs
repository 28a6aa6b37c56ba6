/*
 * Models one Welrinix thermal camera. Its constructor fixes the device type, the name found in the
 * supported-type dictionary for that type, and single stream mode. Its overrides state what the
 * model offers: speech, two inputs, two outputs, four thermal event types and eleven analysis
 * types.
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
    public class NVIP_H_8031_T:WelrinixThermalDevice_v3
    {
        /// <summary>
        /// The base receives null and 2; their meaning is defined by WelrinixThermalDevice_v3.
        /// </summary>
        public NVIP_H_8031_T() : base(null, 2)
        {
            // This must precede the dictionary lookup below, since Name is read using Type as the
            // key.
            Type = DeviceType.NVIP_H_8031_T;
            Name = DeviceTypeSupported.Dictionary[Type];

            Device.ConfigureStreamMode(this, DeviceStreamMode.Single);
        }

        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax => 2;
        protected override int OutputsMax => 2;

        /// <summary>
        /// The getter is lazy, yielding four tuples whose second item is true each time a caller
        /// enumerates it.
        /// </summary>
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

        /// <summary>
        /// The getter evaluates an array collection expression, giving each reader its own fresh
        /// eleven-element array rather than a shared one.
        /// </summary>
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
