/*
 * Turns incoming analytics detections into per-camera analytic state, device logs and updates for
 * clients. SetAnalyticsState resolves the detection's analysis type through GetAnalysisType and
 * its sub-type mappers. It then finds the first camera analytic of that type and derives Active or
 * Inactive from the detection's class. From there it starts, refreshes or ends that analytic and
 * writes logs, gated by the SupportStopLog, SupportContinuesLog and SupportContinuesEvents tables.
 * When state changed, it forwards an AnalysisPacket through Root.QuasarenServer unless the camera
 * is a division stream. ExpiredAnalyticsCleaner feeds cleaner detections back into
 * SetAnalyticsState for analytics whose timeout has passed, and every AddAnalyticLogDevice
 * overload ends in the six-argument one that builds the DeviceLog.
 */
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Common.Structs;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Vss.Enums;
using Quasaren.Vss.Interfaces;
using Quasaren.VssCommon.VideoEvents.Data;
using System;
using System.Linq;

namespace Quasaren.Common.Net
{
    /// <summary>
    /// Holds one instance method and otherwise static helpers; every piece of state they read or
    /// change lives on the camera's analytics or on Root.
    /// </summary>
    public class AnalysisPacketStatic
    {
        /// <summary>
        /// Funkcja tworzy treść powiadomienia (logu) odpowiadającego typowi analitycy
        /// </summary>
        /// <param name="type">Typ analityki dla której tworzymy treść logu</param>
        /// <returns></returns>
        public string PrepareMessage(AnalysisType type)
        {
            // Types other than SceneChange and Motion get an empty string, not null.
            string msg = "";
            if (type == AnalysisType.SceneChange)
                msg = StaticTexts.text_LogEventContinoues;
            else if (type == AnalysisType.Motion)
                msg = StaticTexts.text_LogNoObject;
            return msg;
        }

