/*
 * The base for v3 Welrinix devices, which creates WelrinixCamera_v3 cameras and extends ONVIF
 * event handling. Each event first passes through the base processing, and its result is returned
 * unchanged. Devices that implement IFaceDetectionWithThermal also have face analytics parsed from
 * the event. Analytics events are parsed into thermal detections, and
 * ThermalCamera_EventTriggerNew maps them onto start or stop calls for thermal event types.
 * ThermalCamera_EventTrigger sends each call to every camera and to the server.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Devices.CameraApi.Welrinix;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Common.Properties;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Devices.Camera;
using Quasaren.Devices.OnvifDevice.OnvifCommon;
using Quasaren.Devices.OnvifDevice;
using Quasaren.VssCommon.VideoEvents;
using Quasaren.Vss.Enums;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Devices.WELRINIX
{
    [Serializable]
    public abstract class WelrinixDevice_v3: WelrinixDevice
    {
        public WelrinixDevice_v3(QuasarenObject owner, int channels) : base(owner, channels)
        {

        }

        //for v3 expected UNICAST device -- one to 1/2 cameras device
        protected override ICamera CreateDefaultCamera()
        {
                // The camera id is the current Cameras.Count, so cameras are numbered 0, 1 … in
                // the order they are created.
                var cam = new WelrinixCamera_v3(this, Cameras.Count);
                return cam;
        }

        protected override IOnvifEvent ProcessOnvifEvent(OnvifEventXml onvifEvent)
        {
            var result = base.ProcessOnvifEvent(onvifEvent);

                    // The face-with-thermal model's face events (AllGoalDetect) are parsed whatever
                    // the base result, with the device's own temperature thresholds.
                    if (this is IFaceDetectionWithThermal faceWithThermal)
                        AnalyticEventTrigger(WelrinixVideoEventAnalyzer.AnalyticDetection(onvifEvent, faceWithThermal.ThermalParamiters) as AnalysisDetection);

                    if (result.EventType == EventType.Analytics)
                    {
                        try
                        {
                            // A parse failure is logged only in test mode and otherwise ignored.
                            // The event is still returned to the caller.
                            IDetectionEvent detection = WelrinixVideoEventAnalyzer.ThermalDetection(onvifEvent);
                            if (detection is ThermalVideoDetectionEvent thermalDetection)
                                ThermalCamera_EventTriggerNew(thermalDetection);
                        }
                        catch (Exception ex)
                        {
                            if (Quasaren.Common.Static.Version.TestMode)
                                LogSystemObject.AddLogException("OnvifEventProcessing Thermal " + Address.GetAddress() + ex.ToString());
                        }
                    }
                
            return result;
        }

        /// <summary>
        /// Turns one thermal detection into raise/clear calls on the related thermal event types.
        /// Any DetectionType other than Started is treated as a stop. Analysis types that are not
        /// listed pass through the switch without a trigger.
        /// </summary>
        protected void ThermalCamera_EventTriggerNew(ThermalVideoDetectionEvent thermal)
        {
            switch (thermal.AnalysisType)
            {

                case (AnalysisType.Thermal_CameraObstructed):
                    // When obstruction starts, MissedSubject is cleared and TamperingDetected is
                    // raised. When it stops, both are cleared.
                    if (thermal.Thermal.DetectionType == SimpleDetectionEventType.Started)
                    {
                        ThermalCamera_EventTrigger(ThermalEventType.MissedSubject, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, IsStartedFrame:false);
                        ThermalCamera_EventTrigger(ThermalEventType.TamperingDetected, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, true);
                    }
                    else
                    {
                        ThermalCamera_EventTrigger(ThermalEventType.TamperingDetected, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, false);
                        ThermalCamera_EventTrigger(ThermalEventType.MissedSubject, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, false);
                    }
                    break;
                case (AnalysisType.Thermal_RegionMostHotspot):
                    // When a hotspot starts, MissedSubject is raised and TamperingDetected is
                    // cleared. When it stops, only MissedSubject is cleared.
                    if (thermal.Thermal.DetectionType == SimpleDetectionEventType.Started)
                    {
                        ThermalCamera_EventTrigger(ThermalEventType.MissedSubject, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, true);
                        ThermalCamera_EventTrigger(ThermalEventType.TamperingDetected, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, IsStartedFrame:false);
                    }
                    else
                        ThermalCamera_EventTrigger(ThermalEventType.MissedSubject, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, false);
                    break;
                case (AnalysisType.Thermal_SkinTemperature):
                    // When high skin temperature starts, LowSkinTemperature is cleared and
                    // HighTemperatureDetected is raised. When it stops, both are cleared.
                    if (thermal.Thermal.DetectionType == SimpleDetectionEventType.Started)
                    {
                        ThermalCamera_EventTrigger(ThermalEventType.LowSkinTemperature, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, IsStartedFrame:false);
                        ThermalCamera_EventTrigger(ThermalEventType.HighTemperatureDetected, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, true);
                    }
                    else
                    {
                        ThermalCamera_EventTrigger(ThermalEventType.LowSkinTemperature, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, false);
                        ThermalCamera_EventTrigger(ThermalEventType.HighTemperatureDetected, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, false);
                    }
                    break;

                case (AnalysisType.Thermal_RegionLowestSkintemp):
                    // When the lowest skin temperature starts, LowSkinTemperature is raised and
                    // HighTemperatureDetected is cleared. When it stops, only LowSkinTemperature
                    // is cleared.
                    if (thermal.Thermal.DetectionType == SimpleDetectionEventType.Started)
                    {
                        ThermalCamera_EventTrigger(ThermalEventType.LowSkinTemperature, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, true);
                        ThermalCamera_EventTrigger(ThermalEventType.HighTemperatureDetected, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, IsStartedFrame:false);
                    }
                    else
                        ThermalCamera_EventTrigger(ThermalEventType.LowSkinTemperature, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, false);
                    break;
                case (AnalysisType.Thermal_FaceDetected):
                    // Face detection maps directly: Started raises FaceDetection and anything else
                    // clears it.
                    if (thermal.Thermal.DetectionType == SimpleDetectionEventType.Started)
                        ThermalCamera_EventTrigger(ThermalEventType.FaceDetection, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, true);
                    else
                        ThermalCamera_EventTrigger(ThermalEventType.FaceDetection, thermal.Thermal.LogMessage, thermal.Thermal.AreaId, false);
                    break;
            }
        }


        /// <summary>
        /// Sends the alarm to every channel. Each packet carries the id of its own camera,
        /// so one update is sent per channel, each tagged with its channel. Exceptions are swallowed,
        /// so a failure stops the remaining channels without warning.
        /// </summary>
        protected void ThermalCamera_EventTrigger(ThermalEventType type, string msg, int area, bool IsStartedFrame = true)
        {
            try
            {
                for (int i = 0; i < Cameras.Count; i++)
                {

                    // The camera's local thermal state is updated before its packet goes to the
                    // server. Each camera gets both steps before the next camera is handled.
                    ThermalHelper.SetThermal(IsStartedFrame, Cameras[i], type, area, msg, this, true);
                    ThermalPacket packet = new(type, msg, IsStartedFrame, Cameras[i].QuasarenId, area);
                    QuasarenServer.SendThermalUpdate(packet);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
