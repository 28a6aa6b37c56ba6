/*
 * Describes a thermal camera device with four thermal alarm types: tampering, missed subject, high
 * temperature and low skin temperature, each with area support. The constructor writes these four
 * into every camera channel's Thermal array. AvailableThermalAnalyticsType yields the same four in
 * the same order, and WelrinixCamera_v3.OpenInit uses it to build the camera's thermal analytics
 * when set-up is needed. Incoming events reach these alarms through the inherited
 * ProcessOnvifEvent and ThermalCamera_EventTriggerNew.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Quasaren.Common.Base;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using static Quasaren.Common.Root;
using Quasaren.Devices.Camera;

using Quasaren.Devices.OnvifDevice;

using Quasaren.Common.Base.Motion;

using Quasaren.Common.VssCommon.VideoEvents.Enums;

using Quasaren.VssCommon.VideoEvents.Data;

using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Devices.CameraApi.Welrinix.Interfaces;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Vss.Enums;

namespace Quasaren.Devices.WELRINIX
{
    [Serializable]
    public class WelrinixThermalDevice_v3 : WelrinixDevice_v3, IThermalExtras, IAnalyticsExtras
    {
        public WelrinixThermalDevice_v3() : this(null, 0)
        {
        }
        public WelrinixThermalDevice_v3(QuasarenObject owner, int channels) : base(owner, channels)
        {
            // Cameras.Count is whatever the base constructor created; any cameras added later do
            // not get this set-up.
            Configure_CameraExtension();
        }
        /// <summary>
        /// The order and flags must match the four slots that Configure_CameraExtension fills.
        /// </summary>
        internal virtual IEnumerable<(ThermalEventType, bool)> AvailableThermalAnalyticsType
        {
            // Because this uses yield return, each enumeration runs the sequence again from the
            // start. InitializeThermalAnalytics calls ToList once to size its array to four
            // entries.
            get
            {
                yield return (ThermalEventType.TamperingDetected, true);
                yield return (ThermalEventType.MissedSubject, true); 
                yield return (ThermalEventType.HighTemperatureDetected, true);
                yield return (ThermalEventType.LowSkinTemperature, true);
            }
        }


        #region Public Methods
        /// <summary>
        /// Each camera must be a CameraChannel, or the cast throws. A new four-slot array replaces
        /// any earlier Thermal array. If Cameras is empty, nothing is set.
        /// </summary>
        protected void Configure_CameraExtension()
        {
            for (int i = 0; i < Cameras.Count; i++)
            {
                ((CameraChannel)Cameras[i]).Thermal = new ThermalAnalytics[4];
                ((CameraChannel)Cameras[i]).Thermal[0].type = ThermalEventType.TamperingDetected;
                ((CameraChannel)Cameras[i]).Thermal[0].areasSupport = true;
                ((CameraChannel)Cameras[i]).Thermal[1].type = ThermalEventType.MissedSubject;
                ((CameraChannel)Cameras[i]).Thermal[1].areasSupport = true;
                ((CameraChannel)Cameras[i]).Thermal[2].type = ThermalEventType.HighTemperatureDetected;
                ((CameraChannel)Cameras[i]).Thermal[2].areasSupport = true;
                ((CameraChannel)Cameras[i]).Thermal[3].type = ThermalEventType.LowSkinTemperature;
                ((CameraChannel)Cameras[i]).Thermal[3].areasSupport = true;
            }
        }

        #endregion
    }
}
