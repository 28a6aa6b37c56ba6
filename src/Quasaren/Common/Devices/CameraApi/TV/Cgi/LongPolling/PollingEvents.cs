/*
 * Keeps a long-polling event subscription to a camera over a raw TCP connection and turns the XML
 * alarm messages the camera pushes into video detection events. Open connects, starts a background
 * receive thread and only then posts the subscribe request, because requests are written straight
 * to the socket while their replies are read by that thread and handed back through a shared
 * last-response field and an auto-reset event. The same thread renews the subscription before it
 * lapses and passes each complete message to OnMessageArrive, which filters repeats per smart
 * type, converts the message into event objects and raises MessageArrive. Close unsubscribes, lets
 * the thread drain and stop, then releases the socket.
 */
using Seldelor.Utilities.Date;
using Seldelor.Utilities.Interfaces.Logging;
using Seldelor.Utilities.Logger;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.VssCommon.VideoEvents.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Subscriptions;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling
{
    public class PollingEvents
    {
        private readonly IItemsLogger _logger;
        /// <summary>
        /// Set by Open and cleared by Close; the receive thread, SendRequest and IsConnected all
        /// read it, so it is null before Open succeeds and after Close.
        /// </summary>
        public TcpClient tcpClient = null;
        /// <summary>
        /// Written by the receive thread each time a full HTTP message is parsed, and read and
        /// cleared by SendRequest while it waits for the reply to its own request.
        /// </summary>
        private HttpMessage lastRespose = null;
        private HttpMessage firstResponse = null;

        /// <summary>
        /// Parsed reply to the subscribe request; its server address is the subscription URL that
        /// renew and unsubscribe requests refer to, and it stays null until a subscribe succeeds.
        /// </summary>
        private BaseSubscribeResponse _subscribeResponse = null;
        /// <summary>
        /// Kept from the last subscribe request because the unsubscribe body is built from this
        /// request together with its response.
        /// </summary>
        private BaseSubscribe _subscribe = null;
        List<SmartType> _alarmsToSubscribe = null;
        /// <summary>
        /// Start of the current renewal window, reset on a successful subscribe and each time the
        /// receive loop launches a renew.
        /// </summary>
        private DateTime timeRenew;
        private Thread thPull = null;
        private object syncHttp = new object();
        /// <summary>
        /// Auto-reset event that the receive thread signals after storing a new message, and once
        /// more when it ends, so a waiting SendRequest wakes at once instead of sleeping out its
        /// whole timeout.
        /// </summary>
        private AutoResetEvent syncRequest = new AutoResetEvent(false);
        /// <summary>
        /// Set by Close to ask the receive loop to stop; the loop still drains data already waiting
        /// on the stream before it exits.
        /// </summary>
        private bool isClosing = false;
        /// <summary>
        /// Last accepted message per smart type, used by IsForFurtherProcessing to reject repeats;
        /// it changes only when a message passes the filter.
        /// </summary>
        private Dictionary<SmartType, PullMessage> dictLastEvent = new Dictionary<SmartType, PullMessage>();

        //For debugging
        List<HttpMessage> messages = new List<HttpMessage>();
        /// <summary>
        /// Subscription term in seconds, sent as the initial term and the renew time; 0 turns off
        /// automatic renewal.
        /// </summary>
        public int SubscribeTime { get; set; }
        public bool SubscribeDefaultTypes { get; set; } = true;

        public PollingEvents(IItemsLogger logger)
        {
            _logger = logger;
            SubscribeTime = 60;
        }

        #region Properties
        public NetworkCredential Credential { get; set; }
        public bool IsConnected => tcpClient?.Connected ?? false;
        public string RemoteIP { get; set; }
        public bool IsSubscribed { get; private set; }
        public bool EnableDebug { get; set; }
        public bool SubscribeThermal { get; set; }
        /// <summary>
        /// True once the renewal window is almost used up, so a renew goes out about 5 seconds
        /// before the term ends; with the default SubscribeTime of 60 it fires 55 000 ms after
        /// timeRenew.
        /// </summary>
        private bool RenewNeeded
        {
            get
            {
                if (SubscribeTime == 0)
                    return false;
                else if (DateTimeExtension.IsTimeout(timeRenew, (SubscribeTime - 5) * 1000))
                    return true;

                return false;
            }
        }
        #endregion
        #region Events
        public event AnalysisDetectionEventHandler MessageArrive;

        /// <summary>
        /// Converts one pushed message into a list of detection events and raises MessageArrive
        /// with both the message and that list; messages the filter rejects raise no event and are
        /// only written out as XML.
        /// </summary>
        private void OnMessageArrive(PullMessage msg)
        {
            if (msg is not null)
            {
                List<VideoDetectionEvent> videoDetectionEvents = new List<VideoDetectionEvent>();
                if (IsForFurtherProcessing(msg))
                {
                    switch (msg)
                    {
                        // A status message carries the state of many alarms at once, so it is
                        // expanded into several on/off events instead of going through the
                        // per-type switch.
                        case AlarmStatusMessage statusAlarm:
                            List<VideoDetectionEvent> currentAlarmStatusDetectionEvents = CreateAlarmStatusDetection(statusAlarm);
                            videoDetectionEvents.AddRange(currentAlarmStatusDetectionEvents);
                            break;
                        default:
                            // Every non-status message except motion has its raw XML passed to
                            // DeveloperMenager.SaveFile under a prefix naming its smart type.
                            if (msg.SmartType != SmartType.MOTION)
                                DeveloperMenager.SaveFile(msg.Xml, $"LP_{msg.SmartType}_", true, ".xml");
                            switch (msg.SmartType)
                            {
                                // Motion adds no detection objects here, but it still reaches the
                                // MessageArrive call below with an empty event list.
                                case SmartType.MOTION: break;
                                case SmartType.PEA:
                                    // The pattern test means a PEA message of some other runtime
                                    // type adds nothing instead of being passed on as null.
                                    if (msg as PeaMessage is { } peaMsg)
                                    {
                                        List<VideoAnalyticDetectionEventWithData> currentPeaDetectionEvents = CreatePea(msg as PeaMessage);
                                        videoDetectionEvents.AddRange(currentPeaDetectionEvents);
                                    } break;
                                case SmartType.AVD:
                                    List<AnalysisDetection> currentVaAnalysisEvents = CreateVideoAbnormality(msg as AvdMessage);
                                    videoDetectionEvents.AddRange(currentVaAnalysisEvents);
                                    break;
                                case SmartType.VEHICE:
                                    List<LprVideoDetectionEvent> currentLprAnalysisEvents = CreateLprDetectionEvents(msg as LprMessage);
                                    videoDetectionEvents.AddRange(currentLprAnalysisEvents);
                                    break;
                                case SmartType.AOIENTRY:
                                    List<AoiEntryEvent> currentAnalysisEventss = CreateAoiEntry(msg as AoiEntryMessage);
                                    videoDetectionEvents.AddRange(currentAnalysisEventss);
                                    break;
                                case SmartType.AOILEAVE:
                                    List<AoiLeaveEvent> currentAnalysisEventsss = CreateAoiLeave(msg as AoiLeaveMessage);
                                    videoDetectionEvents.AddRange(currentAnalysisEventsss);
                                    break;
                                case SmartType.VFD:
                                    List<VideoDetectionEvent> faceVideoDetectionEvents = FaceVideoDetectionEvents(msg as VfdMessage);
                                    videoDetectionEvents.AddRange(faceVideoDetectionEvents);
                                    break;
                                case SmartType.PASSLINECOUNT:
                                    // The counting and region events are cast to the
                                    // AnalysisDetection base type so they can be appended to the
                                    // shared VideoDetectionEvent list.
                                    var currentPcAnalysisEvents = CreateObjectsCountingEvent(msg as PassLineMessage).Cast<AnalysisDetection>();
                                    videoDetectionEvents.AddRange(currentPcAnalysisEvents);
                                    break;
                                case SmartType.TRAFFIC:
                                    var currentRsAnalysisEvents = CreateRegionStatisticsEvent(msg as TrafficMessage).Cast<AnalysisDetection>();
                                    videoDetectionEvents.AddRange(currentRsAnalysisEvents);
                                    break;
                                default:
                                    // Any other smart type becomes a single active detection of
                                    // the analysis type that AlarmConverter maps it to.
                                    var currentAnalysisEvents = AlarmConverter.SmartTypeToVssAnalysis(msg.SmartType);
                                    videoDetectionEvents.Add(new SimpleAnalysisDetection(currentAnalysisEvents, SimpleDetectionEventType.Active));
                                    break;
                            } break;
                    }

                    AnalysisDetectionEventArgs eventArg = new AnalysisDetectionEventArgs()
                    {
                        Message = msg,
                        events = videoDetectionEvents
                    };

                    // Subscribers run synchronously on the receive thread, so a slow handler
                    // delays reading of the next message from the camera.
                    if (MessageArrive != null)
                        MessageArrive(this, eventArg);

                    DebugLog($"Message {msg} processed");
                }
                else
                {
                    DebugLog($"Message {msg} rejected");
                    DeveloperMenager.SaveFile(msg.Xml, $"LP_IsFiltered_{msg.SmartType}_", true, ".xml");
                }
            }
        }

        /// <summary>
        /// Decides per smart type whether a message is new enough to report and, when it is,
        /// records it as the latest for that type. Because only accepted messages are recorded,
        /// motion throttling is measured from the last accepted motion message, not the last one
        /// received.
        /// </summary>
        private bool IsForFurtherProcessing(PullMessage msg)
        {
            try
            {
                var process = false;

                // latest PullMessage for smart type
                dictLastEvent.TryGetValue(msg.SmartType, out var lastMsg);

                switch (msg.SmartType)
                {
                    case SmartType.MOTION:
                        // A first motion message for the type is always accepted because there is
                        // nothing to compare it against.
                        if (lastMsg == null || DateTimeExtension.IsTimeout(msg.Time, 500, lastMsg.Time)) // send this event only if half a second has passed from the same message
                            process = true;
                        break;
                    case SmartType.PEA:
                        var msgPea = msg as PeaMessage;
                        // A PEA message with no info entries marks the end of an alarm, and it is
                        // dropped here.
                        if (msgPea.ListInfo.Count > 0) // send this event only on active events
                            process = true;
                        else
                            process = false;
                        break;
                    case SmartType.PASSLINECOUNT:
                        process = true;
                    break;
                    case SmartType.VFD:
                        var vfdMsg = msg as VfdMessage;
                        // A face message passes only when its source image has a positive base64
                        // length, so messages without a picture are dropped.
                        if (vfdMsg?.SourceImage?.SourceBase64Length > 0)
                            process = true;
                        else process = false;
                        break;

                    case SmartType.VEHICE:
                        process = true;
                        break;
                    case SmartType.AOIENTRY:
                        var lastAoiEntryMsg = lastMsg as AoiEntryMessage;
                        var aoiEntryMsg = msg as AoiEntryMessage;
                        // Entry and leave messages are compared with the last accepted message of
                        // the same type through the event-id check, so a camera that resends the
                        // same event is reported once.
                        if (aoiEntryMsg.CheckEventIdIsChanged(lastAoiEntryMsg))
                        {
                            process = true;
                        }
                        break;
                    case SmartType.AOILEAVE:
                        var lastAoiLeaveMsg = lastMsg as AoiLeaveMessage;
                        var aoiLeaveMsg = msg as AoiLeaveMessage;
                        if (aoiLeaveMsg.CheckEventIdIsChanged(lastAoiLeaveMsg))
                        {
                            process = true;
                        }
                        break;
                    default:
                        process = true;
                        break;
                }

                if (process)
                    dictLastEvent[msg.SmartType] = msg;

                return process;
            }
            catch (Exception ex)
            {
                ErrorLog(ex.ToString());
                // The exception is logged and then rethrown unchanged, so it ends up in the
                // receive loop's own catch block.
                throw;
            }
        }

        /// <summary>
        /// Expands one alarm status message into events: one input event per alarm input, then one
        /// analytic event per status flag that the message actually contains.
        /// </summary>
        private List<VideoDetectionEvent> CreateAlarmStatusDetection(AlarmStatusMessage message)
        {
            var analysisTypes = new List<VideoDetectionEvent>();
            var alarmStatus = message.AlarmsStatus;
            alarmStatus.AlarmIn.ForEach(mse =>
            {
                var ev = new InputVideoEvent(mse.Value, mse.Id.ToString());
                analysisTypes.Add(ev);
            });

            // This first group reports both states, so a flag that is true adds an active event
            // and a flag that is false adds a not-active event.
            TryAddAnalyticEvent(AnalysisType.Motion, alarmStatus?.MotionAlarm, ref analysisTypes);
            TryAddAnalyticEvent(AnalysisType.Fire, alarmStatus?.FireAlarm, ref analysisTypes);
            TryAddAnalyticEvent(AnalysisType.Temper, alarmStatus?.TemperAlarm, ref analysisTypes);
            TryAddAnalyticEvent(AnalysisType.BusScene, alarmStatus?.LoiteringAlarm, ref analysisTypes);
            TryAddAnalyticEvent(AnalysisType.AbnormalAudio, alarmStatus?.AbnormalAudioAlarm, ref analysisTypes);
            TryAddAnalyticEvent(AnalysisType.IllegalParking, alarmStatus?.IllegalParkingAlarm, ref analysisTypes);
            // This second group reports only the switch-off, so a false flag adds a not-active
            // event and a true flag adds nothing.
            TryAddAnalyticEventOff(AnalysisType.Perimeter, alarmStatus?.PerimeterAlarm, ref analysisTypes);
            TryAddAnalyticEventOff(AnalysisType.Tripwire, alarmStatus?.TripwireAlarm, ref analysisTypes);
            TryAddAnalyticEventOff(AnalysisType.AbnormalVideoScene, alarmStatus?.SceneChange, ref analysisTypes);
            TryAddAnalyticEventOff(AnalysisType.AbnormalVideoLowClarity, alarmStatus?.ClarityAbnormal, ref analysisTypes);
            TryAddAnalyticEventOff(AnalysisType.AbnormalVideoColor, alarmStatus?.ColorAbnormal, ref analysisTypes);
            TryAddAnalyticEventOff(AnalysisType.VideoForensicSearch, alarmStatus?.VfdAlarm, ref analysisTypes);
            TryAddAnalyticEventOff(AnalysisType.LicensePlateRecognition, alarmStatus?.VehiceAlarm, ref analysisTypes);
            TryAddAnalyticEventOff(AnalysisType.AoiEntry, alarmStatus?.AoiEntryAlarm, ref analysisTypes);
            TryAddAnalyticEventOff(AnalysisType.AoiLeave, alarmStatus?.AoiLeaveAlarm, ref analysisTypes);

            return analysisTypes;
        }

        private bool TryAddAnalyticEventOff(AnalysisType aType, bool? state, ref List<VideoDetectionEvent> output)
        {
            return TryAddAnalyticEvent(aType, state, ref output, offOnly: true);
        }
        /// <summary>
        /// Appends at most one event for a nullable alarm flag and reports whether it added one.
        /// For example, null adds nothing and returns false, false adds NotActive and returns true,
        /// and true adds Active unless offOnly is set, in which case it adds nothing and returns
        /// false.
        /// </summary>
        private bool TryAddAnalyticEvent(AnalysisType aType, bool? state, ref List<VideoDetectionEvent> output, bool offOnly = false)
        {
            if (state == null)
                return false;

            if (state == false)
                output.Add(new SimpleAnalysisDetection(aType, SimpleDetectionEventType.NotActive));
            else if (!offOnly)
                output.Add(new SimpleAnalysisDetection(aType, SimpleDetectionEventType.Active));
            else
                return false;

            return true;
        }

        /// <summary>
        /// Builds at most one perimeter event and one tripwire event, each carrying the target ids
        /// of its entries joined into one text. For example, targets 3 and 7 give "3 , 7 " because
        /// each id already has a trailing space before the ", " separator.
        /// </summary>
        private static List<VideoAnalyticDetectionEventWithData> CreatePea(PeaMessage message)
        {
            var analysisTypes = new List<VideoAnalyticDetectionEventWithData>();

            if (message.ListInfo.Count == 0)
                return analysisTypes;

            if (message.ContainsPerimeter)
            {
                var info = message.Perimeter.PerInfo.Select(a => a.TargetId.ToString() + " ");
                analysisTypes.Add(new VideoAnalyticInfoDataEvent(AnalysisType.Perimeter, new InfoData(String.Join(", ", info))));
            }
            if (message.ContainsTripwire)
            {
                var info = message.Tripwire.TripInfo.Select(a => a.TargetId.ToString() + " ");
                analysisTypes.Add(new VideoAnalyticInfoDataEvent(AnalysisType.Tripwire, new InfoData(String.Join(", ", info))));
            }
            return analysisTypes;
        }

        /// <summary>
        /// Maps each AVD entry of the clarity, color or scene type to a video abnormality event;
        /// entries of any other alarm type are skipped.
        /// </summary>
        private static List<AnalysisDetection> CreateVideoAbnormality(AvdMessage message)
        {
            var analysisTypes = new List<AnalysisDetection>();

            if (message.ListInfo.Count == 0)
                return analysisTypes;

            message.ListInfo.ForEach(mse =>
            {
                VideoAbnormalityData data = null;
                switch (mse.Type)
                {
                    case AlarmType.SMART_AVD_CLARITY:
                        data = new VideoAbnormalityData { Type = VideoAbnormalityType.ClarityAbnormal };
                        break;
                    case AlarmType.SMART_AVD_COLOR:
                        data = new VideoAbnormalityData { Type = VideoAbnormalityType.ColorAbnormal };
                        break;
                    case AlarmType.SMART_AVD_SCENE:
                        data = new VideoAbnormalityData { Type = VideoAbnormalityType.SceneChange };
                        break;
                }

                if (data != null)
                    analysisTypes.Add(new VideoAbnormalityDetectionEvent(data));
            });

            return analysisTypes;
        }

        /// <summary>
        /// Emits one counting event per line entry in the message. Every event carries the
        /// message-level totals for the object kind chosen by ItemType, and only the crossing
        /// direction comes from the entry's own line.
        /// </summary>
        private List<ObjectsCountingEvent> CreateObjectsCountingEvent(PassLineMessage message)
        {
            var analysisTypes = new List<ObjectsCountingEvent>();
            var msg = message.PassLineCount;

            msg.Info.ForEach(mse =>
            {
                ObjectsCountingEvent oce = new ObjectsCountingEvent();

                switch (message.ItemType)
                {
                    case TargetType.person:
                        oce.Counters = new AreaObjectCounters(ObjectType.Person)
                        {
                            InsideCount = msg.ExistPersonCount,
                            EnterCount = msg.EnterPersonCount,
                            ExitCount = msg.LeavePersonCount,
                        };
                        break;
                    case TargetType.bike:
                        oce.Counters = new AreaObjectCounters(ObjectType.Bike)
                        {
                            InsideCount = msg.ExistBikeCount,
                            EnterCount = msg.EnterBikeCount,
                            ExitCount = msg.LeaveBikeCount,
                        };
                        break;
                    case TargetType.car:
                        oce.Counters = new AreaObjectCounters(ObjectType.Car)
                        {
                            InsideCount = msg.ExistCarCount,
                            EnterCount = msg.EnterCarCount,
                            ExitCount = msg.LeaveCarCount,
                        };
                        break;
                }

                // Only the two horizontal directions are mapped; any other direction value leaves
                // the counter direction at its default.
                switch (mse.Line.Direction)
                {
                    case Direct.LEFT_TO_RIGHT:
                        oce.Counters.Direction = MoveDirection.LeftToRight;
                        break;
                    case Direct.RIGHT_TO_LEFT:
                        oce.Counters.Direction = MoveDirection.RightToLeft;
                        break;
                }

                analysisTypes.Add(oce);
            });

            return analysisTypes;
        }

        /// <summary>
        /// Works like the line-counting conversion, with one event per traffic entry, each holding
        /// the message-level totals for the ItemType object kind, but with no direction.
        /// </summary>
        private List<RegionStatisticsEvent> CreateRegionStatisticsEvent(TrafficMessage message)
        {
            var analysisTypes = new List<RegionStatisticsEvent>();
            TrafficCount msg = message.Traffic;

            msg.TrafficInfo.ForEach(mse =>
            {
                var oce = new RegionStatisticsEvent();
                switch (message.ItemType)
                {
                    case TargetType.person:
                        oce.Counters = new AreaObjectCounters(ObjectType.Person)
                        {
                            InsideCount = msg.ExistPersonCount,
                            EnterCount = msg.EnterPersonCount,
                            ExitCount = msg.LeavePersonCount,
                        };
                        break;
                    case TargetType.bike:
                        oce.Counters = new AreaObjectCounters(ObjectType.Bike)
                        {
                            InsideCount = msg.ExistBikeCount,
                            EnterCount = msg.EnterBikeCount,
                            ExitCount = msg.LeaveBikeCount,
                        };
                        break;
                    case TargetType.car:
                        oce.Counters = new AreaObjectCounters(ObjectType.Car)
                        {
                            InsideCount = msg.ExistCarCount,
                            EnterCount = msg.EnterCarCount,
                            ExitCount = msg.LeaveCarCount,
                        };
                        break;
                }

                analysisTypes.Add(oce);
            });

            return analysisTypes;
        }

        /// <summary>
        /// Turns each entry into an area-entry event that carries the object kind and target id;
        /// entries whose target is not a person, bike or car are skipped.
        /// </summary>
        private static List<AoiEntryEvent> CreateAoiEntry(AoiEntryMessage message)
        {
            var analysisEvents = new List<AoiEntryEvent>();

            message.ListInfo.ForEach(mse =>
            {
                AoiData data = null;
                switch (mse.TargetImageData.TargetType)
                {
                    case TargetType.person:
                        data = new AoiData { Type = ObjectType.Person, Id = mse.TargetId.ToString() };
                        break;
                    case TargetType.bike:
                        data = new AoiData { Type = ObjectType.Bike, Id = mse.TargetId.ToString() };
                        break;
                    case TargetType.car:
                        data = new AoiData { Type = ObjectType.Car, Id = mse.TargetId.ToString() };
                        break;
                }
                if (data != null)
                    analysisEvents.Add(new AoiEntryEvent(data));
            });

            return analysisEvents;
        }

        /// <summary>
        /// Works the same way as CreateAoiEntry, but produces area-leave events.
        /// </summary>
        private static List<AoiLeaveEvent> CreateAoiLeave(AoiLeaveMessage message)
        {
            var analysisEvents = new List<AoiLeaveEvent>();

            message.ListInfo.ForEach(mse =>
            {
                AoiData data = null;

                switch (mse.TargetImageData.TargetType)
                {
                    case TargetType.person:
                        data = new AoiData { Type = ObjectType.Person, Id = mse.TargetId.ToString() };
                        break;
                    case TargetType.bike:
                        data = new AoiData { Type = ObjectType.Bike, Id = mse.TargetId.ToString() };
                        break;
                    case TargetType.car:
                        data = new AoiData { Type = ObjectType.Car, Id = mse.TargetId.ToString() };
                        break;
                }
                if (data != null)
                    analysisEvents.Add(new AoiLeaveEvent(data));
            });

            return analysisEvents;
        }

        /// <summary>
        /// Builds one plate event per entry that has a non-empty plate number and a vehicle id
        /// other than "0", carrying the entry's base64 image when one is present. The country is
        /// left empty and the access-list type unspecified.
        /// </summary>
        private static List<LprVideoDetectionEvent> CreateLprDetectionEvents(LprMessage message)
        {
            var lprDetections = new List<LprVideoDetectionEvent>();
            if (message?.ListInfo?.Count > 0)
            {
                message.ListInfo.ForEach(mse =>
                {
                    if (mse.PlateNumber != string.Empty && mse.VehiceId != "0")
                    {
                        PlateData data = new()
                        {
                            LicenseNumber = mse.PlateNumber,
                            Country = "",
                            LType = LprAccessListType.NotSpecified,
                            ImageString = mse?.TargetImageData?.SourceBase64Data,
                        };
                        lprDetections.Add(LprVideoDetectionEvent.CreateLpr6500Event(data));
                    }
                });
            }
            return lprDetections;
        }

        /// <summary>
        /// Adds one facial detection event per info entry, each with empty face data, the
        /// object-locator detection method and intensity 1; a null message or empty list yields an
        /// empty list.
        /// </summary>
        private static List<VideoDetectionEvent> FaceVideoDetectionEvents(VfdMessage message)
        {
            var list = new List<VideoDetectionEvent>();

            if (message?.ListInfo?.Count > 0)
            {
                message.ListInfo.ForEach(mse =>
                {
                    var data = new FaceEventData();
                    list.Add(new FacialDetectionEvent(data)
                    {
                        DetectionMethod = DetectionMethod.AnalyticObjectLocator,
                        Intensity = 1
                    });
                });
            }

            return list;
        }
        #endregion

        #region TcpIp
        /// <summary>
        /// Connects and subscribes, returning true right away if already connected. The receive
        /// thread must be started before Subscribe, because Subscribe gets its reply only through
        /// that thread.
        /// </summary>
        public bool Open(string ip, int port)
        {
            if (IsConnected)
                return true;

            try
            {
                RemoteIP = ip;
                // The 5-second send and receive timeouts apply to this socket; NoDelay sends small
                // request writes without waiting to batch them.
                tcpClient = new TcpClient(ip, port)
                {
                    ReceiveTimeout = 5000,
                    SendTimeout = 5000,
                    NoDelay = true
                };
                if (tcpClient.Connected)
                    DebugLog($"Connected to: {ip}:{port}");
            }
            catch (Exception ex)
            {
                ErrorLog(ex.Message);
            }

            if (tcpClient?.Connected ?? false)
            {
                StartReceive();

                // The result of Open is the result of the subscribe request, so a live connection
                // whose subscription fails still returns false.
                return Subscribe();
            }
            else
                return false;
        }

        /// <summary>
        /// Unsubscribes when there is an active subscription URL, stops the receive thread and
        /// releases the socket. It returns the unsubscribe result, or true when no unsubscribe was
        /// attempted or it threw.
        /// </summary>
        public bool Close()
        {
            DebugLog("Closing...");

            var res = true;
            try
            {
                // The unsubscribe request needs both a live socket and the address from the
                // subscribe response, so without either it is skipped.
                if (IsConnected && !string.IsNullOrEmpty(GetSubscribtionUrl()))
                {
                    res = Unsubscribe();
                }
            }
            catch (Exception ex)
            {
                DebugLog(ex.ToString());
            }

            // Closing is flagged only after the unsubscribe, because that request's reply still
            // has to be read by the receive thread.
            isClosing = true;
            if (thPull?.IsAlive ?? false) thPull?.Join();
            Thread.Sleep(1000);

            tcpClient?.Close();
            tcpClient?.Dispose();
            tcpClient = null;
            IsSubscribed = false;

            DebugLog("Closed");
            return res;
        }
        #endregion
        public void SetAlarmsToSubscribe(List<SmartType> alarms)
        {
            _alarmsToSubscribe = alarms;
        }

        private void StartReceive()
        {
            thPull = new Thread(ReceiveData);
            thPull.IsBackground = true;
            thPull.Start();
        }
        /// <summary>
        /// Posts the subscribe request and parses the reply; on success it marks the instance
        /// subscribed and starts the renewal window, and on a missing or non-OK reply it closes the
        /// connection.
        /// </summary>
        private bool Subscribe()
        {
            string req = CreateSubscribeRequest();

            var response = SendRequest(req, 5000);
            if (response?.IsHttpOK ?? false)
            {
                _subscribeResponse = BaseSubscribeResponse.FromXml(response.GetContent());
                if (_subscribeResponse is not null)
                {
                    IsSubscribed = true;
                    timeRenew = DateTime.Now;
                    DebugLog("Subscribe success");
                    return true;
                }
            }
            else
            {
                DebugLog("Subscribe failed");
                Close();
            }

            return false;
        }

        /// <summary>
        /// Sends the unsubscribe request built from the stored subscribe request and response, and
        /// clears IsSubscribed only when the camera answers OK.
        /// </summary>
        private bool Unsubscribe()
        {
            string req = CreateUnsubscribeRequest();
            var response = SendRequest(req, 5000);
            if (response?.IsHttpOK ?? false)
            {
                IsSubscribed = false;
                DebugLog("Unsubscribe success");
                return true;
            }
            else
            {
                DebugLog("Unsubscribe failed");
                return false;
            }
        }

        /// <summary>
        /// Called from a background task that the receive loop starts, and it returns false without
        /// sending when the subscription is no longer active.
        /// </summary>
        private bool Renew()
        {
            lock (syncHttp)
            {
                if (!IsSubscribed)
                    return false;

                string req = CreateRenew();

                var response = SendRequest(req, 5000);
                if (response?.IsHttpOK ?? false)
                {
                    DebugLog("Renew success");
                    return true;
                }
                DebugLog("Renew failed");

                return false;
            }
        }

        /// <summary>
        /// Writes a request and waits up to timeout ms for the receive thread to deliver an HTTP
        /// response, returning null on send failure, timeout or disconnect. The wait is split
        /// across wake-ups: with a 5000 ms timeout, a wake at 1200 ms caused by a non-response
        /// message leaves 3800 ms for the next wait.
        /// </summary>
        private HttpMessage SendRequest(string req, int timeout = 5000)
        {
            DebugLog("Send request: " + req.Split('\n').FirstOrDefault()?.Trim());

            HttpMessage response = null;

            // Any message left from before the request is cleared so it cannot be taken as this
            // request's reply.
            lastRespose = null;
            if (Send(req) > 0)
            {
                DateTime start = DateTime.Now;
                bool wait = true;
                do
                {
                    int extime = timeout - (int)(DateTime.Now - start).TotalMilliseconds;
                    if (extime > 0)
                        syncRequest.WaitOne(extime);

                    var current = lastRespose;
                    if (current?.IsHttpResponse ?? false)
                    {
                        response = current;
                        wait = false;
                        break;
                    }
                    else if (DateTimeExtension.IsTimeout(start, timeout))
                    {
                        wait = false;
                        DebugLog("SendRequest: timeout waiting for response");
                    }
                    else if (!(tcpClient?.Client?.Connected ?? false))
                        wait = false;

                    // lastRespose is cleared after each check, unless a newer message has replaced
                    // it, so a message that is not a reply cannot be checked again on a later wake-up.
                    Interlocked.CompareExchange(ref lastRespose, null, current);
                }
                while (wait);
            }
            else
            {
                DebugLog("SendRequest: failed");
            }
            return response;
        }

        /// <summary>
        /// The text is encoded as UTF-8 before it is written to the socket.
        /// </summary>
        private int Send(string text)
        {
            return Send(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Returns the byte count reported by the socket, or -1 when there is no client or socket.
        /// </summary>
        private int Send(byte[] data)
        {
            var ret = tcpClient?.Client?.Send(data);
            if (ret != null)
                return (int)ret;

            return -1;
        }

        /// <summary>
        /// Runs on the background thread: it reads HTTP messages from the stream one after another,
        /// stores each for SendRequest, signals the waiter and dispatches it to OnMessageArrive,
        /// and also triggers renewals. It stops on Close, on a stream that can no longer be read,
        /// or after a failed renew.
        /// </summary>
        private void ReceiveData()
        {
            try
            {
                DebugLog("Receiving started");

                thPull = System.Threading.Thread.CurrentThread;
                isClosing = false;
                HttpMessage message = null;
                bool error = false;
                bool skipRead = false;
                string buffer = "";
                // The reader is created with leaveOpen set and a 128 KB buffer, and the stream's
                // disposal ends with this block.
                using (NetworkStream netStream = tcpClient?.GetStream())
                using (StreamReader reader = new StreamReader(netStream, System.Text.Encoding.Default, true, 128 * 1024, true))
                {
                    // After Close sets isClosing, the loop keeps going while data is still
                    // available, so a reply that is already in flight is still read.
                    while ((!isClosing || netStream.DataAvailable) && netStream.CanRead && !error)
                    {
                        if (IsSubscribed && RenewNeeded)
                        {
                            // The window is reset before the renew task starts, so a single renew
                            // is launched per window even while that request is still waiting for
                            // its reply.
                            timeRenew = DateTime.Now;
                            System.Threading.Tasks.Task.Run(() =>
                            {
                                // A failed renew sets error, which ends the loop on its next check
                                // and then closes the connection.
                                if (!Renew())
                                    error = true;
                            });
                        }

                        if (netStream.DataAvailable || skipRead)
                        {
                            skipRead = false;
                            if (message == null)
                                message = new HttpMessage();

                            // FromStream returns true only when a whole message has been parsed;
                            // bytes read past that message are kept in buffer for the next one.
                            if (message.FromStream(reader, ref buffer, EnableDebug ? RemoteIP : null))
                            {
                                // The message is stored before the event is set, so a SendRequest
                                // woken by the signal finds it in the field.
                                lastRespose = message;

                                messages.Add(message); // for debugging
                                if (firstResponse == null)
                                    firstResponse = message; // for debugging

                                // keep just latest messages
                                if (messages.Count > 100)
                                    messages.RemoveAt(0);

                                syncRequest.Set();

                                // Dispatch happens after the waiter has been released, so handlers
                                // run on this thread after SendRequest can already take the reply.
                                OnMessageArrive(message.Message);

                                // Dropping the finished message makes the next pass start a new
                                // one.
                                message = null;

                                // Leftover bytes may already hold a whole message that no new
                                // network data will announce, so one extra parse pass is forced
                                // without waiting for DataAvailable.
                                if (!String.IsNullOrEmpty(buffer))
                                    skipRead = true;
                            }
                        }
                        else
                            System.Threading.Thread.Sleep(10);
                    }
                }

                if (error)
                {
                    IsSubscribed = false;
                    tcpClient?.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLog(ex.ToString());
            }

            // A final signal releases any SendRequest still waiting, so it can see the closed
            // socket and stop waiting.
            syncRequest.Set();
            DebugLog("Last response \r\n" + GetSubscribtionUrl());
            DebugLog("Receiving ended");
        }

        /// <summary>
        /// Builds the subscribe request for the chosen alarm types, or the default ones, with
        /// SubscribeTime as the initial term, and keeps the request object for a later unsubscribe.
        /// </summary>
        private string CreateSubscribeRequest()
        {
            _subscribe = BaseSubscribe.Create(_alarmsToSubscribe, SubscribeDefaultTypes);

            _subscribe.InitTermTime.Text = SubscribeTime;
            string xml = _subscribe.ToXml();
            HttpHeader header = new HttpHeader
            {
                Metoda = MessageType.POST,
                uri = new Uri($"http://{RemoteIP}/SetSubscribe"),
                creditial = Credential,
                Length = xml.Length,
                ContentType = "application/xml; charset=utf-8"
            };
            // The headers from HttpHeader come first and the XML body follows straight after them.
            return header.Header + xml;
        }

        /// <summary>
        /// Needs a prior successful subscribe, since its body is built from the stored request and
        /// response.
        /// </summary>
        private string CreateUnsubscribeRequest()
        {
            var unsubscribeMessage = BaseUnsubscribe.Create(_subscribe, _subscribeResponse);
            var xml = unsubscribeMessage.ToXml();
            HttpHeader header = new HttpHeader
            {
                Metoda = MessageType.POST,
                uri = new Uri($"http://{RemoteIP}/SetUnSubscribe"),
                creditial = Credential,
                Length = xml.Length,
                ContentType = "application/xml; charset=utf-8",
                KeepAlive = 300
            };
            return header.Header + xml;
        }

        /// <summary>
        /// Asks for the subscription at the stored server address to be extended by another
        /// SubscribeTime seconds.
        /// </summary>
        private string CreateRenew()
        {
            var unsubscribeMessage = BaseSubscribeRenew.Create(GetSubscribtionUrl(), SubscribeTime);
            var xml = unsubscribeMessage.ToXml();
            HttpHeader header = new HttpHeader
            {
                Metoda = MessageType.POST,
                uri = new Uri($"http://{RemoteIP}/SetRenew"),
                creditial = Credential,
                Length = xml.Length,
                ContentType = "application/xml; charset=utf-8",
                KeepAlive = 300
            };
            return header.Header + xml;
        }

        private string CreateGetPullMessage()
        {
            string xmlData = Properties.Resources.REALTIME_SUBSCRIBE_GetPullMessages_test;

            var url = GetSubscribtionUrl();
            var renewTime = "<renewTime type=\"uint32\">" + SubscribeTime.ToString() + "</renewTime>";

            xmlData = SetParamInXml(xmlData, address: url, timeTerm: renewTime);

            HttpHeader header = new HttpHeader
            {
                Metoda = MessageType.POST,
                uri = new Uri($"http://{RemoteIP}/GetPullMessages"),
                creditial = Credential,
                Length = xmlData.Length,
                ContentType = "application/xml; charset=utf-8",
                KeepAlive = 300
            };
            return header.Header + xmlData;
        }

        private string SetParamInXml(string xmlData, string address, string timeTerm = null)
        {
            StringBuilder sb = new StringBuilder();

            string[] lines = xmlData.Split('\r');

            for (int i = 0; i < lines.Length; i++)
            {
                lines[i] = lines[i].Trim();
                if (address != null && lines[i].StartsWith("<serverAddress"))
                    lines[i] = address;
                else if (timeTerm != null && lines[i].StartsWith(timeTerm.Substring(0, 10)))
                    lines[i] = timeTerm;

                sb.AppendLine(lines[i]);
            }
            
            return sb.ToString();
        }

        /// <summary>
        /// Returns null while no subscribe response is stored, which Close uses to skip the
        /// unsubscribe.
        /// </summary>
        private string GetSubscribtionUrl()
        {
            return _subscribeResponse?.ServerAddress.Value;
        }

        /// <summary>
        /// Writes through the logger's Debug method whether or not EnableDebug is set, with the
        /// remote address as a prefix.
        /// </summary>
        private void ErrorLog(string text)
        {
            _logger?.Debug("LongPolling " + RemoteIP + ": " + text);
        }

        /// <summary>
        /// Logs only when EnableDebug is set, using the same prefix as ErrorLog.
        /// </summary>
        private void DebugLog(string text)
        {
            if (EnableDebug)
                _logger?.Debug("LongPolling " + RemoteIP + ": " + text);
        }
    }
}