        /// <summary>
        /// Funkcja ustawia stan analityki
        /// </summary>
        /// <param name="cam">Kamera, którą analityki ma zostać zmodyfikowana</param>
        /// <param name="frame">Obiekt zawierający informację o typie analityki oraz jej stanie</param>
        public static bool SetAnalyticsState(ICamera cam, AnalysisDetection frame)
        {
            // Becomes true only when the analytic was started, stopped, or updated with data. It
            // decides both whether a packet is sent at the end and what the method returns.
            bool isSendUpdate = false;
            try
            {
                int index = -1;
                AnalysisType type;
                // A cleaner detection carries the analytic type it must close, so it skips
                // GetAnalysisType. Other detections may be remapped to a sub-type, e.g. a
                // FaceDetection with FaceEventData whose range is Warning becomes FaceHot37_3.
                if (frame is VideoAnalyticDetectionEventCleanerQuasarenOne frameCleaner)
                    type = frameCleaner.QuasarenOneAType;
                else
                    type = GetAnalysisType(frame);
                // Only the first analytic with the matching type is used. If none matches, index
                // stays -1, so nothing below changes, logs or sends, and false is returned.
                for (int i = 0; i < cam.Analytics.Count(); i++)
                {
                    if (cam.Analytics[i].Type == type)
                    {
                        index = i;
                        break;
                    }
                }
                if (index != -1)
                {
                    VideoDetectionState state;
                    // The checks run in this order: any detection with data is Active, a cleaner
                    // is Inactive, a simple detector follows its On flag, and any other class
                    // falls to Inactive.
                    if (frame is VideoAnalyticDetectionEventWithData)
                    {
                        // Both branches give Active, so the thermal-face and LPR test does not
                        // change the result.
                        if (frame is ThermalFaceVideoDetectionEvent || frame is LprVideoDetectionEvent)
                            state = VideoDetectionState.Active;
                        else
                        {
                            //VideoAnalyticDetectionEvent with data
                            state = VideoDetectionState.Active; //Nie dodajemy dla naszych potrzeb dat;
                        }
                    }
                    else if (frame is VideoAnalyticDetectionEventCleanerQuasarenOne)
                    {
                        state = VideoDetectionState.Inactive;
                    }
                    else if (frame is SimpleAnalysisDetection simpleAnalysisDetection)
                    {
                        //Zwykły detetor
                        state = simpleAnalysisDetection.DetectionEventType == SimpleDetectionEventType.On ? VideoDetectionState.Active : VideoDetectionState.Inactive;
                    }
                    else
                    {
                        state = VideoDetectionState.Inactive;
                    }
                    // Czyszczenie analitik..
                    if (state == VideoDetectionState.Active)
                    {
                        // Only a change from off to on counts as a start; repeated Active
                        // detections for an analytic already on go to the continuing branch below.
                        // The start writes nothing when the device has no streams, and adds an
                        // object log through AddAdditionalLog unless Root is in client mode.
                        if (cam.Analytics[index].IsAnalyticOn == false)
                        {
                            isSendUpdate = true;
                            // Detections without data pass null here, because the as-cast yields
                            // null and ?. stops before Data.
                            cam.Analytics[index].SetStart((frame as VideoAnalyticDetectionEventWithData)?.Data);

                            // Log odnotowujacy rozpoczęcie detekcji
                            if (cam.Device.Streams.Count > 0)
                            {
                                // Types that log on stop get a Start entry now. Types without a
                                // stop log (Custom, MotionDisappear, the face and the LPR types)
                                // get a single EventState.None entry instead.
                                if (SupportStopLog(cam.Analytics[index].Type))
                                    AddAnalyticLogDevice(cam.Analytics[index].Type, EventState.Start, cam, $"{AnalyticsText.AnalyticDescription(cam.Analytics[index].Type)} {StaticTexts.text_LogStart}{frame.LogMessage}");
                                else
                                {
                                    switch (frame)
                                    {
                                        // Face detections with a non-empty image path attach that
                                        // image to the entry. The text uses the analytic's own
                                        // string form plus the continuing description, and the
                                        // image overload logs at AlarmSignificant.
                                        case VideoAnalyticDetectionEventWithData analyticDetectionEventWithData
                                                when analyticDetectionEventWithData.Data is FaceEventData
                                                     && !string.IsNullOrEmpty(analyticDetectionEventWithData.ImagePath):
                                            {
                                                AddAnalyticLogDevice(cam.Analytics[index].Type, EventState.None, cam, $"{cam.Analytics[index]} {AnalyticsText.ContinuesDescription(type)}{frame.LogMessage}", analyticDetectionEventWithData.ImagePath);
                                                break;
                                            }
                                        default:
                                            {
                                                // Without an image, the entry goes through the
                                                // four-argument overload with AlarmSignificant
                                                // priority and an empty image path.
                                                AddAnalyticLogDevice(cam.Analytics[index].Type, EventState.None, cam, $"{AnalyticsText.AnalyticDescription(cam.Analytics[index].Type)} {frame.LogMessage}");
                                            }
                                            break;
                                    }
                                }

                                // Dodatkowy log odnotowujący rozpoczęcie detekcji - obiektowy
                                if (!Root.IsClientMode)
                                    AddAdditionalLog(cam, cam.Analytics[index].Timestamp, AnalyticsText.AnalyticDescription(cam.Analytics[index].Type));
                            }
                        }
                        else
                        {
                            // While the analytic is already on, a repeated Active detection is
                            // logged only for types in SupportContinuesLog or for a data detection
                            // whose raw AnalysisType is MotionDisappear, and only if the device
                            // has streams. The raw type is tested because GetAnalysisType may have
                            // replaced it, e.g. MotionDisappear with FaceEventData maps to a face
                            // type.
                            if ((SupportContinuesLog(cam.Analytics[index].Type) || (frame is VideoAnalyticDetectionEventWithData && frame.AnalysisType == AnalysisType.MotionDisappear)) && cam.Device.Streams.Count > 0)//dodaj log
                            {
                                // Only SupportContinuesEvents types, plus data-carrying
                                // MotionDisappear, refresh the analytic; the rest only log.
                                if (SupportContinuesEvents(cam.Analytics[index].Type) || (frame is VideoAnalyticDetectionEventWithData && frame.AnalysisType == AnalysisType.MotionDisappear))
                                {
                                    // Only an update that carries data marks the packet for
                                    // sending. The Update(null) path leaves isSendUpdate false, so
                                    // no packet goes out for it.
                                    if (frame is VideoAnalyticDetectionEventWithData data)
                                    {
                                        cam.Analytics[index].Update(data.Data);
                                        isSendUpdate = true;
                                    }
                                    else
                                        cam.Analytics[index].Update(null);
                                }
                                // The continuing log is written whenever the outer condition held,
                                // even if no Update ran above.
                                switch (frame)
                                {
                                    case VideoAnalyticDetectionEventWithData analyticDetectionEventWithData 
                                            when analyticDetectionEventWithData.Data is FaceEventData
                                                 && !string.IsNullOrEmpty(analyticDetectionEventWithData.ImagePath):
                                        {
                                            // Face events with an image keep AlarmSignificant
                                            // priority, while every other continuing entry below
                                            // drops to Priority.Info.
                                            AddAnalyticLogDevice(cam.Analytics[index].Type, EventState.None, cam, $"{cam.Analytics[index]} {AnalyticsText.ContinuesDescription(type)} {frame.LogMessage}", analyticDetectionEventWithData.ImagePath);
                                            break;
                                        }
                                    default:
                                        {
                                            AddAnalyticLogDevice(cam.Analytics[index].Type, EventState.None, cam, $"{cam.Analytics[index]} {AnalyticsText.ContinuesDescription(type)} {frame.LogMessage}", Priority.Info);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    else if (state == VideoDetectionState.Inactive)
                    {
                        // Only an analytic that was on produces a send and a possible Stop entry.
                        // An Inactive detection for an analytic already off reports nothing.
                        if (cam.Analytics[index].IsAnalyticOn)
                        {
                            isSendUpdate = true;

                            // Log
                            if (cam.Device.Streams.Count > 0)
                            {
                                // Log odnotowujący zakończenie detekcji
                                if (SupportStopLog(cam.Analytics[index].Type))   // dodaj log
                                    AddAnalyticLogDevice(cam.Analytics[index].Type, EventState.Stop, cam, $"{AnalyticsText.AnalyticDescription(cam.Analytics[index].Type)} {StaticTexts.text_LogStop}{frame.LogMessage}");
                            }
                        }
                        // SetEnd runs whether or not the analytic was on, so a repeated Inactive
                        // detection still reaches it.
                        cam.Analytics[index].SetEnd();
                    }
                }
                // Division streams never send. For other cameras the packet's StreamId is the
                // camera's QuasarenId, and ?. skips the send when Root.QuasarenServer is null.
                if (isSendUpdate && !cam.IsDivisionStream)
                {
                    AnalysisPacket analysisPacket = new AnalysisPacket(frame, cam.QuasarenId);
                    Root.QuasarenServer?.SendAnalyticsUpdate(analysisPacket);
                }
            }
            catch (Exception e)
            {
                // Any exception ends processing with a log entry that carries only the message.
                // The return value keeps whatever isSendUpdate held at that point, so true can
                // come back even when the send was not reached.
                Root.LogSystemObject.AddLogException("[AnalyticsPacket] SetAnalyticsTab exception: " + e.Message);
            }
            return isSendUpdate;
        }

        /// <summary>
        /// Funkcja sprawdza czy dany typ analityki wymaga ciągłego logowania
        /// </summary>
        /// <param name="type">Badany typ analytiki</param>
        /// <returns></returns>
        private static bool SupportContinuesLog(AnalysisType type)
        {
            // Decides whether repeated Active detections for a running analytic are logged.
            // Events, VideoMetadata and every unlisted type return false, including GateDetection,
            // MotionDisappear and the Abnormality sub-types produced by GetAbnormalitySubType.
            switch (type)
            {
                case AnalysisType.Motion:
                    return true;
                case AnalysisType.Fire:
                    return true;
                case AnalysisType.Smoke:
                    return true;
                case AnalysisType.MotionFiltered:
                    return true;
                case AnalysisType.Occupancy:
                    return true;
                case AnalysisType.AudioSupervisor:
                    return true;
                case AnalysisType.ObjectsCount:
                    return true;
                case AnalysisType.SceneChange:
                    return true;
                case AnalysisType.Tampering:
                case AnalysisType.LineCrossing:
                case AnalysisType.AreaIntrusion:
                case AnalysisType.ObjectLeft:
                    return true;
                case AnalysisType.Custom:
                    return true;
                case AnalysisType.SoundEvent:
                    return true;
                case AnalysisType.LoiteringDetection:
                    return true;
                case AnalysisType.CrowdDensity:
                case AnalysisType.QueueDetection:
                    return true;
                case AnalysisType.PassFaceDetection:
                case AnalysisType.AtmText:
                    return true;
                case AnalysisType.LprBlack:
                case AnalysisType.LprWhite:
                case AnalysisType.LprPreferred:
                case AnalysisType.LprBlackList:
                case AnalysisType.LprList:
                    return true;
                case AnalysisType.Events:
                    return false;
                case AnalysisType.VideoMetadata:
                    return false;

                case AnalysisType.VideoBlindCover:
                    return true;
                case AnalysisType.VideoBlur:
                case AnalysisType.VideoDefocus:
                case AnalysisType.VideoChromaticAberration:
                case AnalysisType.VideoFreeze:
                    return true;

                case AnalysisType.VideoAbnormality:
                case AnalysisType.VideoAbnormalityLowLight:
                    return true;
                case AnalysisType.FaceMismask:
                case AnalysisType.FaceMask:
                case AnalysisType.FaceHot36:
                case AnalysisType.FaceHot37_3:
                case AnalysisType.FaceHot38: //infra
                case AnalysisType.FaceRecognition:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Funkcja sprawdza czy dany typ analityki wymaga logowania ciągłego
        /// </summary>
        /// <param name="type">Badany typ analityki</param>
        /// <returns></returns>
        private static bool SupportContinuesEvents(AnalysisType type)
        {
            // Types whose running analytic is refreshed through Update on each repeated detection:
            // Custom, the face types, the VideoAbnormality types and the LPR types; all others
            // only log.
            switch (type)
            {
                case AnalysisType.Custom:
                    return true;

                case AnalysisType.FaceMismask:
                case AnalysisType.FaceMask:
                case AnalysisType.FaceHot36:
                case AnalysisType.FaceHot37_3:
                case AnalysisType.FaceHot38: //infra
                case AnalysisType.FaceRecognition:

                case AnalysisType.VideoAbnormality:
                case AnalysisType.VideoAbnormalityLowLight:

                case AnalysisType.LprBlack:
                case AnalysisType.LprWhite:
                case AnalysisType.LprPreferred:
                case AnalysisType.LprBlackList:
                case AnalysisType.LprList:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Funkcja sprawdza czy dany typ analityki wymaga wpisu do logów, przy zakończeniu detekcji
        /// </summary>
        /// <param name="type">Badany typ analityki</param>
        /// <returns></returns>
        private static bool SupportStopLog(AnalysisType type)
        {
            // Inverted table: every type returns true except those listed. Those get one
            // EventState.None entry at start and no Stop entry when they end.
            switch (type)
            {
                case AnalysisType.Custom:
                case AnalysisType.MotionDisappear:
                case AnalysisType.FaceHot36:
                case AnalysisType.FaceHot37_3:
                case AnalysisType.FaceMask:
                case AnalysisType.FaceMismask:
                case AnalysisType.FaceHot38:
                case AnalysisType.FaceRecognition:
                case AnalysisType.LprBlack:
                case AnalysisType.LprWhite:
                case AnalysisType.LprPreferred:
                case AnalysisType.LprBlackList:
                case AnalysisType.LprList:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Maps a detection to the type used to find the camera's analytic. Abnormality events with
        /// VideoAbnormalityData, FaceDetection or MotionDisappear events with FaceEventData, and
        /// LPR list events with PlateData are refined to a sub-type; everything else keeps
        /// frame.AnalysisType.
        /// </summary>
        public static AnalysisType GetAnalysisType(AnalysisDetection frame)
        {
            if (frame is VideoAbnormalityDetectionEvent vad
                && vad.Data is VideoAbnormalityData vdad)
            {
                return GetAbnormalitySubType(vdad.Type);
            }

            // If the face test below fails, the detection falls through to the final return with
            // its own type, e.g. FaceDetection without FaceEventData returns FaceDetection.
            if (frame.AnalysisType ==
                  AnalysisType.FaceDetection ||
                  frame.AnalysisType ==
                  AnalysisType.MotionDisappear
               )
            {
                if (frame is VideoAnalyticDetectionEventWithData vde1
                    && vde1.Data is FaceEventData fd)
                {
                    return GetFaceDetectionSubType(fd.TemperatureRanges);
                }
            }

            if (frame.AnalysisType ==
                  AnalysisType.LprList
                  ||
                  frame.AnalysisType ==
                  AnalysisType.LprBlackList)
            {
                // Unlike the face case, an LprList or LprBlackList event without PlateData returns
                // Unknown rather than its own type.
                if (frame is VideoAnalyticDetectionEventWithData vde2
                    && vde2.Data is PlateData fdp)
                {
                    return GetLprSubType(fdp.LType);
                }
                return AnalysisType.Unknown;
            }
            else if (frame.AnalysisType == AnalysisType.GateDetection)
            {
                // GateDetection, PassFaceDetection and AtmText return their own type, the same
                // result the final return would give.
                return AnalysisType.GateDetection;
            }
            else if (frame.AnalysisType == AnalysisType.PassFaceDetection)
            {
                return AnalysisType.PassFaceDetection;
            }
            else if (frame.AnalysisType == AnalysisType.AtmText)
            {
                return AnalysisType.AtmText;
            } 
            return frame.AnalysisType;
        }
        /// <summary>
        /// Only three abnormality kinds map to analytic types; any other kind gives Unknown, which
        /// finds an analytic only if the camera has one of type Unknown.
        /// </summary>
        private static AnalysisType GetAbnormalitySubType(VideoAbnormalityType currentRange)
        {
            switch (currentRange)
            {
                case VideoAbnormalityType.SevereDefocus:
                    return AnalysisType.AbnormalitySevereDefocus;
                case VideoAbnormalityType.Overexposure:
                    return AnalysisType.AbnormalityOverexposure;
                case VideoAbnormalityType.Underexposure:
                    return AnalysisType.AbnormalityUnderexposure;
                default:
                    return AnalysisType.Unknown;
            }
        }
        /// <summary>
        /// Regular and UpperRegular share FaceHot36, and a range not listed gives Unknown. The
        /// result must equal the Type of one of the camera's analytics for SetAnalyticsState to
        /// act.
        /// </summary>
        private static AnalysisType GetFaceDetectionSubType(FaceTemperatureRanges currentRange)
        {
            switch (currentRange)
            {
                case FaceTemperatureRanges.BelowRegular:
                    return AnalysisType.FaceHot38;
                case FaceTemperatureRanges.Regular:
                case FaceTemperatureRanges.UpperRegular:
                    return AnalysisType.FaceHot36;
                case FaceTemperatureRanges.Warning:
                    return AnalysisType.FaceHot37_3;
                case FaceTemperatureRanges.Alarm:
                    return AnalysisType.FaceMask;
                case FaceTemperatureRanges.NoBodyTemperature:
                    return AnalysisType.FaceMismask;
                default:
                    return AnalysisType.Unknown;
            }
        }
        /// <summary>
        /// An Unset list type maps to LprBlackList, so a plate on no list still maps to a known
        /// analytic type.
        /// </summary>
        private static AnalysisType GetLprSubType(LprAccessListType currentRange)
        {
            switch (currentRange)
            {
                case LprAccessListType.Unset:
                    return AnalysisType.LprBlackList;
                case LprAccessListType.Black:
                    return AnalysisType.LprBlack;
                case LprAccessListType.White:
                    return AnalysisType.LprWhite;
                case LprAccessListType.Preferred:
                    return AnalysisType.LprPreferred;
                default:
                    return AnalysisType.Unknown;
            }
        }

        /// <summary>
        /// Funkcja czyści wszystkie analitki, które mają timeout - używane przy zdalnym odbiorze
        /// </summary>
        /// <param name="cam"></param>
        /// <param name="dev"></param>
        public static void ExpiredAnalyticsCleaner(ICamera cam, IDevice dev)
        {
            // Any exception stops the scan of the remaining analytics and writes only a fixed
            // developer log line, without the exception text.
            try
            {
                if (cam.Analytics != null)
                {
                    for (int i = 0; i < cam.Analytics.Length; i++)
                    {
                        if (cam.Analytics[i].IsAnalyticOn)
                        {
                            // Each expired analytic is closed with a cleaner detection of its own
                            // type, which SetAnalyticsState treats as Inactive; that call normally
                            // sends the packet itself.
                            if (cam.Analytics[i].IsTimeOut)
                            {
                                //Clean state
                                VideoAnalyticDetectionEventCleanerQuasarenOne f = new VideoAnalyticDetectionEventCleanerQuasarenOne(cam.Analytics[i].Type);
                                // The direct send covers a false result from SetAnalyticsState.
                                // Example: analytics 0 and 1 share a type, 0 is off and 1 has
                                // timed out. The lookup stops at 0, which was off, so false comes
                                // back, this packet goes out, and analytic 1 stays on.
                                if (!SetAnalyticsState(cam, f) && !cam.IsDivisionStream)
                                {
                                    AnalysisPacket analysisPacket = new AnalysisPacket(f, cam.QuasarenId);
                                    Root.QuasarenServer.SendAnalyticsUpdate(analysisPacket);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                DeveloperMenager.Log("[ClearThermal] Error");
            }
        }

        #region ADD LOG WHEN CAM IS ONVIF
        /// <summary>
        /// Image overload: priority is always AlarmSignificant.
        /// </summary>
        private static void AddAnalyticLogDevice(AnalysisType eventType, EventState eventState, ICamera cam, string msg, string imagePath)
                    => AddAnalyticLogDevice(eventType, eventState, cam, msg, Priority.AlarmSignificant, imagePath);

        /// <summary>
        /// Text-only overload: AlarmSignificant priority and an empty image path.
        /// </summary>
        private static void AddAnalyticLogDevice(AnalysisType eventType, EventState eventState, ICamera cam, string msg)
            => AddAnalyticLogDevice(eventType, eventState, cam, msg, Priority.AlarmSignificant, "");

        /// <summary>
        /// Priority overload with an empty image path; the Info-level continuing entries come
        /// through here.
        /// </summary>
        private static void AddAnalyticLogDevice(AnalysisType eventType, EventState eventState, ICamera cam, string msg, Priority priority)
            => AddAnalyticLogDevice(eventType, eventState, cam, msg, priority, "");

        private static void AddAnalyticLogDevice(AnalysisType eventType, EventState eventState, ICamera cam, string msg, Priority priority, string imagePath)
        {
            // Remote recorders log as ZENVOLIN for any stream mode, and their entries carry no image
            // path.
            if (cam is IRemoteRecorder)
            {
                // EventSubtype stores the numeric analysis type and EventSate the Start, Stop or
                // None marker. Every entry from this method has Confirm.No and a null
                // CurrentLogin.
                DeviceLog l = new DeviceLog
                {
                    LogType = LogType.AnalyticState,
                    Priority = priority,
                    DevType = DevTypes.ZENVOLIN,
                    Confirm = Confirm.No,
                    CurrentLogin = null,
                    Parent = cam.Device as IDevice,
                    QuasarenObj = cam,
                    Note = msg,
                    EventSubtype = (int)eventType,
                    EventSate = eventState
                };
                Root.LogSystemObject.AddDeviceLog(l);
            }
            else
            {
                // For other cameras, only the Main stream mode writes an entry; any other mode
                // logs nothing here.
                if (cam.CameraStreamMode == CameraStreamMode.Main)
                {
                    DeviceLog l = new DeviceLog
                    {
                        LogType = LogType.AnalyticState,
                        Priority = priority,
                        DevType = DevTypes.Camera,
                        Confirm = Confirm.No,
                        CurrentLogin = null,
                        Parent = cam.Device as IDevice,
                        QuasarenObj = cam,
                        Note = msg,
                        ImagePath = imagePath,
                        EventSubtype = (int)eventType,
                        EventSate = eventState
                    };
                    Root.LogSystemObject.AddDeviceLog(l);
                }
            }
        }

        /// <summary>
        /// Dodaje log do Logu dodatkowego (obiektowego), jako log odnoszący się do określonej kamery
        /// </summary>
        /// <param name="cam">Kamera, której detekcji dotyczy log dodatkowy</param>
        /// <param name="Date">Czas zgłoszenia detekcji</param>
        /// <param name="msg">Tekst detekcji</param>
        private static void AddAdditionalLog(ICamera cam, DateTime Date, string msg)
        {
            // Object-log entries are written only for the Main stream mode, and only when
            // Root.AdditionalLog exists.
            if (cam.CameraStreamMode == CameraStreamMode.Main)
            {
                // Devices that are not IP devices keep this placeholder as their address.
                string adrr = "<brak>";
                if (cam.Device is IDeviceIP device)
                    adrr = device.Address.ToString();
                // Date and time go in as separate strings formatted by the current culture. The
                // message always gets the start text appended, since the only caller uses this
                // when a detection starts.
                if (Root.AdditionalLog != null)
                    Root.AdditionalLog.AddLog(Date.ToShortDateString(), Date.ToLongTimeString(), msg + " " + StaticTexts.text_LogStart, cam.Name, cam.Device.Name, adrr);
            }
        }
        #endregion
    }
}
