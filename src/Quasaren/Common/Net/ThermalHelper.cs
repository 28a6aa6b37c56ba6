/*
 * Updates per-camera thermal alarm state and writes device log entries for its transitions.
 * SetThermal finds the camera's thermal entry for the event type and lets it compute a Start, Stop
 * or Continues transition from the new on/off value. Ambient and difference alarms log start and
 * stop, with a suffix and per-area text. Body-temperature alarms log start and every continuation,
 * but not stop. ClearThermal is SetThermal switched off with a -1000 id, and
 * ExpiredAnalyticsCleaner uses it to end timed-out events before sending an off update to the
 * server. Both public paths swallow errors, so a failure never reaches the caller.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Base;
using System;
using System.Linq;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Vss.Enums;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Static;

namespace Quasaren.Common.Net
{
    public static class ThermalHelper
    {
        public static void ClearThermal(ICamera cam, IDevice dev, ThermalEventType type)
        {
            // -1000 is below zero, so the stop message takes the detailed-information branch
            // (empty here) rather than naming an area.
            SetThermal(false, cam, type, -1000, "", dev, true);
        }

        public static void SetThermal(bool OnValue, ICamera cam, ThermalEventType type, int areaOrObjectId, string detailedInformation, IDevice dev, bool AddLog = true)
        {
            try
            {
                int ind = -1;
                // The first entry with the requested type wins. If none matches, ind stays -1,
                // indexing the array below throws, and the empty catch ends the call with nothing
                // logged.
                for (int i = 0; i < cam.Thermal.Count(); i++)
                {
                    if (cam.Thermal[i].type == type)
                    {
                        ind = i;
                        break;
                    }
                }

                string Temperature = "";
                // Picks the localized label for the type. An unrecognized type leaves the label
                // empty and replaces detailedInformation with a fixed placeholder.
                switch (type)
                {
                    case ThermalEventType.TemperatureAmbientWarning:
                        Temperature = StaticTexts.text_temperatureWarning;
                        break;
                    case ThermalEventType.TemperatureAmbientAlarm:
                        Temperature = StaticTexts.text_temperatureAlarm;
                        break;
                    case ThermalEventType.DifferenceAmbientWarning:
                        Temperature = StaticTexts.text_diffWarning;
                        break;
                    case ThermalEventType.DifferenceAmbientAlarm:
                        Temperature = StaticTexts.text_diffAlarm;
                        break;
                    case ThermalEventType.TemperatureBodyAlarm:
                        Temperature = StaticTexts.text_bodyTemperatureAlarm;
                        break;
                    default: detailedInformation = "-brak-"; break;
                }

                // SetSet turns the new on/off value for this area or object into a transition,
                // which drives all the logging below.
                EventsState state = cam.Thermal[ind].SetSet(OnValue, areaOrObjectId);

                // Nothing is logged for a camera whose device has no streams, although the state
                // above has already changed.
                if (cam.Device.Streams.Count > 0)
                {
                    // Start is always logged; Stop only for types that support the start/stop
                    // suffix, so a body-temperature stop stays silent.
                    if (state == EventsState.Start || (state == EventsState.Stop && SupportedStartStopSufix(type)))
                    {
                        string s = "";
                        if (SupportedStartStopSufix(type))
                        {
                            switch (state)
                            {
                                case EventsState.Start: s = StaticTexts.text_LogStart; break;
                                case EventsState.Stop: s = StaticTexts.text_LogStop; break;
                            }
                        }
                        // Wraps a non-empty suffix in angle brackets; body-temperature alarms keep
                        // an empty suffix.
                        if (s != "") s = "<" + s + ">";

                        if (type == ThermalEventType.TemperatureBodyAlarm)
                        {
                            Log(dev, cam, " " + Temperature + " " + detailedInformation);
                        }
                        else
                        {
                            // With an area, e.g. id 2 at Start, the message is the label, the area
                            // text, 2 and the bracketed start text. Negative ids, such as
                            // ClearThermal's -1000, use the detailed information instead.
                            if (areaOrObjectId >= 0)
                                Log(dev, cam, $" {Temperature} - {StaticTexts.text_area} {areaOrObjectId} {s}");
                            else
                                Log(dev, cam, $"{Temperature} {detailedInformation} {s}");
                        }
                    }
                    else if (state == EventsState.Continues)
                    {
                        // An ongoing body-temperature alarm is logged on each call; continuations
                        // of the other types stay silent.
                        if (type == ThermalEventType.TemperatureBodyAlarm)
                            Log(dev, cam, " " + Temperature + " " + detailedInformation);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        public static void ExpiredAnalyticsCleaner(ICamera cam, IDevice dev)
        {
            try
            {
                // Only entries flagged as ongoing and past their timeout are cleared. Each is
                // switched off locally, then announced to the server with an off packet.
                if (cam.Thermal != null)
                {
                    for (int i = 0; i < cam.Thermal.Length; i++)
                    {
                        if (cam.Thermal[i].IsEventContinues)
                            if (cam.Thermal[i].IsTimeOut())
                            {
                                ClearThermal(cam, dev, cam.Thermal[i].type);
                                // The packet mirrors the ClearThermal call: empty detail, off, and
                                // the same -1000 id.
                                ThermalPacket thermalPacket = new ThermalPacket(cam.Thermal[i].type, "", false, cam.QuasarenId,  -1000);
                                Root.QuasarenServer.SendThermalUpdate(thermalPacket);
                            }
                    }
                }
            }
            catch (Exception)
            {
                // A failure skips the remaining entries and leaves only a developer log line.
                DeveloperMenager.Log("[ClearThermal] Error");
            }
        }
        #region local 

        /// <summary>
        /// Writes an internal-priority, unconfirmed camera log of type TemperatureDetected with no
        /// current login.
        /// </summary>
        static void Log(IDevice dev, ICamera cam, string msg)
        {
            Root.LogSystemObject.AddLogDevice(Enums.LogSystem.LogType.TemperatureDetected, Priority.Internal, Enums.LogSystem.DevTypes.Camera, Enums.LogSystem.Confirm.No, null, dev, cam, msg);
        }

        /// <summary>
        /// Ambient and difference types use start/stop suffixes and body temperature does not. Any
        /// other value defaults to true.
        /// </summary>
        public static bool SupportedStartStopSufix(ThermalEventType type)
        {
            switch (type)
            {
                case ThermalEventType.TemperatureAmbientWarning:
                case ThermalEventType.TemperatureAmbientAlarm:
                case ThermalEventType.DifferenceAmbientWarning:
                case ThermalEventType.DifferenceAmbientAlarm:
                    return true;
                case ThermalEventType.TemperatureBodyAlarm:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Writes a six-column row (date, time, labelled message, camera name, device name, IP). It
        /// writes only for cameras in live video-and-audio mode, and only when an additional log
        /// exists. A device without an IP interface gets a placeholder address.
        /// </summary>
        static void AddAdditionalLog(ICamera cam, DateTime Date, string msg, IDevice dev)
        {
            if(cam.CameraStreamMode == CameraStreamMode.LIVE_VIDEO_AUDIO)
            {
                string ip = "<brak>";

                IDeviceIP deviceTemp = dev as IDeviceIP;
                if (deviceTemp != null)
                    ip = deviceTemp.Address.ToString();

                if (Root.AdditionalLog != null)
                    Root.AdditionalLog.AddLog(new[] { Date.ToShortDateString(), Date.ToLongTimeString(), StaticTexts.text_temperature + ": " + msg + " ", cam.Name, dev.Name, ip });
            }
        }
        #endregion local
    }
}
