/*
 * Wraps one IP camera's HTTP interface and turns its XML replies into the program's AnalysisType
 * values and events. It reads analytics support, alarm states, audio alarm and port settings, and
 * the video stream configuration. Each read builds a fresh HttpCommunication through
 * CreateCommand, with this object as the connection, and parses the reply with XmlSerializer or
 * XPath. Analytics support comes from GetDeviceDetail, and when that request fails it falls back
 * to the alarm names in GetAlarmStatus. Events arrive through the single PollingEvents made in the
 * constructor, which SubscribeEvents opens and UnsubscribeEvents or Close shuts. Stream settings
 * are changed by reading the whole configuration, editing one stream and posting the full document
 * back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Seldelor.Utilities.Communication;
using Seldelor.Utilities.IO;
using Seldelor.Utilities.Logger;
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Base;
using Quasaren.Common.Devices.CameraApi.TV.Cgi;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.Basic;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.Messages;
using Quasaren.Common.Net;
using Quasaren.VssCommon.Base.Configurations;

namespace Quasaren.Common.Devices.CameraApi.TV
{
    using Quasaren.Common.VssCommon.VideoEvents.Enums;

    /// <summary>
    /// Implements IHttpConnection so that it can be handed to HttpCommunication as the connection
    /// in CreateCommand.
    /// </summary>
    public class TvAPI : IHttpConnection
    {
        /// <summary>
        /// Shared by every instance and used only by GetDeviceDetail. GetLongPollingPort builds its
        /// own Serializer, and the other readers use XmlSerializer directly.
        /// </summary>
        private static Serializer xmlSerializer = new Serializer(SerializationMethod.Xml);
        /// <summary>
        /// Cache for GetDeviceDetails. It is set only after a successful read and never cleared, so
        /// a later change to Address does not refresh it.
        /// </summary>
        private Detail _deviceDetails;

        #region FIELDS

        /// <summary>
        /// May be null; every use goes through ?., so logging is then skipped.
        /// </summary>
        private IItemsLogger _logger;

        #endregion

        /// <summary>
        /// A subscription time of 0 is passed on to PollingEvents.SubscribeTime.
        /// </summary>
        public TvAPI(AddressIP address, NetworkCredential credentials, IItemsLogger logger)
            : this(address, credentials, 0, logger)
        {
        }

        /// <summary>
        /// Read only by the Uri property. The long-polling connection uses the port given to
        /// SubscribeEvents instead.
        /// </summary>
        public int WwwPort { get; set; } = 80;

        public TvAPI(AddressIP address, NetworkCredential credentials, int subscribeTime, IItemsLogger logger)
        {
            _logger = logger;

            Address = address;
            Credential = credentials;
            // LongPolling is created once here and is get-only, so every subscribe, unsubscribe
            // and close on this object acts on the same polling connection.
            LongPolling = new PollingEvents(logger);
            LongPolling.SubscribeTime = subscribeTime;

        }

        #region PROPERTIES

        public AddressIP Address { get; set; }

        public NetworkCredential Credential { get; set; }

        public PollingEvents LongPolling { get; }

        public bool UseDigestAuthentication { get; set; }

        public Uri Uri
        {
            get
            {
                string url = string.Format("http://{0}:{1}", Address.GetIP().ToString(), WwwPort);
                return new Uri(url);
            }
        }

        #endregion

        public static string CorrectTheModelName(string model)
        {
            // Tests are case-sensitive substring matches, tried in order, and the first hit wins.
            // For example "NVIP4H6701FWLA-X" becomes "NVIP-4H-6711/FWLAD", the same as the 6711
            // model. Names that match none come back unchanged, and a null model throws.
            if (model.Contains("NVIP4H6701FWLA") || model.Contains("NVIP4H6711FWLA"))
                model = "NVIP-4H-6711/FWLAD";
            else if (model.Contains("NVIP4H6702MFWLA"))
                model = "NVIP-4H-6702/FWLAD";
            else if (model.Contains("NVIP4VE6701FWLA"))
                model = "NVIP-4VE-6701/FWLAD";
            else if (model.Contains("NVIP4VE6702MFWL"))
                model = "NVIP-4VE-6702M/FWLAD";

            return model;
        }

        #region Analytics

        public AnalysisType[] GetAnalyticsTypes()
        {
            // GetDeviceDetail is the newer request. An error response is taken as old firmware,
            // and the alarm-status names are used instead.
            var httpResponse = CreateCommand().Get("GetDeviceDetail");
            if (httpResponse.HasError)
            {
                return GetAnalyticsTypesOldFirmware();
            }
            else
            {
                var xmlData=httpResponse.DataAsString;
                var deviceDetail= GetDeviceDetail(xmlData);
                // A body that does not deserialize gives null here, and so an empty array, without
                // the Motion entry that the other branch always adds.
                if (deviceDetail != null)
                {
                    // Detail or Smart may be missing. A null SmartSupport becomes an empty name
                    // list, so the result is then only Motion.
                    var values = GetSuportedAnalyticFromDeviceDetail(deviceDetail.Detail?.Smart);
                    // The converter yields Motion first and can yield the same type twice. Unknown
                    // is filtered out, but duplicates are kept.
                    return ConvertToSuportedAnalyticTypeAndAddMotion(values).Where(a => a != AnalysisType.Unknown).ToArray();
                }
                else
                {
                    return new AnalysisType[] { };
                }    
            }

        }

        public AnalysisType[] GetAnalyticsTypesOldFirmware()
        {
            // There is no HasError check here. The body is parsed whatever the status, and
            // malformed or empty XML throws from LoadXml.
            string xmlData = CreateCommand().Get("GetAlarmStatus").DataAsString;
            return GetAnalysisType(xmlData);
        }

        public Detail GetDeviceDetails()
        {
            // Unlike GetAnalyticsTypes, which always asks the device, this returns the cached
            // Detail after the first successful read. A failed request or a body that does not
            // deserialize leaves the cache null, so the next call asks again.
            if (_deviceDetails == null)
            {
                var httpResponse = CreateCommand().Get("GetDeviceDetail");
                if (!httpResponse.HasError)
                {
                    _deviceDetails = GetDeviceDetail(httpResponse.DataAsString)?.Detail;
                }
            }
            return _deviceDetails;
        }

        private AnalysisType[] GetAnalysisType(string xmlData)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlData);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("rate", "http://www.ipc.com/ver10");

            XmlNode alarmStatusInfoNode = doc.SelectSingleNode("/rate:config/rate:alarmStatusInfo", nsmgr);

            List<AnalysisType> alarmTypes = new List<AnalysisType>();

            // Takes the names of all child nodes of alarmStatusInfo, e.g. perimeterAlarm. Text or
            // comment nodes give names such as #text, which map to Unknown and are dropped below.
            // A missing alarmStatusInfo gives null and so an empty array.
            IEnumerable<string> supportedAlarms = alarmStatusInfoNode?.ChildNodes.OfType<XmlNode>().Select(s => s.Name);

            if (supportedAlarms != null)
                foreach (string line in supportedAlarms)
                {
                    AnalysisType type = GetAnalysisTypeFromName(line);
                    if (type != AnalysisType.Unknown)
                        alarmTypes.Add(type);
                }

            return alarmTypes.ToArray();
        }

        /// <summary>
        /// Names are compared exactly and case-sensitively. "PDAlarm" matches, but "pdAlarm"
        /// returns Unknown, as does any name not listed.
        /// </summary>
        public static AnalysisType GetAnalysisTypeFromName(string name)
        {
            switch (name)
            {
                case "perimeterAlarm":
                    return AnalysisType.Fence;
                case "tripwireAlarm":
                    return AnalysisType.Tripwire;
                case "cddAlarm":
                    return AnalysisType.Cdd;
                case "oscAlarm":
                    return AnalysisType.Osc;
                case "cpcAlarm":
                    return AnalysisType.Cpc;
                case "PDAlarm":
                    return AnalysisType.IllegalParking;
                case "ipdAlarm":
                    return AnalysisType.Ipd;
                case "vfdAlarm":
                    return AnalysisType.Vfd;
                case "sceneChange":
                    return AnalysisType.SceneChange;
                case "clarityAbnormal":
                    return AnalysisType.ClarityAbnormal;
                case "colorAbnormal":
                    return AnalysisType.ColorCast;
                case "fireAlarm":
                    return AnalysisType.FireAlarm;
                case "temperAlarm":
                    return AnalysisType.Temperature;
            }

            return AnalysisType.Unknown;
        }

        #endregion Analytics

        #region Alarms_Events

        /// <summary>
        /// Get the device alarm status (with available alarms).
        /// </summary>
        /// <returns>AlarmStatus structure</returns>
        public AlarmStatus GetAlarmStatus()
        {
            // Deserialized through ResponseXmlDeserialiser, so malformed XML throws to the caller
            // uncaught.
            var xmlData = CreateCommand().Get("GetAlarmStatus").DataAsString;               // response is in xml format
            return ResponseXmlDeserialiser<AlarmStatus>(xmlData);
        }

        public List<AudioAlarm> GetAudioAlarmConfig()
        {
            try
            {
                // Both audio methods send the same GetAudioAlarmOutConfig request. This one reads
                // the list of choices; GetCurrentAudioAlarm reads the selected one.
                var xmlData = CreateCommand().Get("GetAudioAlarmOutConfig").DataAsString;

                var response = ResponseXmlDeserialiser<AudioAlarmConfig>(xmlData);
                var AudioAlarms = new List<AudioAlarm>();

                // A missing level anywhere in this path gives an empty list. An exception, such as
                // bad XML, gives null instead, so callers must handle both.
                if (response?.AudioAlarmTypes?.AudioAlarmType?.Enum != null)
                {
                    foreach (var item in response.AudioAlarmTypes.AudioAlarmType.Enum)
                    {
                        AudioAlarms.Add(new AudioAlarm() { Id = item.Id, Title = item.Value });
                    }
                }


                return AudioAlarms;
            }
            catch (Exception ex)
            {
                _logger?.Error("GetAudioAlarmConfig", ex);
            }

            return null;
        }

        public AudioAlarm GetCurrentAudioAlarm()
        {
            try
            {
                var xmlData = CreateCommand().Get("GetAudioAlarmOutConfig").DataAsString;

                if (xmlData != null)
                {
                    var response = ResponseXmlDeserialiser<AudioAlarmConfig>(xmlData);

                    if (response?.AudioAlarmOut != null)
                    {
                        var AudioAlarmId = response.AudioAlarmOut.AudioType;
                        // The selected AudioType is looked up by Id in the enum list. If no entry
                        // matches, Title is null and the method returns null rather than an
                        // AudioAlarm with no title. A missing AudioAlarmTypes throws here, and the
                        // catch turns that into a logged null.
                        var Title = response.AudioAlarmTypes.AudioAlarmType.Enum.Where(a => a.Id == response.AudioAlarmOut.AudioType)?.FirstOrDefault()?.Value;

                        if (Title != null)
                        {
                            return new AudioAlarm() { Id = AudioAlarmId, Title = Title };
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                _logger?.Error("GetCurrentAudioAlarm", ex);
            }

            return null;
        }

        public int GetLongPollingPort()
        {
            var xmlData = CreateCommand().Get("GetPortConfig").DataAsString;            // response is in xml format
            var xmlSerializer = new Serializer(SerializationMethod.Xml);
            var result = xmlSerializer.DeserializeFromString<PortConfig>(xmlData);
            // A missing Port element is checked before LongPollingPort is read; 0 is returned
            // when the port is absent.
            var port = result?.Port?.LongPollingPort;
            if (port.HasValue) return port.Value;
            return 0;
        }

        public bool IsSupportedLongPollingEvents()
        {
            // Support is inferred from the device reporting a long-polling port above 0. Each call
            // costs one GetPortConfig request.
            var port =GetLongPollingPort();
            if (port > 0) return true;
            return false;
        }


        public bool SubscribeEvents(AnalysisDetectionEventHandler handler, int port = 8080)
        {
            // Passing null for types makes the other overload ask the device which smart alarms it
            // supports.
            return SubscribeEvents(handler, null, port);
        }

        public bool SubscribeEvents(AnalysisDetectionEventHandler handler, List<SmartType> types = null, int port = 8080)
        {
            // While connected, the call returns false and leaves the handlers and alarm list as
            // they are. Call UnsubscribeEvents first to change them.
            if (LongPolling.IsConnected) return false;
            // Removing before adding keeps a handler from being attached twice when
            // SubscribeEvents is repeated after a close.
            LongPolling.MessageArrive -= handler;
            LongPolling.MessageArrive += handler;
            // Credentials are copied at subscribe time, so a later change to Credential applies
            // only from the next subscribe.
            LongPolling.Credential = Credential;
            // Without explicit types, this makes a GetAnalyticsTypes round trip to the device
            // before the polling connection opens.
            LongPolling.SetAlarmsToSubscribe(types ?? GetAvailableSmartAlarms());
            // The port is the caller's (8080 by default); it is not read from GetLongPollingPort.
            return LongPolling.Open(Address.GetAddress(), port);
        }

        public List<VideoDetectionEvent> GetAlarmsEvents()
        {
            // One GetAlarmStatus request gives a snapshot of every alarm's current state.
            var content = GetAlarmStatus();
            List<VideoDetectionEvent> events = new List<VideoDetectionEvent>();
            // Each alarm that the response contains adds one event, in this fixed order. Alarms
            // the device does not report are left out, so the list holds between 0 and 19 events.
            if (content.Alarms?.PerimeterAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.Fence, content.Alarms.PerimeterAlarm.Value));
            if (content.Alarms?.TripwireAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.Tripwire, content.Alarms.TripwireAlarm.Value));
            if (content.Alarms?.OscAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.Osc, content.Alarms.OscAlarm.Value));
            if (content.Alarms?.CpcAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.Cpc, content.Alarms.CpcAlarm.Value));
            if (content.Alarms?.IpdAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.Ipd, content.Alarms.IpdAlarm.Value));
            if (content.Alarms?.CddAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.Cdd, content.Alarms.CddAlarm.Value));
            if (content.Alarms?.VfdAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.Vfd, content.Alarms.VfdAlarm.Value));
            if (content.Alarms?.SceneChange != null)
                events.Add(CreateTemporaryEvent(AnalysisType.SceneChange, content.Alarms.SceneChange.Value));
            if (content.Alarms?.ClarityAbnormal != null)
                events.Add(CreateTemporaryEvent(AnalysisType.ClarityAbnormal, content.Alarms.ClarityAbnormal.Value));
            if (content.Alarms?.ColorAbnormal != null)
                events.Add(CreateTemporaryEvent(AnalysisType.ColorCast, content.Alarms.ColorAbnormal.Value));
            if (content.Alarms?.AoiEntryAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.Aoi_Entry, content.Alarms.AoiEntryAlarm.Value));
            if (content.Alarms?.AoiLeaveAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.Aoi_Leave, content.Alarms.AoiLeaveAlarm.Value));
            if (content.Alarms?.PasslineAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.PassLineCount, content.Alarms.PasslineAlarm.Value));
            if (content.Alarms?.TrafficAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.Traffic, content.Alarms.TrafficAlarm.Value));
            if (content.Alarms?.FireAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.FireAlarm, content.Alarms.FireAlarm.Value));
            if (content.Alarms?.TemperAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.Temperature, content.Alarms.TemperAlarm.Value));
            if (content.Alarms?.IllegalParkingAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.IllegalParking, content.Alarms.IllegalParkingAlarm.Value));
            if (content.Alarms?.AbnormalAudioAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.AbnormalSound, content.Alarms.AbnormalAudioAlarm.Value));
            if (content.Alarms?.LoiteringAlarm != null)
                events.Add(CreateTemporaryEvent(AnalysisType.Loitering, content.Alarms.LoiteringAlarm.Value));
            return events;
        }

        private SimpleAnalysisDetection CreateTemporaryEvent(AnalysisType type, bool detectionValue)
        {
            // True maps to Active and false to Inactive. These are state snapshots, not changes,
            // so an alarm that stays on gives Active on every poll.
            if (detectionValue)
                return new SimpleAnalysisDetection(type, SimpleDetectionEventType.Active);
            return new SimpleAnalysisDetection(type, SimpleDetectionEventType.Inactive);
        }

        private List<SmartType> GetAvailableSmartAlarms()
        {
            var supportedAlarms = GetAnalyticsTypes();
            List<SmartType> events = new List<SmartType>();
            foreach (var analytic in supportedAlarms)
            {
                // Each supported analytic is mapped to its polling SmartType. Types with no
                // counterpart come back as None and are left out of the subscription.
                var eventType = AlarmConverter.VssAnalyssisToSmartType(analytic);
                if (eventType != SmartType.None) events.Add(eventType);
            }
            return events;
        }

        public bool UnsubscribeEvents(AnalysisDetectionEventHandler handler)
        {
            // The handler is detached before Close. Because LongPolling is shared, closing stops
            // delivery to every handler attached through this object.
            LongPolling.MessageArrive -= handler;
            return LongPolling.Close();
        }

        #endregion Alarms_Events

        #region VapiAnalysisConversion

        /// <summary>
        /// Runs lazily as an iterator, so a null collection fails only when the result is
        /// enumerated. Each test is an exact element match, not a substring test. A type can appear
        /// twice: {"Perimeter","Avd","sceneChange"} yields Motion, Fence, SceneChange,
        /// ClarityAbnormal, ColorCast, SceneChange. Likewise, PDAlarm together with IllegalParking
        /// yields IllegalParking twice.
        /// </summary>
        public static IEnumerable<AnalysisType> ConvertToSuportedAnalyticTypeAndAddMotion(ICollection<string> analysisAsString)
        {
            //add movment from previous versions
            yield return AnalysisType.Motion;

            //convert by names
            if (analysisAsString.Contains("Perimeter")) yield return AnalysisType.Fence;
            if (analysisAsString.Contains("Tripwire")) yield return AnalysisType.Tripwire;
            if (analysisAsString.Contains("Cdd")) yield return AnalysisType.Cdd;
            if (analysisAsString.Contains("Vehice") || analysisAsString.Contains("Vehicle")) yield return AnalysisType.Vehicle;  //!!! Vehice - incorrectly parsed value in a GeDeviceDetails xml
            if (analysisAsString.Contains("Osc")) yield return AnalysisType.Osc;
            if (analysisAsString.Contains("Cpc")) yield return AnalysisType.Cpc;
            if (analysisAsString.Contains("PDAlarm")) yield return AnalysisType.IllegalParking;
            if (analysisAsString.Contains("Vfd")) yield return AnalysisType.Vfd;
            if (analysisAsString.Contains("Ipd")) yield return AnalysisType.Ipd;
            // Avd == Scene Change - clarity - color
            if (analysisAsString.Contains("Avd"))
            {
                yield return AnalysisType.SceneChange;
                yield return AnalysisType.ClarityAbnormal;
                yield return AnalysisType.ColorCast;
            }
            if (analysisAsString.Contains("sceneChange")) yield return AnalysisType.SceneChange;
            if (analysisAsString.Contains("clarityAbnormal")) yield return AnalysisType.ClarityAbnormal;
            if (analysisAsString.Contains("colorAbnormal")) yield return AnalysisType.ColorCast;

            // GetAnalysisTypeFromName has no names for PassLineCount, AoiEntry, AoiLeave, Traffic,
            // Loitering or AudioAbnormal. These come only from the device-detail path.
            if (analysisAsString.Contains("PassLineCount")) yield return AnalysisType.PassLineCount;
            if (analysisAsString.Contains("AoiEntry")) yield return AnalysisType.Aoi_Entry;
            if (analysisAsString.Contains("AoiLeave")) yield return AnalysisType.Aoi_Leave;
            if (analysisAsString.Contains("Traffic")) yield return AnalysisType.Traffic;
            if (analysisAsString.Contains("Fire")) yield return AnalysisType.FireAlarm;
            if (analysisAsString.Contains("Temperature")) yield return AnalysisType.Temperature;
            if (analysisAsString.Contains("Loitering")) yield return AnalysisType.Loitering;
            if (analysisAsString.Contains("IllegalParking")) yield return AnalysisType.IllegalParking;
            if (analysisAsString.Contains("AudioAbnormal")) yield return AnalysisType.AbnormalSound;
        }
        #endregion VapiAnalysisConversion

        public void Close()
        {
            // Closes only the long-polling connection. HTTP commands are created per request and
            // not kept.
            LongPolling?.Close();
        }


        public DeviceDetailMessage GetDeviceDetail(string xmlData)
        {
            DeviceDetailMessage response=null;
            try
            {
                // Any deserialization error is swallowed and gives null. GetAnalyticsTypes and
                // GetDeviceDetails treat that as no detail.
                response = xmlSerializer.DeserializeFromString<DeviceDetailMessage>(xmlData);
            }
            catch (Exception)
            {
            }

            return response;
        }

        #region StreamConfiguration

        /// <summary>
        ///  Gets the streams configuration from device
        /// </summary>
        /// <returns></returns>
        public StreamTvConfigMessage GetStreamConfiguration()
        {
            // This path has leading and trailing slashes, unlike the other requests. There is no
            // HasError check, so the body goes straight to ResponseXmlDeserialiser, which throws
            // on malformed XML.
            var httpResponse = CreateCommand().Get("/GetVideoStreamConfig/");     // response is in xml format
            string xmlResponseData = httpResponse.DataAsString;
            return ResponseXmlDeserialiser<StreamTvConfigMessage>(xmlResponseData);
        }

        /// <summary>
        /// Set strim config 
        /// </summary>
        public bool SetStreamConfiguration(StreamConfiguration configuration, int strimId)
        {
            // This is read-modify-write. The whole current configuration is fetched so that every
            // setting not changed here is posted back as it was.
            StreamTvConfigMessage streamConfiguration = GetStreamConfiguration();
            if (streamConfiguration != null)
            {
                // strimId is a position in Streams.Item, not a stream id read from the device. The
                // bit-rate type is always overwritten, unlike the encoding below.
                streamConfiguration.Streams.Item[strimId].BitRateType.Value = configuration.CurrentSettings.BitRateType;
                // The encoding name is sent in the device's lower case, for example "H264" as
                // "h264"; an empty name leaves the device's current encoding as it was.
                if (!string.IsNullOrEmpty(configuration.CurrentSettings.EncodingName))
                {
                    streamConfiguration.Streams.Item[strimId].EncodeType = configuration.CurrentSettings.EncodingName.ToLower();

                }


                // The full document, with all streams, is posted. A failed post returns false at
                // once.
                if (!SetConfig(TvXmlConfigSerialiser(streamConfiguration)))
                    return false;

            }
            // Returns false when the read or the POST fails; true does not show that the device
            // accepted the change.
            return streamConfiguration != null;
        }

        static string TvXmlConfigSerialiser(StreamTvConfigMessage configuratio)
        {

            // The serializer is built for the runtime type of the message, so that type's XML
            // attributes decide the element names written.
            System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(configuratio.GetType());
            System.IO.StringWriter writer = new Utf8StringWriter();
            System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            // An explicit namespace list stops XmlSerializer from writing its default xsi and xsd
            // declarations. The empty prefix is set last, to the device namespace.
            ns.Add("", "");
            ns.Add("", "http://www.ipc.com/ver10");

            x.Serialize(writer, configuratio, ns);
            return writer.ToString();

        }




        bool SetConfig(string xmlData)
        {
            try
            {
                string httpAnswer;
                var url = string.Format("{0}{1}", Uri, "SetVideoStreamConfig/");
                // This POST goes through HttpAPI directly, not CreateCommand, passing Credential
                // and a timeout argument of 5000.
                httpAnswer = HttpAPI.SendPOST(url, xmlData, Credential, 5000, null);
                // SendPOST returns null, not an exception, when the POST fails.
                return httpAnswer != null;
            }
            catch (Exception)
            {
                // Any exception from building or sending the request counts as a failed set.
                return false;
            }
        }

        HttpCommunication CreateCommand()
        {
            // A new HttpCommunication is built for every request, with this object as its
            // connection.
            return new HttpCommunication(this, true, false, true);
        }



        #endregion StreamConfiguration

        #region Static ResponseXmlDeserialiser

        public static T ResponseXmlDeserialiser<T>(string xmlData) where T : class
        {
            // XDocument.Parse checks the text first. Null input throws ArgumentNullException, and
            // malformed XML throws XmlException, before the serializer is built. Of the callers
            // here, only the two audio methods catch these.
            var xDocument = XDocument.Parse(xmlData);

            // T's XmlRoot settings, including its namespace, must match the device's root element,
            // or Deserialize throws InvalidOperationException.
            var x = new System.Xml.Serialization.XmlSerializer(typeof(T));

            using (StringReader reader = new StringReader(xmlData))
            {
                return (T)x.Deserialize(reader);
            }
        }

        #endregion Static ResponseXmlDeserialiser


        #region Static

        public static ICollection<string> GetSuportedAnalyticFromDeviceDetail(SmartSupport data)
        {
            if (data == null)
                return new string[0];

            // Every public property of the runtime type is checked, so a property added to
            // SmartSupport becomes an analytic name with no other change.
            var type = data.GetType();
            var prop = type.GetProperties();
            var activeanalysys = new List<string>();
            foreach (PropertyInfo item in prop)
            {
                var propvalue = item.GetValue(data, null);
                var propstringvalue = propvalue?.ToString();
                // A property counts when it is non-null and its text is not "false" in any case.
                // True gives "True" and is kept, false is dropped, and other values such as "0"
                // are kept. Example: Perimeter=true, Tripwire=false, Cdd=null gives {"Perimeter"},
                // which ConvertToSuportedAnalyticTypeAndAddMotion turns into Motion and Fence.
                if (propvalue != null && propstringvalue.ToLower() != "false")
                    activeanalysys.Add(item.Name);
            }

            // Property names are returned as they are, so they must match the strings tested in
            // ConvertToSuportedAnalyticTypeAndAddMotion.
            return activeanalysys.ToArray();
        }


        internal static string StripPrefix(string text, string prefix)
        {
            // The prefix is removed once, and only from the start: StripPrefix("ns:tag", "ns:")
            // gives "tag". Text without the prefix comes back unchanged.
            return text.StartsWith(prefix) ? text.Substring(prefix.Length) : text;
        }

        #endregion Static
    }
}
