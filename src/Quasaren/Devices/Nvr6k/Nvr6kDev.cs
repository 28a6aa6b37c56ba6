/*
 * Presents one NVR as an IP video device: it manages camera streams, alarm inputs and outputs,
 * analytics alarms, disk alarms, device logs and face-detection popups. OpenInit creates the
 * INvr6kClient held in Api and subscribes to its events, so it must run before connecting or using
 * any member that reads Api. DoConnect logs in and accepts the device only when its MAC passes the
 * CalsavexMACs check. OnConnected then keeps Cameras at two Nvr6kChn per API channel (main at even
 * index, sub at odd) and rebuilds DictChannels, which Api_ReceiveLiveData uses to route frames.
 * Alarm events become analytics states, IO states or disk-error logs, while face events open popup
 * windows that each run on their own thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Quasaren.Base;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Net;
using Quasaren.Common.QuasarenLogger;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Save;
using Quasaren.Vss.Devices.Nvr6kClient;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Events;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Quasaren.Vss.Enums;
using Quasaren.Common.Interfaces.WatchDog;
using Quasaren.Common.Playback;
using Seldelor.Utilities.Interfaces.Logging;

namespace Quasaren.Devices.Nvr6k
{
    using Root = global::Quasaren.Common.Root;
    using Configuration = global::Quasaren.Save.Configuration;
    using ConnectionState = global::Quasaren.Vss.Devices.Nvr6kClient.Common.ConnectionState;
    /// <summary>
    /// Serializable device class; the client in Api is not serialized, the channel map and popup
    /// lists are marked non-serialized, and Cameras and Channels are excluded from XML
    /// serialization.
    /// </summary>
    [Serializable]
    public class Nvr6kDev : DeviceIP, IDeviceVideo, IDeviceWeb, IGetStreamNames, IGetDeviceName, IDevFirmware,
        IDevicePopup, IStatusReport, IAnalyticsExtras, IStatusConnectReport, INvrModel
    {
        /// <summary>
        /// Runs the parameterless constructor for defaults, then sets Type and Name only for the
        /// two supported NVR types; any other value leaves Type and Name as the chained constructor
        /// left them.
        /// </summary>
        public Nvr6kDev(DeviceType devType) : this()
        {
            if (devType == DeviceType.Nvr6kDevice)
            {
                Type = DeviceType.Nvr6kDevice;
                Name = DeviceTypeSupported.Dictionary[DeviceType.Nvr6kDevice];
            }
            else if (devType == DeviceType.Nvr6kV5Device)
            {
                Type = DeviceType.Nvr6kV5Device;
                Name = DeviceTypeSupported.Dictionary[DeviceType.Nvr6kV5Device];
            }
        }

        /// <summary>
        /// True only while the client waits for record info; false when Api has not been created
        /// yet.
        /// </summary>
        public bool UpdateInProgress => Api?.IsWaitingForRecordsInfo ?? false;

        /// <summary>
        /// Streams come in pairs, rebuilt in OnConnected: the main stream at an even index and the
        /// sub stream at the next odd index.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] public List<ICamera> Cameras { get; } = new List<ICamera>();

        /// <summary>
        /// Maps each API channel to the main-stream Nvr6kChn of its pair; it is cleared and
        /// refilled in OnConnected and read by Api_ReceiveLiveData.
        /// </summary>
        [field: NonSerialized]
        private Dictionary<INvr6kChannel, Nvr6kChn> DictChannels { get; } =
            new Dictionary<INvr6kChannel, Nvr6kChn>();

        public Action AsyncGetUpdateRecordInfo { get; }

        /// <summary>
        /// Passes a null to the base constructor, assigns default login credentials, asks for both
        /// main and sub streams, and creates the playback limiter for this device with the
        /// arguments 16 and 2.
        /// </summary>
        public Nvr6kDev() : base(null)
        {
            Login = "root";
            Password = "pass";
            StreamMode = Common.Enums.Devices.DeviceStreamMode.MainAndSub;
            PlaybackControl = new PlaybackLimiter(this, 16, 2);
        }

        /// <summary>
        /// Returns every key of the model table, including the "Unknown" entry.
        /// </summary>
        public static List<string> GetKnownModels()
            => _pointsByNvrModel.Keys.ToList();

        #region Interfaces.IDeviceVideo

        /// <summary>
        /// A new array is built on every read, so callers may change it freely.
        /// </summary>
        public AnalysisType[] AvailableAnalyticsType => new[]
        {
            AnalysisType.FaceDetection,
            AnalysisType.VideoAnalytics,
            AnalysisType.BlindZone,
            AnalysisType.FaceDetection_Full,
            AnalysisType.Tripline,
            AnalysisType.Perimeter,
            AnalysisType.ObjectMonitoring,
            AnalysisType.ObjectMonitoring_Permanent,
            AnalysisType.ObjectMonitoring_Moving,
            AnalysisType.Tampering,
            AnalysisType.Tampering_Cameras,
            AnalysisType.Enter,
            AnalysisType.Enter_Cameras,
            AnalysisType.People,
            AnalysisType.People_Cameras,
            AnalysisType.LineCrossing,
            AnalysisType.LineCrossing_Cameras,
            AnalysisType.HeatMap
        };

        /// <summary>
        /// Rebuilt from Cameras on every read, so adding to or removing from the returned list does
        /// not change the device, while changes to the stream objects in it do.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override List<ICameraStream> Channels
        {
            get
            {
                // Each read allocates a list, so code that indexes Channels inside a loop builds a
                // list on every access.
                var list = new List<ICameraStream>();
                foreach (ICamera ch in Cameras)
                    list.Add(ch);

                return list;
            }
        }

        /// <summary>
        /// Counts streams rather than API channels; after OnConnected this is twice the API channel
        /// count, e.g. 16 for an eight-channel recorder.
        /// </summary>
        public override int ChannelsCount => Cameras.Count;

        /// <summary>
        /// Read straight from Api, so it needs OpenInit to have run.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] public string FirmwareVersion => Api.FirmwareVersion;

        /// <summary>
        /// Reflects _isHddError, which TriggerEvent sets from the most recent disk alarm.
        /// </summary>
        public ParamStatus HddStatus =>
            _isHddError ? ParamStatus.Error : ParamStatus.Ok;

        public override bool HddErrorEventSupported => true;

        public bool IsVODsupported => true;

        public DateTime lastDateSuccesedConnection { get; set; }
        public bool lastTryConnectStateRaport { get; set; }

        /// <summary>
        /// Set from the address port in Create; PortPlayback is derived from it.
        /// </summary>
        public int PortData { get; set; }

        private Seldelor.Utilities.Logger.ILogger _logger;
        private bool _isHddError;

        public string NvrModel
        {
            get => _nvrModel;
            set => _nvrModel = value;
        }

        /// <summary>
        /// Playback port is always two above the data port, e.g. a data port of 6036 gives 6038.
        /// </summary>
        public int PortPlayback => PortData + 2;

        public bool VideoOnDemand { get; set; }

        internal PlaybackLimiter PlaybackControl { get; }

        /// <summary>
        /// Created in OpenInit; DoConnect, DoDisconnect, OnConnected and the event handlers all use
        /// this instance.
        /// </summary>
        internal INvr6kClient Api { get; set; }

        private string _nvrModel = "";
        /// <summary>
        /// Popups from live face events; their count is capped in ShowModalWindows. Being
        /// non-serialized, the list is null after binary deserialization, which is why
        /// ShowModalWindows and CloseAllPopupWindows test for null.
        /// </summary>
        [NonSerialized] private List<PopupForm> _popupList = new List<PopupForm>();
        /// <summary>
        /// Popups opened from the device log through ShowModalWindowsFromLog; they are not counted
        /// against the live popup cap.
        /// </summary>
        [NonSerialized] private List<PopupForm> _popupListKeepOpen = new List<PopupForm>();
        /// <summary>
        /// Static, so one lock is shared by all device instances when they change their live popup
        /// lists.
        /// </summary>
        private static readonly object _popupListLock = new object();

        /// <summary>
        /// Maps a model name, as reported by the device and stored in NvrModel, to its channel
        /// count for GetPoints; a model missing from the table is priced separately in GetPoints,
        /// while the literal key "Unknown" counts as 64.
        /// </summary>
        [NonSerialized] [System.Xml.Serialization.XmlIgnore]
        private static Dictionary<string, int> _pointsByNvrModel = new Dictionary<string, int>
        {
            { "NVR-6204-H1", 4 },
            { "NVR-6204P4-H1", 4 },
            { "NVR-6208-H1", 8 },
            { "NVR-6208P8-H1", 8 },
            { "NVR-6232-H2/F", 32 },
            { "NVR-6304P4-H1", 4 },
            { "NVR-6304P4-H1-II", 4 },
            { "NVR-6308-H2", 8 },
            { "NVR-6308P8-H1", 8 },
            { "NVR-6308P8-H1-II", 8 },
            { "NVR-6316-H1", 16 },
            { "NVR-6316-H1-II", 16 },
            { "NVR-6316-H2-II", 16 },
            { "NVR-6316P16-H2", 16 },
            { "NVR-6332-H2", 32 },
            { "NVR-6332-H2/F", 32 },
            { "NVR-6332-H8", 32 },
            { "NVR-6332-H8/F", 32 },
            { "NVR-6332-H8/FR", 32 },
            { "NVR-6332-H8/R", 32 },
            { "NVR-6332P16-H4", 32 },
            { "NVR-6332P16-H4/F", 32 },
            { "NVR-6332P16-H4/F-II", 32 },
            { "NVR-6364-H8/R", 64 },
            { "NVR-6408-H1/F", 8 },
            { "NVR-6432-H2/F", 32 },
            { "NVR-6532-H8", 32 },
            { "NHDR-6004-H1", 4 },
            { "NHDR-6004-H1-II", 4 },
            { "NHDR-6008-H1", 8 },
            { "NHDR-6008-H1-II", 8 },
            { "NHDR-6016-H1", 16 },
            { "NHDR-6016-H1-II", 16 },
            { "NHDR-6116-H2", 16 },
            { "NHDR-6116-H2-II", 16 },
            { "NHDR-6932-H8/R", 32 },
            { "NVR-6332-H8/FR-II", 32 },
            { "NHDR-6004A-H1-II", 4 },
            { "NHDR-6008A-H1-II", 8 },
            { "NHDR-6016A-H1-II", 16 },
            { "NHDR-6116A-H2-II", 16 },
            { "NVR-6408-H1/F-II", 8 },
            { "NVR-6316A-H1-II", 16 },
            { "NVR-6316A-H2-II", 16 },
            { "NVR-6304P4A-H1-II", 4 },
            { "NVR-6308P8A-H1-II", 8 },
            { "NVR-6216-H1/LITE", 16 },
            { "NVR-6208P8-H1-II", 8 },
            { "NVR-6432-H2/F-II", 32 },
            { "NVR-6316P16A-H2-II", 16 },
            { "NVR-6364-H8/FR-II", 64 },
            { "NVR-6204P4-H1-II", 4 },
            { "NVR-6204-H1/LITE", 4 },
            { "NVR-6208-H1/LITE", 8 },
            { "NVR-6308P4A-H1-II", 8 },
            { "NVR-6332A-H2-II", 32 },
            { "NVR-64128-H16/FR", 128 },
            { "Unknown", 64 }
        };

        #endregion

        #region  Analytics

        /// <summary>
        /// Maps a device log type string to an event code string. Several analytics log types share
        /// one code, and any other string, including null, falls to the default. Example:
        /// "LOG_ALARM_VLOSS" gives "2022", and an unlisted type gives "7000".
        /// </summary>
        public static string ConvertToEventValue(string logType)
        {
            string result = "7000";

            switch (logType)
            {
                case "LOG_ALARM_MOTION":
                    result = "2004";
                    break;
                case "LOG_ALARM_SENSOR":
                    result = "2005";
                    break;
                case "LOG_ALARM_ALARMOUTPUT":
                    result = "2006";
                    break;
                case "LOG_ALARM_OCCLUSION":
                    result = "2024";
                    break;
                case "LOG_ALARM_VLOSS":
                    result = "2022";
                    break;
                case "LOG_TYPE_ALARM_OSC":
                    result = "2008";
                    break;
                case "LOG_TYPE_ALARM_AVD":
                    result = "2008";
                    break;
                case "LOG_TYPE_ALARM_PEA_TRIPWIRE":
                    result = "2008";
                    break;
                case "LOG_TYPE_ALARM_PEA_PERIMETER":
                    result = "2008";
                    break;
                case "LOG_ALARM_INTELLIGENT":
                    result = "2008";
                    break;
                case "LOG_ALARM_FACE_MATCH":
                    result = "2008";
                    break;

                default:
                    result = "7000";
                    break;
            }

            return result;
        }

        #endregion

        #region Device

        /// <summary>
        /// Works on a clone so the caller's address is not changed; a port of 0 is replaced by
        /// 6036. Types other than the two NVR types give null, and then no address or port is set.
        /// </summary>
        public static Nvr6kDev Create(AddressIP address, DeviceType dt)
        {
            Nvr6kDev res = null;
            AddressIP adrIp = address.Clone();
            if (adrIp.Port == 0)
                adrIp.Port = 6036;

            switch (dt)
            {
                case DeviceType.Nvr6kDevice:
                    res = new Nvr6kDev(DeviceType.Nvr6kDevice);
                    break;
                case DeviceType.Nvr6kV5Device:
                    res = new Nvr6kDev(DeviceType.Nvr6kV5Device);
                    break;
            }

            if (res != null)
            {
                res.Address = adrIp;
                // The data port mirrors the address port and also drives PortPlayback.
                res.PortData = adrIp.Port;
            }

            return res;
        }

        /// <summary>
        /// Casts to Nvr6kChn, so any other stream type throws InvalidCastException before anything
        /// is added.
        /// </summary>
        public override void ChannelAdd(ICameraStream chn)
        {
            var ch = (Nvr6kChn)chn;
            Cameras.Add(ch);
        }

        /// <summary>
        /// Disables the stream and stops its live view before closing it, so no frames reach it
        /// once it leaves Cameras; always returns true.
        /// </summary>
        public override bool ChannelRemove(ICameraStream chn)
        {
            var ch = (Nvr6kChn)chn;
            ch.Enabled = false;
            ch.StopLive();
            ch.CloseInit(null);

            Cameras.Remove(ch);
            return true;
        }

        public override string CloseInit(ICmd cmd)
        {
            return base.CloseInit(cmd);
        }

        #region Interfaces

        /// <summary>
        /// Compares by reference against the stream list, so the result is a stream index (even for
        /// main, odd for sub); returns -1 when the camera is not on this device.
        /// </summary>
        public int GetCameraIndex(ICamera cam)
        {
            for (int i = 0; i < Channels.Count; i++)
            {
                if (cam == Channels[i])
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Renames and saves the configuration only when the device returns a non-empty name that
        /// differs from the current one; otherwise nothing is written.
        /// </summary>
        public void GetDeviceNameFromConfiguration()
        {
            string name = Api.GetDeviceNameFromDevice();
            if (Name != name && !string.IsNullOrEmpty(name))
            {
                Name = name;
                Configuration.SaveDevices();
            }
        }

        /// <summary>
        /// Returns a table with a fixed set of 21 columns; when the client returns null or empty
        /// XML the table has the columns but no rows.
        /// </summary>
        public DataTable GetLogsFromDevice(string dateFrom, string dateTo, string language)
        {
            DataTable dt = new DataTable();

            string xmlStr = Api.GetLogsFromDevice(dateFrom, dateTo, language);
            dt.Columns.Add("ID");
            dt.Columns.Add("CONFIRM_ID");
            dt.Columns.Add("DEVICES_ID");
            dt.Columns.Add("CONFIRMUSERID");
            dt.Columns.Add("PRIORITY_ID");
            dt.Columns.Add("PRIORITYNAME");
            dt.Columns.Add("ADDED", System.Type.GetType("System.DateTime"));
            dt.Columns.Add("LOGIN");
            dt.Columns.Add("NOTE");
            dt.Columns.Add("CONFIRMNAME");
            dt.Columns.Add("CONFIRMEDBY");
            dt.Columns.Add("CONFIRMDATE");
            dt.Columns.Add("CONFIRMNOTE");
            dt.Columns.Add("DEVNAME");
            dt.Columns.Add("CHANNEL");
            dt.Columns.Add("IPADDRESS");
            dt.Columns.Add("CHANNELNAME");
            dt.Columns.Add("VIDEO");
            dt.Columns.Add("EVTYPE");
            dt.Columns.Add("IMAGEPATH");
            dt.Columns.Add("LOGTYPEID");

            if (!string.IsNullOrEmpty(xmlStr))
            {
                Nvr6kChn chn;
                var xDoc = XDocument.Parse(xmlStr);

                // Takes every "item" element at any depth, but only those that have a "time"
                // child, so entries without a timestamp are skipped.
                List<XElement> xElements =
                    xDoc.Descendants("item").Where(x => x.Element("time") != null).ToList();

                // Looks this device up in the global device registry by its address to get its id
                // and stream count for each row.
                var dev = BaseQuasarenRoot.Devices.GetDevice(this.Address.GetAddress().ToString());

                xElements.ForEach(x =>
                {
                    string logType = (string)x.Element("logType");
                    DateTime timeLog = (DateTime)x.Element("time");
                    string userName = (string)x.Element("userName");
                    string clientType = (string)x.Element("clientType");
                    string content = (string)x.Element("content");
                    string chlStr = (string)x.Element("chl");
                    string timeLogStr = (string)x.Element("time");
                    // The channel GUID comes from the "id" attribute of the "chl" element; a
                    // missing element or attribute, or a malformed GUID, throws and ends the whole
                    // parse.
                    Guid chlGuid = new Guid(x.Element("chl").Attribute("id").Value);
                    byte[] chlGuidByte = chlGuid.ToByteArray();
                    INvr6kChannel nvr6Chn = Api.GetChannel(chlGuid);
                    chn = GetMainStream(nvr6Chn);

                    // The channel number is the first four bytes of the GUID read as an Int32. It
                    // becomes -1 when it is zero or negative, or when it exceeds the registry
                    // device's stream count. Example: a value of 3 on a device with 16 streams
                    // stays 3, and 20 becomes -1.
                    int channel = BitConverter.ToInt32(chlGuidByte, 0);
                    int chnIndex = channel <= 0 ? -1 : channel;
                    chnIndex = chnIndex > dev.ChannelsCount ? -1 : chnIndex;
                    int devId = dev.QuasarenId;
                    string evType = ConvertToEventValue(logType);

                    // Values fill the columns by position: the raw log type lands in CONFIRMNOTE,
                    // the device name in DEVNAME, the channel text in CHANNELNAME, and the
                    // converted code in LOGTYPEID.
                    dt.Rows.Add("0",
                        "1",
                        devId,
                        "1",
                        "0",
                        "",
                        timeLog,
                        userName,
                        content,
                        "",
                        "",
                        "",
                        logType,
                        Name,
                        chnIndex.ToString(),
                        Address.GetAddress().ToString(),
                        chlStr,
                        "",
                        "",
                        "-none-",
                        evType);
                });

                return dt;
            }

            return dt;
        }

        /// <summary>
        /// Points depend on the stored model. An empty model or any exception gives 4, and a model
        /// missing from the table gives 192. A known model's channel count is doubled in Monitoring
        /// mode, kept in Design mode and tripled in Server mode; any other mode gives 4. Example: a
        /// 16-channel model in Server mode gives 48.
        /// </summary>
        public override int GetPoints()
        {
            const int zeroRegistrationPoints = 4;
            const int unrecognizedModelPoints = 192;
            try
            {
                string nvrModel = NvrModel;
                if (!string.IsNullOrEmpty(nvrModel))
                {
                    if (_pointsByNvrModel.TryGetValue(nvrModel, out int points))
                    {
                        switch (Root.ModeRun)
                        {
                            case ApplicationMode.Monitoring: return points * 2;
                            case ApplicationMode.Design: return points;
                            case ApplicationMode.Server: return points * 3;
                            default:
                                return zeroRegistrationPoints;
                        }
                    }
                    else
                    {
                        return unrecognizedModelPoints;
                    }
                }
            }
            catch (Exception ex)
            {
                Root.LogSystemObject.AddLogException(ex.ToString());
            }

            return zeroRegistrationPoints;
        }

        /// <summary>
        /// Each name from the device is written to both streams of a pair, index 2i and 2i+1, so it
        /// relies on the pair layout built in OnConnected. Configuration is saved whenever at least
        /// one name came back, even if none changed. If the device returns more names than there
        /// are pairs, the out-of-range index throws and the exception is logged without saving.
        /// </summary>
        public void GetStreamNamesFromConfiguration()
        {
            bool IsStreamNamesChanged = false;
            try
            {
                List<string> chnDeviceNames = Api.GetStreamNamesFromDevice(Login);
                for (int i = 0, j = 0; i < chnDeviceNames.Count; i++, j += 2)
                {
                    Channels[j].Name = chnDeviceNames[i];
                    Channels[j + 1].Name = chnDeviceNames[i];
                    IsStreamNamesChanged = true;
                }

                if (IsStreamNamesChanged)
                    Configuration.SaveDevices();
            }
            catch (Exception ex)
            {
                Root.LogSystemObject.AddLogException(ex.ToString());
            }
        }

        /// <summary>
        /// Nothing to initialise here; the client is set up in OpenInit and the session in
        /// DoConnect.
        /// </summary>
        public override ReturnCode InitDevice()
        {
            return ReturnCode.OK;
        }

        /// <summary>
        /// Creates a fresh client and subscribes the handlers. It must run before DoConnect, since
        /// every later step uses Api. IO states are cleared before the alarm handler is attached,
        /// so no stale input or output state remains when alarms start to arrive.
        /// </summary>
        public override string OpenInit(ICmd cmd)
        {
            _logger = QuasarenLogger.Instance.Video;
            Api = Factory.CreateClient(QuasarenLogger.Instance.Video);

            Api.ReceiveLiveData += Api_ReceiveLiveData;
            Api.ReceivePlaybackData += Api_ReceivePlaybackData;
            ResetIOs();

            Api.AlarmStatusChanged += Api_AlarmStatusChanged;
            Api.ConnectionLost += Api_ConnectionLost;
            Api.DeviceLoginLocked += Api_DeviceLoginLocked;
            Api.FaceDetected += Api_FaceDetected;

            return base.OpenInit(cmd);
        }

        /// <summary>
        /// The local output state changes only when the device confirms the command, so the
        /// displayed state does not move ahead of the hardware.
        /// </summary>
        public override void SetOutput(int ch, bool state)
        {
            if (Api.SetAlarmOut(ch, state))
                base.SetOutput(ch, state);
        }

        /// <summary>
        /// Does nothing while disconnected. The stream is taken from ChannelList by the given
        /// index, and the face image is fetched by the alarm time and picture id. A null result
        /// shows an access-denied message; otherwise the popup opens in the keep-open list because
        /// isFromLog is true.
        /// </summary>
        public void ShowModalWindowsFromLog(int chanell, string time, string idPicture)
        {
            if (IsConnected)
            {
                var alarmTime = DateTime.Parse(time);
                var timeLog = DateTime.Parse(time);
                var id = idPicture;

                var chn = ChannelList[chanell] as Nvr6kChn;
                var faceData = Api.GetFaceImageFromLog(chn?.ApiStream?.Channel, alarmTime, id);
                if (faceData == null)
                    NMessageBox.ShowF(StaticTexts.text_AccessDenied);
                else
                    ShowModalWindows(faceData.Image, faceData.Id, chn.Name, timeLog, true);
            }
        }

        #endregion

        /// <summary>
        /// Clears IO states, then logs in. The base result is always replaced: by OK, FailConnect
        /// or DeviceDoesNotMatchExpectedType from the login and MAC check, or by Error when
        /// something throws.
        /// </summary>
        protected override ReturnCode DoConnect()
        {
            ResetIOs();

            ReturnCode ret = base.DoConnect();

            try
            {
                // Connection succeeds only when the device logs in and its MAC passes the
                // CalsavexMACs check. A device whose MAC fails the check returns
                // DeviceDoesNotMatchExpectedType.
                ConnectionState state = Api.Connect(Address.GetAddress(), PortData, Login, Password);

                if (state == ConnectionState.Connected)
                {
                    PhysicalAddress phyAddr = Api.GetMAC();
                    if (Quasaren.Vss.Devices.CalsavexMACs.IsCalsavexMAC(phyAddr))
                    {
                        ret = ReturnCode.OK;
                    }
                    else
                        ret = ReturnCode.DeviceDoesNotMatchExpectedType;
                }
                else
                {
                    ret = ReturnCode.FailConnect;
                }

                // A login waiting for confirmation still returns FailConnect, but the state is set
                // to ChangesPending so the pending confirmation can be shown.
                if (state == ConnectionState.WaitingConfirmation)
                    State = DeviceIPState.ChangesPending;
            }
            catch (Exception ex)
            {
                ret = ReturnCode.Error;
                _logger.Error($"DoConnect: {ex}");
            }

            // Any result other than OK closes the client session, so a failed or rejected login
            // does not stay open.
            if (ret != ReturnCode.OK)
                Api.Disconnect();

            return ret;
        }

        /// <summary>
        /// Runs the base disconnect first, then closes the client session.
        /// </summary>
        protected override ReturnCode DoDisconnect()
        {
            ReturnCode ret = base.DoDisconnect();

            Api.Disconnect();

            return ret;
        }

        /// <summary>
        /// Sets every output and input to off, using the current counts.
        /// </summary>
        private void ResetIOs()
        {
            for (int i = 0; i < OutputsCount; i++)
                UpdateOutputState(i, false);

            for (int i = 0; i < InputsCount; i++)
                UpdateInputState(i, false);
        }

        protected override void OnAuthorizationFailed(DeviceIPEventArgs e)
        {
            base.OnAuthorizationFailed(e);
        }

        /// <summary>
        /// Runs after a successful connect. It takes the model as the device name, records the
        /// model, brings Cameras to two streams per API channel, links each pair to its API streams
        /// and refreshes the IO lists.
        /// </summary>
        protected override void OnConnected(DeviceEventArgs e)
        {
            base.OnConnected(e);

            // Only replaces a name that is still one of the default type names, so a name the user
            // has set is kept.
            if (Name == DeviceTypeSupported.Dictionary[DeviceType.Nvr6kDevice] ||  Name == DeviceTypeSupported.Dictionary[DeviceType.Nvr6kV5Device])
                if (!string.IsNullOrWhiteSpace(Api.DeviceModel))
                    Name = Api.DeviceModel;

            // The model is recorded once, on the first connect that reports one; later model
            // changes are not picked up while NvrModel is non-empty.
            if (NvrModel == "" && !string.IsNullOrWhiteSpace(Api.DeviceModel))
            {
                NvrModel = Api.DeviceModel;
                Configuration.SaveDevicesRequest();
            }

            bool isConfigurationChanged = false;
            int chnCount = Api.Channels.Count;
            var newlyCreatedCameras = new List<Nvr6kChn>();
            // With no API channels the method stops here, so Cameras, DictChannels and the IO
            // lists keep their previous contents.
            if (chnCount < 1)
                return;

            // Expects exactly two streams per API channel. Example: 4 API channels and 6 cameras
            // means growth, creating streams 6 and 7 and re-indexing 0 to 5; 4 API channels and 10
            // cameras means the last two streams are removed.
            if (2 * Api.Channels.Count != Cameras.Count)
            {
                if ((2 * Api.Channels.Count) > Cameras.Count)
                {
                    // i walks stream indexes in steps of two while k walks API channels one by
                    // one; existing streams get their Index reset to their position.
                    for (int i = 0, k = 0; i < chnCount * 2; i += 2, k++)
                    {
                        var nvrChn = Api.Channels[k];

                        if (i >= Cameras.Count)
                        {
                            // A new stream takes its PTZ flag and name from its API channel; the
                            // sub stream below is given the same name.
                            var chCreated = new Nvr6kChn(this, i) { EnabledPtz = nvrChn.IsPtz, Name = nvrChn.Name };
                            ChannelAdd(chCreated);
                            newlyCreatedCameras.Add(chCreated);
                        }
                        else
                        {
                            (Cameras[i] as Nvr6kChn).Index = i;
                        }

                        if ((i + 1) >= Cameras.Count)
                        {
                            var chCreated = new Nvr6kChn(this, i + 1) { EnabledPtz = nvrChn.IsPtz, Name = nvrChn.Name };
                            ChannelAdd(chCreated);
                            newlyCreatedCameras.Add(chCreated);
                        }
                        else
                        {
                            (Cameras[i + 1] as Nvr6kChn).Index = i + 1;
                        }

                        isConfigurationChanged = true;
                    }
                }
                else
                {
                    // Removes from the end until the count matches, so the surviving pairs keep
                    // their positions and settings.
                    while ((2 * chnCount) < Cameras.Count)
                    {
                        Nvr6kChn chDestroying = (Nvr6kChn)Cameras.Last();
                        ChannelRemove(chDestroying);
                        isConfigurationChanged = true;
                    }
                }

                // After any change in count, the stream mode is reapplied as main plus sub for the
                // whole device.
                Device.ConfigureStreamMode(this, Common.Enums.Devices.DeviceStreamMode.MainAndSub);
            }

            // ConfigStamp changes only when streams were added or removed, not on a plain
            // reconnect.
            if (isConfigurationChanged)
                ConfigStamp = DateTime.Now;

            // The map is rebuilt from the current Api.Channels on every connect so live frames
            // reach the right pair.
            DictChannels.Clear();

            int apiChannelIndex = 0;

            // Pairing by i and i+1 relies on Cameras.Count being exactly twice the API channel
            // count, which the block above ensures.
            for (int i = 0; i < Cameras.Count; i += 2)
            {
                var chn = (Nvr6kChn)Cameras[i];
                var chnSub = (Nvr6kChn)Cameras[i + 1];
                var apiChannel = Api.Channels[apiChannelIndex];

                chn.ApiStream = apiChannel.MainStream;
                chnSub.ApiStream = apiChannel.SubStream;
                
                // Only the main stream is stored; sub-stream frames reach the pair through that
                // entry's StreamDivision in Api_ReceiveLiveData.
                DictChannels[apiChannel] = chn;

                // PTZ and fisheye flags are set only on streams created in this call, so settings
                // on existing streams are not overwritten; a fisheye channel always enables PTZ.
                if (newlyCreatedCameras.Contains(chn))
                {
                    chn.EnabledPtz = apiChannel.IsPtz;
                    if (apiChannel.IsFisheye)
                    {
                        chn.EnabledPtz = true;
                        chn.IsFisheyeConfigurationEnabled = true;
                    }
                }

                if (newlyCreatedCameras.Contains(chnSub))
                {
                    chnSub.EnabledPtz = apiChannel.IsPtz;
                    if (apiChannel.IsFisheye)
                    {
                        chnSub.EnabledPtz = true;
                        chnSub.IsFisheyeConfigurationEnabled = true;
                    }
                }

                apiChannelIndex++;
            }

            UpdateOutputs(Api.Outputs);
            UpdateInputs(Api.Sensors);
        }

        /// <summary>
        /// After the base handling, the client session is closed so the next connect starts from a
        /// new login.
        /// </summary>
        protected override void OnConnectionLost(DeviceIPEventArgs e)
        {
            base.OnConnectionLost(e);
            Api.Disconnect();
        }

        #region Interfaces IDevPorts handlers

        /// <summary>
        /// When the device reports a different output count, the list is cleared and rebuilt;
        /// otherwise only names are updated. Example: DIO has 4 outputs and the device reports 2,
        /// so the list is cleared, two outputs are added and ConfigStamp changes. A null argument
        /// leaves everything unchanged.
        /// </summary>
        private void UpdateOutputs(InOutInfo outputs)
        {
            int i = 0;
            if (outputs != null)
            {
                bool clear = outputs.Count != DIO.Outputs.Count;
                if (clear)
                    DIO.Outputs.Clear();

                foreach (Alarm_InAndOut_Info alarmInfo in outputs.Items)
                {
                    if (i >= DIO.Outputs.Count)
                    {
                        DIO.Outputs.Add(new DO(this, i) { Name = alarmInfo.szName });
                    }

                    DIO.Outputs[i].Name = alarmInfo.szName;

                    i++;
                }

                if (clear)
                    ConfigStamp = DateTime.Now;
            }
        }

        /// <summary>
        /// Same rule as UpdateOutputs, applied to the alarm inputs: a count change clears and
        /// rebuilds the list and updates ConfigStamp, while an equal count only renames.
        /// </summary>
        private void UpdateInputs(InOutInfo sensors)
        {
            int i = 0;
            if (sensors != null)
            {
                bool clear = sensors.Count != DIO.Inputs.Count;
                if (clear)
                    DIO.Inputs.Clear();

                foreach (Alarm_InAndOut_Info alarmInfo in sensors.Items)
                {
                    if (i >= DIO.Inputs.Count)
                    {
                        DIO.Inputs.Add(new DI(this, i) { Name = alarmInfo.szName });
                    }

                    DIO.Inputs[i].Name = alarmInfo.szName;

                    i++;
                }

                if (clear)
                    ConfigStamp = DateTime.Now;
            }
        }

        #endregion

        #region Analytics

        /// <summary>
        /// An active alarm marks the analytics event as started and an inactive one as finished,
        /// always on the main stream of the pair; any exception is logged and not rethrown.
        /// </summary>
        private void AnalyticEventTrigger(bool isAlarm, AnalysisType type, Nvr6kChn chn)
        {
            try
            {
                var det = isAlarm ?  SimpleDetectionEventType.EventStarted :  SimpleDetectionEventType.EventFinished;
                var eventDetection = new SimpleAnalysisDetection(type, det);
                AnalysisPacketStatic.SetAnalyticsState(chn.StreamMain, eventDetection);
            }
            catch (Exception ex)
            {
                Root.LogSystemObject.AddLogException(ex.ToString());
            }
        }

        /// <summary>
        /// When the popup time window is 0 the handler returns before logging, so no face log entry
        /// is written either. A face is logged only when FaceId is non-zero and similarity is above
        /// 15 (15 itself is not enough), but the popup opens for every event that passes the first
        /// check.
        /// </summary>
        private void Api_FaceDetected(object sender, AlarmFaceEventArgs e)
        {
            // if popups are disabled, do not show popups
            if (AlvoLorElements.ActivePopupMessageTimeWindowCount == 0)
                return;

            var chn = GetMainStream(e.Channel);
            var videoAnalysisEventId = e.Id;
            var faceDetected = e.FaceId != 0
                            && e.Similar > 15;

            if (faceDetected)
            {
                string text = $"[{e.CurrentFaceId.ToString()}]{StaticTexts.text_FaceDetection}";
                Root.LogCamera(LogType.VideoAnalysis, Priority.Normal, Confirm.IsNotConfirmed, chn, text);
            }


            ShowModalWindows(e.Image, e.FaceId, chn?.Name, e.Timestamp, false, e);
        }

        /// <summary>
        /// Blocks further logins for the number of seconds the device reports.
        /// </summary>
        private void Api_DeviceLoginLocked(object sender, LoginLockedEventArgs e)
        {
            BlockLogin(e.RemainSeconds);
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// Events with a channel are handled per stream pair and ignored when the channel matches
        /// no stream; events without one are device-wide, such as inputs, outputs and disk alarms.
        /// </summary>
        private void Api_AlarmStatusChanged(object sender, AlarmEventArgs e)
        {
            if (e.Channel != null)
            {
                Nvr6kChn chn = GetMainStream(e.Channel);

                if (chn != null)
                {
                    switch (e.AlarmType)
                    {
                        case AlarmTypes.OSC:
                        case AlarmTypes.Alarm_Occlusion:
                        case AlarmTypes.Alarm_Rate_Exception:
                        case AlarmTypes.Alarm_Blur:
                        case AlarmTypes.Alarm_Contrast_Change:
                        case AlarmTypes.PEA_TRIPWIRE:
                        case AlarmTypes.PEA_PERIMETER:
                        case AlarmTypes.AVD:
                        case AlarmTypes.Alarm_PeopleError:
                        case AlarmTypes.Alarm_IntrusionError:
                        case AlarmTypes.Alarm_SceneError:
                        case AlarmTypes.Alarm_HeatMapError:
                        case AlarmTypes.Alarm_TakingError:
                        case AlarmTypes.Alarm_ObjectLeftError:
                        case AlarmTypes.Alarm_ObjectsTransferError:
                            // Converts the alarm type to an analytics type; several alarm types
                            // share one analytics type, e.g. blur and contrast change both give
                            // VideoAnalytics.
                            AnalysisType eEventType = AnalysisType.Undefined;
                            switch (e.AlarmType)
                            {
                                case AlarmTypes.Alarm_Occlusion: eEventType = AnalysisType.BlindZone; break;
                                case AlarmTypes.OSC: eEventType = AnalysisType.ObjectMonitoring; break;
                                case AlarmTypes.AVD: eEventType = AnalysisType.Tampering_Cameras; break;
                                case AlarmTypes.Alarm_Blur: eEventType = AnalysisType.VideoAnalytics; break;
                                case AlarmTypes.Alarm_Contrast_Change: eEventType = AnalysisType.VideoAnalytics; break;
                                case AlarmTypes.Alarm_Rate_Exception: eEventType = AnalysisType.FaceDetection_Full; break;
                                case AlarmTypes.Alarm_TakingError: eEventType = AnalysisType.Enter; break;
                                case AlarmTypes.Alarm_IntrusionError: eEventType = AnalysisType.Enter_Cameras; break;
                                case AlarmTypes.Alarm_ObjectsTransferError: eEventType = AnalysisType.People; break;
                                case AlarmTypes.Alarm_ObjectLeftError: eEventType = AnalysisType.ObjectMonitoring_Permanent; break;
                                case AlarmTypes.Alarm_PeopleError: eEventType = AnalysisType.People_Cameras; break;
                                case AlarmTypes.PEA_PERIMETER: eEventType = AnalysisType.LineCrossing; break;
                                case AlarmTypes.Alarm_SceneError: eEventType = AnalysisType.LineCrossing_Cameras; break;
                                case AlarmTypes.Alarm_HeatMapError: eEventType = AnalysisType.HeatMap; break;
                                case AlarmTypes.PEA_TRIPWIRE: eEventType = AnalysisType.Tripline; break;
                                default: break;
                            }

                            AnalyticEventTrigger(e.IsEnabled, eEventType, chn);
                            break;
                        // e.Id is used as the input index, and the alarm also sets the sensor flag
                        // on the main stream and on its division stream when it has one.
                        case AlarmTypes.Alarm_IO_Out_Start:
                        case AlarmTypes.Sensor:
                            UpdateInputState(e.Id, e.IsEnabled);

                            if (chn != null)
                            {
                                chn.IsSensorAlarm = e.IsEnabled;

                                if (chn.HasDivisionStream)
                                    chn.StreamDivision.IsSensorAlarm = e.IsEnabled;
                            }
                            break;
                        // e.Id is used as the output index.
                        case AlarmTypes.AlarmOut:
                        case AlarmTypes.AlarmOutFront:
                            UpdateOutputState(e.Id, e.IsEnabled);
                            break;
                        case AlarmTypes.Motion:
                            if (chn != null)
                            {
                                chn.IsMotionAlarm = e.IsEnabled;

                                if (chn.HasDivisionStream)
                                    chn.StreamDivision.IsMotionAlarm = e.IsEnabled;
                            }
                            break;
                        // These alarm types, and any type not listed, are only logged as
                        // unsupported.
                        case AlarmTypes.VLOSS:
                        case AlarmTypes.Alarm_Motion_Cover:
                        case AlarmTypes.Alarm_Psd_Status:
                        case AlarmTypes.Alarm_Error:
                        case AlarmTypes.Alarm_FallDownDetectError:
                        default:
                            _logger.Warning($"Unsupported alarm: {e.AlarmType}");
                            break;
                    }
                }
            }
            else
            {
                // Without a channel, disk alarms are logged as HDD events and disk-state notices
                // are ignored; any other type is dropped silently.
                switch (e.AlarmType)
                {
                    case AlarmTypes.Sensor:
                        UpdateInputState(e.Id, e.IsEnabled);
                        break;
                    case AlarmTypes.AlarmOut:
                        UpdateOutputState(e.Id, e.IsEnabled);
                        break;
                    case AlarmTypes.DISK_IO_ERROR:
                        TriggerEvent(DiskErrorTypes.DiskIOError, e.IsEnabled, StaticTexts.text_DiskIOError);
                        break;
                    case AlarmTypes.DISK_FULL:
                        TriggerEvent(DiskErrorTypes.DiskFull, e.IsEnabled, StaticTexts.text_DiskFull);
                        break;
                    case AlarmTypes.RAID_SUBHEALTH:
                        TriggerEvent(DiskErrorTypes.RaidSubhealth, e.IsEnabled, StaticTexts.text_RaidSubhealth);
                        break;
                    case AlarmTypes.RAID_UNAVAILABLE:
                        TriggerEvent(DiskErrorTypes.RaidUnavailable, e.IsEnabled, StaticTexts.text_RaidUnavailable);
                        break;
                    case AlarmTypes.NO_DISK:
                        TriggerEvent(DiskErrorTypes.NoDisk, e.IsEnabled, StaticTexts.text_NoDisk);
                        break;
                    case AlarmTypes.HDD_PULL_OUT:
                        TriggerEvent(DiskErrorTypes.HddPullOut, e.IsEnabled, StaticTexts.text_HddPullOut);
                        break;
                    case AlarmTypes.RAID_HOT_ERROR:
                        TriggerEvent(DiskErrorTypes.RaidHotError, e.IsEnabled, StaticTexts.text_RaidHotError);
                        break;
                    case AlarmTypes.RAID_EXEPTION:
                        TriggerEvent(DiskErrorTypes.RaidException, e.IsEnabled, StaticTexts.text_RaidException);
                        break;
                    case AlarmTypes.Alarm_Disk_Is_Hibernating:
                    case AlarmTypes.Alarm_Disk_Space_Not_Enough:
                    case AlarmTypes.Alarm_Invalid_Disk:
                        break;
                }
            }
        }

        /// <summary>
        /// Updates the HDD flag, raises the HDD error only when the alarm turns on, and writes a
        /// high-priority device log with the disk error subtype and ON or OFF state. The flag
        /// follows the most recent disk alarm of any type, so DiskFull ON followed by NoDisk OFF
        /// leaves HddStatus at Ok.
        /// </summary>
        private void TriggerEvent(DiskErrorTypes type, bool isEnabled, string description)
        {
            _isHddError = isEnabled;

            if (isEnabled)
                TriggerHddError();

            // @3 вызываем лог события
            Root.LogSystemObject.AddDeviceLog(new Quasaren.Common.Structs.DeviceLog()
            {
                LogType = LogType.DeviceHDD,
                Priority = Priority.High,
                DevType = DevTypes.NvrIp,
                Confirm = Confirm.IsNotConfirmed,
                CurrentLogin = null,
                Parent = this,
                QuasarenObj = null,
                Note = description,
                ImagePath = "",
                EventSubtype = (int)type,
                EventSate = isEnabled ? EventState.ON : EventState.OFF
            });
        }

        /// <summary>
        /// Frames for channels not in DictChannels are dropped, e.g. before OnConnected has run. An
        /// event with an audio frame sends its media frame to both the division stream and the main
        /// stream; otherwise the frame goes to the division stream when it is sub-stream data and
        /// to the main stream when it is not.
        /// </summary>
        private void Api_ReceiveLiveData(object sender, LiveDataEventArgs e)
        {
            if (DictChannels.TryGetValue(e.Channel, out var chn))
            {
                if (e.AudioFrame != null)
                {
                    chn.StreamDivision.AddFrame(e.MediaFrame);
                    chn.AddFrame(e.MediaFrame);
                }
                else
                {
                    if (e.IsSubstream)
                        chn.StreamDivision.AddFrame(e.MediaFrame);
                    else
                        chn.AddFrame(e.MediaFrame);
                }
            }
        }

        /// <summary>
        /// Playback data is subscribed but not handled here.
        /// </summary>
        private void Api_ReceivePlaybackData(object sender, PlaybackDataEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the thread pool so the client's event thread is not blocked by the state change
        /// or by closing forms; any exception there is swallowed.
        /// </summary>
        private void Api_ConnectionLost(object sender, EventArgs e)
        {
            Task.Run(() => {
                try
                {
                    State = DeviceIPState.ConnectionLost;
                    CloseAllPopupWindows();
                }
                catch { }
            });

        }

        #endregion

        /// <summary>
        /// Closes every popup in both lists but leaves the entries in place; null lists after
        /// deserialization are skipped.
        /// </summary>
        private void CloseAllPopupWindows()
        {
            if (_popupListKeepOpen != null)
            {
                _popupListKeepOpen.ForEach(c => c.CloseForm());
            }

            if (_popupList != null)
            {
                _popupList.ForEach(c => c.CloseForm());
            }
        }

        /// <summary>
        /// Cameras holds the main stream before the sub stream of each pair, so when both point to
        /// the same channel the main one is found first. The result is null when nothing matches,
        /// including before OnConnected sets ApiStream.
        /// </summary>
        private Nvr6kChn GetMainStream(INvr6kChannel chn)
        {
            return Cameras.Cast<Nvr6kChn>().FirstOrDefault(x => x.ApiStream?.Channel == chn);
        }

        /// <summary>
        /// async void, so callers do not wait and an exception here is not returned to them. The
        /// null checks restore popup lists that may be null after deserialization.
        /// </summary>
        private async void ShowModalWindows(byte[] photoAlarm, int faceIdDevice, string channelName,
            DateTime alarmTime,
            bool isFromLog = false, AlarmFaceEventArgs msgFace = null)
        {
            // копирование значений при запуске метода
            int countWindow = AlvoLorElements.ActivePopupMessageWindowCount;
            int windowsTime = AlvoLorElements.ActivePopupMessageTimeWindowCount;
            int idPhotoDev = faceIdDevice;

            if (_popupList == null)
            {
                _popupList = new List<PopupForm>();
            }

            if (_popupList == null)
            {
                _popupList = new List<PopupForm>();
            }

            if (_popupListKeepOpen == null)
            {
                _popupListKeepOpen = new List<PopupForm>();
            }

            // A LongRunning task gets its own thread, which Application.Run needs because it runs
            // a message loop that blocks until the popup closes; the await completes only then.
            Task t = new Task(() =>
            {
                // The stored face picture for the device-side id is fetched on the popup thread,
                // so the caller is not held up by the request.
                byte[] photoDevice = Api.GetFaceImage(idPhotoDev);

                PopupForm popup = new PopupForm(photoAlarm, photoDevice, msgFace, alarmTime, channelName,
                    AlvoLorElements.ActivePopupMessageTimeWindowCount);

                if (!isFromLog)
                {
                    // For live popups, once the count reaches the configured window count and the
                    // time window is non-zero, the first popup not marked keep-open is closed and
                    // removed. Example: with a limit of 3 and three open, the oldest unpinned one
                    // closes before the new one is added.
                    lock (_popupListLock)
                    {
                        if (_popupList.Count >= AlvoLorElements.ActivePopupMessageWindowCount &&
                            AlvoLorElements.ActivePopupMessageTimeWindowCount != 0)
                        {
                            if (_popupList.Where(x => x.keepOpenValue == false).FirstOrDefault() != null)
                            {
                                bool s = _popupList.Where(x => x.keepOpenValue == false).FirstOrDefault().CloseForm();
                                _popupList.Remove(_popupList.Where(x => x.keepOpenValue == false).FirstOrDefault());
                            }
                        }

                        _popupList.Add(popup);
                    }
                    Application.Run(popup.PopUp());
                }
                else
                {
                    // Entries for which IsActive() returns true are dropped from the keep-open
                    // list before the new popup is added and shown.
                    _popupListKeepOpen.RemoveAll(item => item.IsActive());
                    _popupListKeepOpen.Add(popup);
                    Application.Run(popup.PopUp());
                }
            }, TaskCreationOptions.LongRunning);
            t.Start();
            await t;
        }

        #endregion
    }
}
