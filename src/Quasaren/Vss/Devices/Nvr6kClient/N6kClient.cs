/*
 * Runs one client session with a network video recorder over a single TCP connection. Connect
 * opens the socket, reads the device's first packet, starts a background worker, logs in, then
 * queries alarm outputs, sensors, channels and disks to build the channel objects. Each question
 * gets a command ID whose completion source waits in a shared map until the worker, the only
 * reader of the stream, parses a response carrying that ID. The worker also reassembles fragments,
 * decrypts frames, raises alarm and media events, sends heartbeats and reports a lost connection,
 * while work that itself asks questions runs on the thread pool.
 */
using Seldelor.Utilities.Date;
using Seldelor.Utilities.Logger;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Events;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;
using Quasaren.Vss.Devices.Nvr6kClient.Models.NetworkConfiguration;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Quasaren.Vss.Devices.Nvr6kClient.Request;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient
{
    /// <summary>
    /// Implements both client interfaces on one instance, and every N6kChannel built in OnConnected
    /// holds a reference back to it. One instance serves one device connection at a time, because
    /// OpenDataStream refuses to open while a connection is still up.
    /// </summary>
    internal class N6kClient : INvr6kClientCore, INvr6kClient
    {
        /// <summary>
        /// Cap, 1 MiB, on the first receive buffer for a payload; larger payloads grow from here by
        /// doubling up to their declared length, so a head alone never makes the client allocate
        /// more than this before the bytes arrive.
        /// </summary>
        public const int MAXDATASIZE = 1048576;
        /// <summary>
        /// Payloads declared longer than this are rejected with InvalidDataException before any
        /// buffer is created, in both the fragmented and the whole-packet paths.
        /// </summary>
        private const long ArrayMaxLength = 0x7FFFFFC7; // the largest byte array (Array.MaxLength of newer .NET)
        public DateTime ChoiceFrameTime;
        /// <summary>
        /// Counter behind GetNextCmdId, advanced with Interlocked. Connect resets it to 1, so the
        /// first command ID of a session is 3.
        /// </summary>
        public long cmdID;
        public int frame_video_codec;
        public ushort frame_video_height;
        public ushort frame_video_width;
        public ECMS_NET_LOGIN_INFO info;
        /// <summary>
        /// Local endpoint of the socket as the raw bytes of a sockaddr_in turned into a string by
        /// firstData; only the encrypted login request receives it.
        /// </summary>
        public string ipadress;
        internal Guid ActiveChanell;
        private ILogger _logger;
        private ECMS_LOGIN_SUCCESS_INFO _loginInfo;
        /// <summary>
        /// The running record-info refresh; non-null means one is in progress and
        /// AsyncUpdateRecordInfo starts no other. The task clears it itself when it ends.
        /// </summary>
        private Task actionAsyncUpdateRecordInfo;
        private Dictionary<Guid, MessageAlarm> AlarmOutAfterInitializeDictionary;
        private XDocument doc_x;
        /// <summary>
        /// Handle returned by Encrypt_Init in firstData; passed with every live and playback frame
        /// to DataDecryptVideoData.
        /// </summary>
        private int m_handle;
        private Dictionary<Guid, MessageAlarm> MotionAlarmAfterInitializeDictionary;
        private InOutInfo outputs;
        /// <summary>
        /// Latest record-state message per node, created lazily by the worker; a newer message for
        /// the same node replaces the older one.
        /// </summary>
        private Dictionary<GUID, MessageRecordStateInfo> RecordStateInfo;
        private Dictionary<Guid, MessageAlarm> SensorAfterInitializeDictionary;
        private InOutInfo sensors;
        private object syncConnection;
        /// <summary>
        /// Limits how many questions wait for responses at once to
        /// Configuration.MaxParallelQueries; a caller that cannot enter within its timeout gets
        /// null back.
        /// </summary>
        private SemaphoreSlim _syncQuestion;
        private TcpConnection _tcpConnection;
        /// <summary>
        /// The worker thread; null when no worker runs. The worker sets it back to null itself when
        /// its loop ends, so a later StartWorkerThread can create a new one.
        /// </summary>
        private Thread threadData;
        /// <summary>
        /// Loop flag of the worker: cleared by StopWorkerThread and by SetConnectionLost, set to
        /// true only when the worker starts running.
        /// </summary>
        private bool work;
        /// <summary>
        /// True from a successful socket open until the initial alarms are flushed; while true,
        /// ProcessMessageAlarm queues incoming alarms instead of raising them.
        /// </summary>
        private bool _connecting;
        private ClientConfig _config;

        public event EventHandler<AlarmFaceEventArgs> FaceDetected;
        public event EventHandler<AlarmEventArgs> AlarmStatusChanged;
        public event EventHandler<ChannelStatusEventArgs> ChannelStatusChanged;
        public event EventHandler<LiveDataEventArgs> ReceiveLiveData;
        public event EventHandler<PlaybackDataEventArgs> ReceivePlaybackData;
        public event EventHandler<LoginLockedEventArgs> DeviceLoginLocked;
        public event EventHandler ConnectionLost;
        public event EventHandler Connected;

        public N6kClient(ILogger logger)
            : this(logger, new ClientConfig())
        { }

        public MessageResponse date_search = new MessageResponse();
        /// <summary>
        /// Protocol version written into the command header that Reqestready builds.
        /// </summary>
        public short ECMS_NET_PROTOCOL_VER = 4;
        /// <summary>
        /// Set from the device's first packet in firstData; it picks the encrypting request
        /// constructors and the decrypting path for responses and frames throughout the class.
        /// </summary>
        public bool encrypion = false;
        public MessageResponse event_search = new MessageResponse();
        public bool GetRecFile = true;
        /// <summary>
        /// Device details from the login's basic configuration plus a 128-slot channel table filled
        /// by Get_QueryDevList; OnConnected builds channels from its first uDevChnCount slots.
        /// </summary>
        public DEVICEINFO_N9K m_DeviceDetailInfo = default(DEVICEINFO_N9K);
        public MessageResponse MesageAlarmAfterInitialize = new MessageResponse();
        public int number_chanell_Playback = 4;
        public ECMS_NET_LOGIN_INFO pinfo = default(ECMS_NET_LOGIN_INFO);
        public List<int> Playback_parameter = new List<int>();
        public sockaddr_in sockAddr_In = default(sockaddr_in);

        /// <summary>
        /// Data port; PortPlayback is two above it.
        /// </summary>
        private int _port = 6036;
        /// <summary>
        /// MinValue means no lock has been reported; BlockLogin moves it into the future.
        /// </summary>
        private DateTime _loginBlockedUntil = DateTime.MinValue;
        private string _nvrModel = "";
        /// <summary>
        /// Alarm output node ID to its position in Outputs.Items, rebuilt by the Outputs setter;
        /// that position becomes AlarmEventArgs.Id and is the index SetAlarmOut takes.
        /// </summary>
        private Dictionary<Guid, int> alarmDict = new Dictionary<Guid, int>();
        /// <summary>
        /// Channel GUID to channel object; the worker routes live frames and alarms through it, and
        /// the disk and recording updates look channels up in it. Connect and OnConnected replace
        /// it, ReleaseConnection empties it.
        /// </summary>
        private Dictionary<Guid, N6kChannel> channelsDict = new Dictionary<Guid, N6kChannel>();
        private DataEncrypt encrypt = new DataEncrypt();
        /// <summary>
        /// Parser of the first packet the device sends after the socket opens; its device info
        /// supplies the encryption flag, the native info for Encrypt_Init and possibly the MAC.
        /// </summary>
        private ReciveFirstRecive m_bRecvDevHead = new ReciveFirstRecive();
        private string nameChannelFaceDetected = "";
        /// <summary>
        /// One random task GUID per channel GUID, created in OnConnected and read by
        /// GetPlaybackTask.
        /// </summary>
        private Dictionary<Guid, Guid> PlaybackTask = new Dictionary<Guid, Guid>();
        /// <summary>
        /// Sensor node ID to its position in Sensors.Items, rebuilt by the Sensors setter; that
        /// position becomes the Id of sensor alarms.
        /// </summary>
        private Dictionary<Guid, int> sensorsDict = new Dictionary<Guid, int>();
        private object syncMessage = new object();
        private object syncNet = new object();
        /// <summary>
        /// Number of channels counted by Get_QueryDevList; OnConnected builds nothing and raises no
        /// Connected event when it is zero.
        /// </summary>
        private ushort uDevChnCount = 0;
        /// <summary>
        /// Alarms that arrive while connecting, flushed by InvokeInitialAlarms; the list also
        /// serves as the lock that orders queuing against flushing.
        /// </summary>
        private List<MessageAlarm> _alarmsToInvoke = new List<MessageAlarm>();

        /// <summary>
        /// Command ID to the completion source of the question waiting for it. SendQuestionAsync
        /// adds and removes entries, the worker removes and completes them when the matching
        /// response arrives.
        /// </summary>
        private readonly ConcurrentDictionary<int, TaskCompletionSource<MessageResponse>> _pendingResponses =
    new ConcurrentDictionary<int, TaskCompletionSource<MessageResponse>>();

        /// <summary>
        /// Playback streams keyed by task GUID; the worker matches each playback frame's
        /// ExtendTask.taskguid here, and frames with no entry are dropped.
        /// </summary>
        public ConcurrentDictionary<Guid, INvr6kPlaybackStream> PlaybackTasks { get; private set; } = new ConcurrentDictionary<Guid, INvr6kPlaybackStream>();

        public List<INvr6kChannel> Channels { get; } = new List<INvr6kChannel>();

        #region Programming logic parameters
        public ClientConfig Configuration
        {
            get => _config;
            private set => _config = value;
        }
        public bool IsWaitingForRecordsInfo { get; private set; }
        public string DeviceModel => m_DeviceDetailInfo.productModel;
        public ECMS_LOGIN_SUCCESS_INFO LoginInfo
        {
            get => _loginInfo;
            private set => _loginInfo = value;
        }
        public string User { get; private set; }
        public string Password { get; private set; }
        public string Address { get; private set; }

        /// <summary>
        /// Same test as IsLoginLocked.
        /// </summary>
        public bool IsDeviceBlocked => DateTime.Now < _loginBlockedUntil;

        public int SecondsToUnlockDevice
        {
            get
            {
                try
                {
                    // Not clamped: once the lock time has passed the difference is negative and is
                    // returned as it is.
                    return (int)(_loginBlockedUntil - DateTime.Now).TotalSeconds;
                }
                catch
                {
                }
                return 0;
            }
        }
        public int PeriodSecondsToRecInfoUpdate { get; set; }
        public bool IsAuthorized { get; private set; }

        /// <summary>
        /// False before the first Connect, when no TcpConnection exists yet.
        /// </summary>
        public bool IsConnected => _tcpConnection?.IsConnected ?? false;

        public Action AsyncGetUpdateRecordInfo { get; }

        public string FirmwareVersion
        {
            get
            {
                return m_DeviceDetailInfo.softwareVersion;
            }
        }
        public bool IsVODsupported
        {
            get
            {
                return true;
            }
        }

        public DateTime lastDateSuccesedConnection { get; set; }
        public bool lastTryConnectStateRaport { get; set; }
        public string NvrModel
        {
            get => _nvrModel;
            set => _nvrModel = value;
        }

        public DateTime LoginLockedTime => _loginBlockedUntil;
        public bool IsLoginLocked => LoginLockedTime > DateTime.Now;

        public InOutInfo Outputs
        {
            get => outputs;
            set
            {
                outputs = value;
                // Positions follow the order of Items: for Items A, B, C the map is A→0, B→1, C→2,
                // and a repeated GUID keeps its last position. Setting null leaves the map empty,
                // so no output alarm gets an Id.
                int i = 0;
                alarmDict = new Dictionary<Guid, int>();
                if(outputs!=null)
                foreach (Alarm_InAndOut_Info alarmInfo in outputs.Items)
                {
                    alarmDict[alarmInfo.guid] = i;
                    i++;
                }
            }
        }
        public InOutInfo Sensors
        {
            get => sensors;
            set
            {
                sensors = value;
                // Built like the output map: each sensor GUID maps to its position in Items, and
                // null leaves the map empty.
                int i = 0;
                sensorsDict = new Dictionary<Guid, int>();
                if (sensors != null)
                foreach (Alarm_InAndOut_Info sensorInfo in sensors.Items)
                {
                    sensorsDict[sensorInfo.guid] = i;
                    i++;
                }
            }
        }

        public int PortData { get => _port; set => _port = value; }
        /// <summary>
        /// For example the default data port 6036 gives 6038.
        /// </summary>
        public int PortPlayback => PortData + 2;
        public object SyncMessage
        {
            get
            {
                // The lock objects here are created on first use when their field is null.
                if (syncMessage == null) syncMessage = new object();
                return syncMessage;
            }
        }
        public bool IsEncrypted { get => encrypion; }
        public DataEncrypt Encryption { get => getEncrypt(); }
        internal ILogger Logger { get => _logger; }
        internal object SyncConnection { get { if (syncConnection == null) syncConnection = new object(); return syncConnection; } }
        internal object SyncNet { get { if (syncNet == null) syncNet = new object(); return syncNet; } }

        private Action AllRecodingsRangeUpdated { get; set; }
        #endregion

        #region Common public methods
        /// <summary>
        /// Throws NullReferenceException when no output list has been set, for example before a
        /// successful Connect.
        /// </summary>
        public int GetOutputsCount() => outputs.Count;

        /// <summary>
        /// Connects and logs in synchronously, returning Connected, AuthorizationFail, DeviceLocked
        /// or Disconnected. Address must be a literal IP address, since OpenDataStream only parses
        /// one. Any result other than Connected releases the socket, the worker and the channels;
        /// on success OnConnected builds the channel objects and raises Connected.
        /// </summary>
        public virtual ConnectionState Connect(string ipAddress, int port, string user, string password)
        {
            ConnectionState result = ConnectionState.Disconnected;

            // Stored before opening because OpenDataStream and the login and query requests read
            // these properties.
            _port = port;
            User = user;
            Password = password;
            Address = ipAddress;

            try
            {
                // Fails when the address is not an IP literal, when the socket cannot connect, or
                // when a connection is already open; each case leads to ReleaseConnection below,
                // which also closes an already open connection.
                if (OpenDataStream())
                {
                    // Resets the command counter so this session's IDs start again at 3; see
                    // GetNextCmdId.
                    cmdID = 0x00000001;
                    // From here alarms read by the worker are queued, so none is raised before the
                    // channel objects exist.
                    _connecting = true;
                    _alarmsToInvoke.Clear();
                    channelsDict = new Dictionary<Guid, N6kChannel>();
                    Channels.Clear();
                    try
                    {
                        // LoginCmd reads the first packet, starts the worker and logs in; the
                        // queries below depend on that worker to deliver their answers.
                        result = LoginCmd();
                        if (result == ConnectionState.Connected)
                        {
                            PhysicalAddress device_mac = GetMAC();
                            // Alarm outputs and sensors come first, then the device list fills the
                            // channel table that the two PTZ queries mark afterwards.
                            Get_QueryNodeList();
                            Get_QueryDevList();
                            Get_QueryNodeListChls();
                            Get_QueryNodeListChls_FishEye();
                        }
                    }
                    catch (Exception loginException)
                    {
                        result = ConnectionState.Disconnected;
                        _logger?.Error($"DoConnect: {loginException}");
                    }
                }
                // On success OnConnected builds the channels, raises Connected, flushes queued
                // alarms and starts a background record-info refresh.
                if (result != ConnectionState.Connected)
                    ReleaseConnection();
                else
                    OnConnected();
            }
            finally
            {
                // Cleared in every case, also when OnConnected returned early without flushing;
                // alarms queued then stay in the list until the next Connect clears it.
                _connecting = false;
            }
            return result;
        }

        /// <summary>
        /// Closes the socket, stops and joins the worker and drops the channel objects;
        /// ConnectionLost is not raised.
        /// </summary>
        public void Disconnect()
        {
            ReleaseConnection();
        }

        public DataEncrypt getEncrypt()
        {
            return encrypt;
        }

        /// <summary>
        /// Returns the device log XML between the given dates, or an empty string when no config
        /// response comes back. The language goes out in the hex form Utils.getHexLanguage gives;
        /// encrypted replies go through DataEncryptParseRecvData and GetDataXML_FromString to get
        /// the XML.
        /// </summary>
        public string GetLogsFromDevice(string dateFrom, string dateTo, string language)
        {
            string hexLang = Utils.getHexLanguage(language);

            string downloadedLogsXml = "";

            RequestQueryLogFromDevice request;
            if (encrypion)
                request = new RequestQueryLogFromDevice(encrypt, dateFrom, dateTo, hexLang);
            else
                request = new RequestQueryLogFromDevice(dateFrom, dateTo, hexLang);

            MessageApiConfig response = SendQuestion(request) as MessageApiConfig;
            if (response != null)
            {
                if (encrypion == true)
                {
                    byte[] getData = response.GetData();
                    string getXml = encrypt.DataEncryptParseRecvData(getData, response.MessageSize);
                    downloadedLogsXml = Utils.GetDataXML_FromString(getXml);
                }
                else
                {
                    downloadedLogsXml = response.XML_data;
                }
            }

            return downloadedLogsXml;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a channel GUID that OnConnected did not map.
        /// </summary>
        public Guid GetPlaybackTask(Guid ChanellGuid)
        {
            Guid playbackGUID = PlaybackTask[ChanellGuid];

            return playbackGUID;
        }

        /// <summary>
        /// Blocks the calling thread for one second when a worker exists; the worker itself keeps
        /// running meanwhile.
        /// </summary>
        public void PauseWorkerThread()
        {
            if (threadData != null)
            {
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Returns null for an unknown GUID.
        /// </summary>
        public INvr6kChannel GetChannel(Guid id)
        {
            N6kChannel channel;
            channelsDict.TryGetValue(id, out channel);
            return channel;
        }

        /// <summary>
        /// Fetches a logged face snapshot in five questions: the user's personal-info group IDs,
        /// the channel's snap list at the given time in those groups, the snap whose image ID
        /// equals idPicture, the groups' person list for the name, and the snap image itself as
        /// base64. Returns null when not connected or when the snap list, the image reply or its
        /// content is absent; parsing errors are not caught and reach the caller.
        /// </summary>
        public FaceData GetFaceImageFromLog(INvr6kChannel channel, DateTime time, string idPicture)
        {
            if (IsConnected)
            {
                DateTime date = time;
                string idPictureFromDev = idPicture;

                // Finds the channel's GUID by reference; a channel not held in channelsDict yields
                // Guid.Empty.
                Guid idChannel = channelsDict.FirstOrDefault(x => (object)x.Value == (object)channel).Key;

                RequestPersonalInfoGroup rpig = new RequestPersonalInfoGroup();

                MessageApiConfig personalInfoGroupsResponse = SendQuestion(
                    new RequestPersonalInfoGroup(encrypion ? getEncrypt() : null)
                    {
                        User = User
                    }) as MessageApiConfig;
                string personalInfoGroupsXMLPreEncyption = "";
                if (personalInfoGroupsResponse != null)
                {
                    if (encrypion == true)
                    {
                        byte[] getData = personalInfoGroupsResponse.GetData();
                        string getXml = encrypt.DataEncryptParseRecvData(getData, personalInfoGroupsResponse.MessageSize);
                        personalInfoGroupsXMLPreEncyption = Utils.GetDataXML_FromString(getXml);
                    }
                    else
                    {
                        personalInfoGroupsXMLPreEncyption = personalInfoGroupsResponse.XML_data;
                    }
                }

                doc_x = XDocument.Parse(personalInfoGroupsXMLPreEncyption);
                // Every groupId under an item counts; a non-numeric one makes Convert.ToInt32
                // throw.
                var personalInfoGroupsIdsAll = from query in doc_x.Descendants("item").Descendants("groupId")
                                               select query;
                List<int> idsOfPersonalInfoGroups = new List<int>();
                foreach (XElement personalInfoGroupsIdElement in personalInfoGroupsIdsAll)
                {
                    idsOfPersonalInfoGroups.Add(Convert.ToInt32(personalInfoGroupsIdElement.Value));
                }

                RequestSnapFaceImgList rsfil = new RequestSnapFaceImgList();
                MessageApiConfig listFaceSnapResponse = SendQuestion(
                new RequestSnapFaceImgList(encrypion ? getEncrypt() : null, date, idChannel, idsOfPersonalInfoGroups)
                {
                    User = User
                }) as MessageApiConfig;

                if (listFaceSnapResponse != null)
                {
                    string XML;
                    if (encrypion == true)
                    {
                        byte[] getData = listFaceSnapResponse.GetData();
                        string getXml = encrypt.DataEncryptParseRecvData(getData, listFaceSnapResponse.MessageSize);
                        XML = Utils.GetDataXML_FromString(getXml);
                    }
                    else
                    {
                        XML = listFaceSnapResponse.XML_data;
                    }
                    XDocument snapDoc = XDocument.Parse(XML);

                    // Items lacking faceImg, img or the id attribute throw NullReferenceException
                    // when this query is enumerated.
                    IEnumerable<XElement> finalElements = from query in snapDoc.Descendants("item")
                                                          where query.Element("faceImg").Element("img").Attribute("id").Value == idPictureFromDev
                                                          select query;

                    // chanelGuid holds the img id attribute and linkedPersonGuid the chl id
                    // attribute; these, with frameTime, are what RequestChSnapFaceImage asks for
                    // below.
                    string chanelGuid = (string)finalElements.Descendants("faceImg").Descendants("img").Attributes("id").FirstOrDefault();
                    string linkedPersonGuid = (string)finalElements.Descendants("faceImg").Descendants("chl").Attributes("id").FirstOrDefault();
                    string pictureTime = (string)finalElements.Descendants("faceImg").Descendants("frameTime").FirstOrDefault();
                    // The faceFeature text is matched against the person item ids below and
                    // becomes FaceData.Id.
                    string linkedPerson = (string)(finalElements.Descendants("faceFeature")).FirstOrDefault();

                    RequestQueryFacePersonalInfoList rqfpil = new RequestQueryFacePersonalInfoList();
                    MessageApiConfig personInfoResponse = SendQuestion(
                    new RequestQueryFacePersonalInfoList(encrypion ? getEncrypt() : null, idsOfPersonalInfoGroups)
                    {
                        User = User
                    }) as MessageApiConfig;

                    string XML2 = "";
                    if (personInfoResponse != null)
                    {
                        if (encrypion == true)
                        {
                            byte[] getData = personInfoResponse.GetData();
                            string getXml = encrypt.DataEncryptParseRecvData(getData, personInfoResponse.MessageSize);
                            XML2 = Utils.GetDataXML_FromString(getXml);
                        }
                        else
                        {
                            XML2 = personInfoResponse.XML_data;
                        }
                    }
                    snapDoc = XDocument.Parse(XML2);
                    IEnumerable<XElement> personInfo = from query in snapDoc.Descendants("item") select query;

                    // Stays a single space when no person item has a matching id.
                    string GuidPerson = " ";

                    foreach (XElement item in personInfo)
                    {
                        if (item.HasAttributes == true)
                        {
                            if (item.Attribute("id").Value == linkedPerson)
                            {
                                GuidPerson = item.Element("name").Value;
                            }

                        }

                    }

                    NET_ALARM_STATE_INFO_EX netAlarmStateInfoEx = new NET_ALARM_STATE_INFO_EX();
                    Guid guidChanell;
                    Guid.TryParse(linkedPersonGuid, out guidChanell);
                    netAlarmStateInfoEx.alarmStateFaceMatch.dwLibFaceID = Convert.ToUInt32(linkedPerson);
                    netAlarmStateInfoEx.alarmStateFaceMatch.ChannelID = guidChanell;
                    netAlarmStateInfoEx.alarmStateFaceMatch.dwSimilar = Convert.ToUInt32((string)finalElements.Descendants("similarity").FirstOrDefault());
                    netAlarmStateInfoEx.alarmStateFaceMatch.dwRealFaceID = Convert.ToUInt32(chanelGuid);
                    netAlarmStateInfoEx.alarmStateFaceMatch.byName = GuidPerson;

                    MessageApiConfig Videodownload = SendQuestion(
                    new RequestChSnapFaceImage(
                    encrypion ? getEncrypt() : null,
                    chanelGuid,
                    linkedPersonGuid,
                    pictureTime)
                    {
                        User = User
                    }) as MessageApiConfig;

                    if (Videodownload != null)
                    {
                        if (encrypion == true)
                        {
                            byte[] getData = Videodownload.GetData();
                            string getXml = encrypt.DataEncryptParseRecvData(getData, Videodownload.MessageSize);
                            XML = Utils.GetDataXML_FromString(getXml);
                        }
                        else
                        {
                            XML = Videodownload.XML_data;
                        }
                        snapDoc = XDocument.Parse(XML);
                        // The first content element carries the image as base64; without one the
                        // method falls through to return null.
                        string base64ImageRepresentation = (from inventory in snapDoc.Descendants("content") select (string)inventory).FirstOrDefault();
                        if (base64ImageRepresentation != null)
                        {
                            return new FaceData { Image = Convert.FromBase64String(base64ImageRepresentation), Id = Convert.ToInt32(linkedPerson) };
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Does nothing while a worker thread exists; the background flag keeps the thread from
        /// holding the process open.
        /// </summary>
        public void StartWorkerThread()
        {
            if (threadData == null)
            {
                threadData = new Thread(WorkThread);
                threadData.IsBackground = true;
                threadData.Name = "Nvr6k Worker";
                threadData.Start();
            }
        }

        public void StopWorkerThread()
        {
            work = false;
            // Join waits for the worker's current pass to finish, which can be inside a read
            // bounded by the network timeout.
            threadData?.Join();
            threadData = null;
        }

        /// <summary>
        /// Assigns each channel the SMART status and ID of the disk its storage group uses, in
        /// three rounds of questions: the storage device list, one detail query per device for
        /// smartStatus, and the storage group list. No response at any step ends the method early,
        /// leaving channels unchanged or only partly updated.
        /// </summary>
        public void UpdateDiscInfoFromDevice()
        {
            List<string> idStorageDevices = new List<string>();
            string statusDev = "";

            RequestStorageDevInfo rsei = new RequestStorageDevInfo();
            if (encrypion == true)
                rsei = new RequestStorageDevInfo(encrypt);
            else
                rsei = new RequestStorageDevInfo();

            MessageResponse req = SendQuestion(rsei);
            MessageApiConfig resp = req as MessageApiConfig;
            if (resp == null) return;
            string XML = "";
            byte[] getData = resp.GetData();
            if (encrypion == true)
            {
                string getXml = encrypt.DataEncryptParseRecvData(getData, resp.MessageSize);
                XML = Utils.GetDataXML_FromString(getXml);
            }
            else
            {
                XML = resp.XML_data;
            }

            if (string.IsNullOrEmpty(XML)) return;
            doc_x = XDocument.Parse(XML);

            var items_ = from query in doc_x.Descendants("item") select query;

            string idStorageDeviceGroup = " ";
            foreach (XElement inventory in items_)
            {
                if (inventory.HasAttributes == true)
                {
                    // Items whose last attribute is logicDiskId are skipped; the id attributes of
                    // the others are the devices queried for details.
                    if (inventory.LastAttribute.Name != "logicDiskId")
                    {
                        idStorageDeviceGroup = inventory.Attribute("id").Value;
                        idStorageDevices.Add(idStorageDeviceGroup);
                    }
                }
            }

            RequestStorageDevInfoDetails rsdid = new RequestStorageDevInfoDetails();
            Dictionary<string, string> deviceSmartStatus = new Dictionary<string, string>();

            foreach (string idStorageDevice in idStorageDevices)
            {
                if (encrypion == true)
                    rsdid = new RequestStorageDevInfoDetails(encrypt, idStorageDevice);
                else
                    rsdid = new RequestStorageDevInfoDetails();

                req = SendQuestion(rsdid);
                resp = req as MessageApiConfig;
                if (resp == null) return;
                XML = "";
                getData = resp.GetData();

                if (encrypion == true)
                {
                    string getXml = encrypt.DataEncryptParseRecvData(getData, resp.MessageSize);
                    XML = Utils.GetDataXML_FromString(getXml);
                }
                else
                {
                    XML = resp.XML_data;
                }

                doc_x = XDocument.Parse(XML);
                IEnumerable<XElement> results = from query in doc_x.Descendants("content") select query;
                // First throws when a detail reply has no content element.
                XElement storageDevice = results.First();

                try
                {
                    if (storageDevice.HasElements == true)
                    {
                        // A content element without smartStatus throws here and the status becomes
                        // an empty string.
                        statusDev = storageDevice.Element("smartStatus").Value;
                    }
                    else
                    {
                        statusDev = "";
                    }
                }
                catch
                {
                    statusDev = "";
                }
                // Add throws on a device ID listed twice.
                deviceSmartStatus.Add(idStorageDevice, statusDev);
            }

            // Without storage devices there is no disk to map channels to.
            if (idStorageDevices.Count == 0) return;

            RequestStorageGroupList rsgl = new RequestStorageGroupList();
            if (encrypion == true)
                rsgl = new RequestStorageGroupList(encrypt, idStorageDevices[0]);
            else
                rsgl = new RequestStorageGroupList();

            req = SendQuestion(rsgl);
            resp = req as MessageApiConfig;
            if (resp == null) return;
            XML = "";
            getData = resp.GetData();
            if (encrypion == true)
            {
                string getXml = encrypt.DataEncryptParseRecvData(getData, resp.MessageSize);
                XML = Utils.GetDataXML_FromString(getXml);
            }
            else
            {
                XML = resp.XML_data;
            }

            doc_x = XDocument.Parse(XML);
            var items = doc_x.Descendants("item");
            // Only groups whose last attribute is default or normal, or that have child elements,
            // are used.
            IEnumerable<XElement> messages = from p in items
                                             where p.LastAttribute.Value == "default" || p.LastAttribute.Value == "normal" || p.HasElements == true
                                             select p;

            foreach (XElement item in messages)
            {
                IEnumerable<XElement> results = item.Descendants("chls");
                string idStorageDevice;
                try
                {
                    // A group's disk is its first disks/item; with none, or on error, the ID is 0,
                    // which matches no device, so its channels get a null status.
                    if (item.Descendants("disks").Descendants("item").Any() == true)
                        idStorageDevice = item.Descendants("disks").Descendants("item").First().Attribute("id").Value;
                    else
                        idStorageDevice = "0";
                }
                catch
                {
                    idStorageDevice = "0";
                }
                List<XElement> chanels = results.Descendants("item").ToList();
                string status = "";
                foreach (XElement inventory in chanels)
                {
                    string ch_id = inventory.Attribute("id").Value;
                    N6kChannel ch;
                    // Guid.Parse throws on a malformed id; channels not in channelsDict are
                    // skipped.
                    if (!channelsDict.TryGetValue(Guid.Parse(ch_id), out ch)) continue;
                    try
                    {
                        // On a miss TryGetValue sets status to null, not to the value from the
                        // previous channel.
                        deviceSmartStatus.TryGetValue(idStorageDevice, out status);
                    }
                    catch
                    {
                        status = "bad";
                    }
                    ch.SmartStatus = status;
                    ch.DiskID = idStorageDevice;
                }

            }
        }

        /// <summary>
        /// Asks for the recording status and sets IsRecording on each known channel: true only when
        /// its recStatus is on, false for any other value or none.
        /// </summary>
        public void UpdateStatusRecordFromDev()
        {
            MessageApiConfig resp = new MessageApiConfig();
            resp = SendQuestion(
    new RequestQueryRecStatus(encrypion ? getEncrypt() : null)
    {
        User = User
    }) as MessageApiConfig;
            if (resp == null) return;

            if (resp != null)
            {
                string XML = "";
                if (encrypion == true)
                {
                    byte[] getData = resp.GetData();
                    string getXml = getEncrypt().DataEncryptParseRecvData(getData, resp.MessageSize);
                    XML = Utils.GetDataXML_FromString(getXml);
                }
                else
                {
                    XML = resp.XML_data;
                }
                XDocument xdoc = XDocument.Parse(XML);

                List<string> listId = new List<string>();

                XElement[] elements1 = xdoc.Descendants().Where(el => el.Name.LocalName == "item").ToArray();

                var allRecordInfo = from el in xdoc.Descendants("item")
                                    select el;

                foreach (XElement chanelRecordState in allRecordInfo)
                {
                    var chanelRecordStateItem = chanelRecordState.Descendants();
                    if (chanelRecordStateItem.Count() > 0)
                    {
                        // The channel GUID is the first attribute of the item's first descendant,
                        // expected in braced form; a value that does not parse gives Guid.Empty,
                        // which matches no channel.
                        var chanelGuid = chanelRecordStateItem.First().FirstAttribute.Value.ToString();
                        var recordStateItem = chanelRecordStateItem.Where(x => x.Name.LocalName == "recStatus").FirstOrDefault()?.Value;
                        var streamTypeElements = chanelRecordStateItem.Where(x => x.Name.LocalName == "streamType").FirstOrDefault()?.Value;
                        Guid guidChanell;
                        Guid.TryParseExact(chanelGuid, "B", out guidChanell);
                        N6kChannel chanel;
                        if (channelsDict.TryGetValue(guidChanell, out chanel))
                        {
                            chanel.IsRecording = (recordStateItem == "on") ? true : false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Single reader of the socket after the first packet. Each pass checks the receive
        /// timeout, sends the heartbeat, may start a record-info refresh and, if bytes are waiting,
        /// reads one head and its payload. Complete messages are parsed and dispatched by type, and
        /// any message with a positive command ID completes the matching pending question.
        /// Exceptions in a pass are traced and followed by a 100 ms pause, so the loop ends only
        /// when work is cleared.
        /// </summary>
        public void WorkThread()
        {
            work = true;
            DateTime lastHeartBeat = DateTime.Now;
            List<int> playbackTasks = new List<int>();
            List<List<int>> chanellTasks = new List<List<int>>();

            DateTime lastReceiveData = DateTime.Now;

            DateTime lastAsyncGetUpdateRecordInfo = DateTime.Now;
            DateTime lastPlaybackKeepAlive = DateTime.Now;
            byte[] responseData = null;
            byte[] response = null;
            // Reassembly state for fragmented packets: the fragment group ID, bytes received so
            // far, declared total and the buffer being filled. It lives across passes because each
            // fragment arrives under its own head.
            bool packetComplete = false;
            int recvOffset = 0;
            uint dataId = 0;
            uint responseTotalLen = 0;
            DateTime lastLiveFrame = DateTime.Now;
            bool useDelay = true;
            while (work)
            {
                try
                {
                    useDelay = true;
                    // lastReceiveData moves only on a valid head, so with a network timeout of 10
                    // 000 ms the link counts as lost after 15 s without one; SetConnectionLost
                    // clears work and the loop stops after this pass.
                    if (DateTimeExtension.IsTimeout(lastReceiveData, Configuration.NetworkTimeout + 5 * 1000))
                    {
                        System.Diagnostics.Trace.WriteLine("Nvr6k:WorkThread: response timeout ");
                        SetConnectionLost();
                    }

                    // Heartbeat every 5 s; a failed write also reports the connection lost inside
                    // SendRequestByte.
                    if (DateTimeExtension.IsTimeout(lastHeartBeat, 5 * 1000))
                    {
                        lastHeartBeat = DateTime.Now;
                        HeartBeat();
                    }
                    if (DateTimeExtension.IsTimeout(lastPlaybackKeepAlive, 200 * 1000))
                    {
                        lastPlaybackKeepAlive = DateTime.Now;
                    }

                    // A period of 0 or less turns the periodic refresh off; the refresh runs on
                    // the thread pool because it asks questions whose answers this thread must
                    // read.
                    if (PeriodSecondsToRecInfoUpdate > 0 && DateTimeExtension.IsTimeout(lastAsyncGetUpdateRecordInfo, PeriodSecondsToRecInfoUpdate * 1000))
                    {
                        lastAsyncGetUpdateRecordInfo = DateTime.Now;
                        AsyncUpdateRecordInfo();
                    }
                    // Reads only when bytes are already buffered, so an idle device does not block
                    // the pass; such passes end with a 1 ms sleep.
                    if (_tcpConnection.NetworkStream?.DataAvailable ?? false)
                    {
                        useDelay = false;
                        TVT_NET_DATA_HEAD head;
                        MessageResponse msg = null;
                        if (MessageResponse.ReadFromStream(_tcpConnection.NetworkStream, out head, Configuration.NetworkTimeout))
                        {
                            // Only heads whose debug text is 1111 carry data; other heads are
                            // skipped past below.
                            if (IsValidDataHead(head))
                            {
                                lastReceiveData = DateTime.Now;
                                switch (head.dataLen)
                                {
                                    // A zero length carries nothing.
                                    case 0:
                                        break;
                                    // An all-ones length marks one fragment of a larger packet: a
                                    // combined-data header follows, and its dwIndex 1 starts a new
                                    // group, dropping any unfinished one.
                                    case 0xFFFFFFFF:
                                        NET_COMBINED_DATA combined;
                                        MessageResponse.ReadFromStream(_tcpConnection.NetworkStream, out combined, Configuration.NetworkTimeout);
                                        if (combined.dwIndex == 1)
                                        {
                                            dataId = combined.dwDataID;
                                            recvOffset = 0;
                                            packetComplete = false;
                                            response = null;
                                            if (combined.dwTotalLen > ArrayMaxLength)
                                                throw new InvalidDataException(string.Format("Nvr6k: Data length out of range dwTotalLen={0}", combined.dwTotalLen));
                                            responseTotalLen = combined.dwTotalLen;
                                            // The first buffer is at most MAXDATASIZE; it grows as
                                            // fragments arrive.
                                            response = new byte[Math.Min(combined.dwTotalLen, (uint)MAXDATASIZE)];
                                        }
                                        // Fragments of another group are only traced.
                                        if (combined.dwDataID == dataId)
                                        {
                                            if (response != null)
                                            {
                                                if (responseTotalLen == combined.dwTotalLen)
                                                {
                                                    // A fragment that would run past the declared total
                                                    // throws, and the outer catch traces it.
                                                    if ((long)recvOffset + combined.dwLen > responseTotalLen)
                                                        throw new InvalidDataException(string.Format("Nvr6k: Data part out of range dwLen={0}, offset={1}, dwTotalLen={2}", combined.dwLen, recvOffset, responseTotalLen));
                                                    int needed = recvOffset + (int)combined.dwLen;
                                                    // Growth doubles but never past the total: with a
                                                    // total of 3 000 000, a first buffer of 1 048 576
                                                    // and 600 000-byte fragments, the second fragment
                                                    // needs 1 200 000 and the buffer becomes min(3 000
                                                    // 000, max(1 200 000, 2 097 152)) = 2 097 152.
                                                    if (needed > response.Length)
                                                        Array.Resize(ref response, (int)Math.Min(responseTotalLen, Math.Max(needed, (long)response.Length * 2)));
                                                    MessageResponse.ReadData(_tcpConnection.NetworkStream, response, recvOffset, (int)combined.dwLen, Configuration.NetworkTimeout);
                                                    recvOffset += (int)combined.dwLen;
                                                    // The group ends when the offset reaches the
                                                    // declared total; since growth is capped at that
                                                    // total, the buffer then holds exactly that many
                                                    // bytes.
                                                    if (recvOffset >= responseTotalLen)
                                                    {
                                                        responseData = response;
                                                        response = null;
                                                        packetComplete = true;
                                                        recvOffset = 0;
                                                    }
                                                }
                                                else
                                                    System.Diagnostics.Trace.WriteLine(string.Format("Nvr6k: Unexpected data length dwTotalLen={0}, current={1}", combined.dwTotalLen, responseTotalLen));
                                            }
                                            else
                                                System.Diagnostics.Trace.WriteLine(string.Format("Nvr6k: Missing first packet id={0}", combined.dwDataID));
                                        }
                                        else
                                        {
                                            System.Diagnostics.Trace.WriteLine(string.Format("Nvr6k: Unexpected packet ID={0}, wait for id={1}", combined.dwDataID, dataId));
                                        }
                                        break;
                                    default:
                                        // Any other length is a whole packet, read by ReadPayload
                                        // in one go.
                                        packetComplete = true;
                                        responseData = ReadPayload(head.dataLen);
                                        break;
                                }
                                if (packetComplete)
                                {
                                    packetComplete = false;
                                    // FromStream picks the message type from the assembled bytes;
                                    // null means the bytes were not recognised and nothing is
                                    // dispatched.
                                    MessageResponse msgr = MessageResponse.FromStream(responseData);
                                    if (msgr != null)
                                    {
                                        if (msgr is MessageRecordStateInfo msg_RecordState)
                                        {
                                            if (RecordStateInfo == null)
                                            {
                                                RecordStateInfo = new Dictionary<GUID, MessageRecordStateInfo>();
                                            }
                                            if (RecordStateInfo.ContainsKey(msg_RecordState.net_rec_state.nodeID))
                                            {
                                                RecordStateInfo.Remove(msg_RecordState.net_rec_state.nodeID);
                                                RecordStateInfo.Add(msg_RecordState.net_rec_state.nodeID, msg_RecordState);
                                            }
                                            else
                                            {
                                                RecordStateInfo.Add(msg_RecordState.net_rec_state.nodeID, msg_RecordState);
                                            }

                                        }
                                        // Alarms are queued or handed to the thread pool by
                                        // ProcessMessageAlarm, never raised on this thread.
                                        if (msgr is MessageAlarm msg_Alarm)
                                        {
                                            ProcessMessageAlarm(msg_Alarm);
                                        }
                                        if (msgr is MessageLiveStream messageLiveStream)
                                        {
                                            N6kChannel chanel;
                                            // Frames for channels not in channelsDict are dropped.
                                            if(channelsDict.TryGetValue(messageLiveStream.StreamHeaderInfo.nodeID, out chanel))
                                            {
                                                switch (messageLiveStream.StreamHeaderInfo.StreamType)
                                                {
                                                    case ECMS_STREAM_TYPE.LIVE_FIRST_STREAM:
                                                    case ECMS_STREAM_TYPE.LIVE_SECOND_STREAM:
                                                            // Only key frames of the two video streams are
                                                            // decrypted; other video frames pass on as received.
                                                            if (encrypion && messageLiveStream.StreamHeaderInfo.IsKeyFrame)
                                                            {
                                                                byte[] decData = encrypt.DataDecryptVideoData(messageLiveStream, m_handle);
                                                                messageLiveStream.FrameData = decData;
                                                            }
                                                        break;
                                                    case ECMS_STREAM_TYPE.LIVE_AUDIO_STREAM:
                                                        // Encrypted audio is decrypted on every frame, and
                                                        // the first 4 bytes of the result are dropped.
                                                        if (encrypion)
                                                        {
                                                            var decData = encrypt.DataDecryptVideoData(messageLiveStream, m_handle);
                                                            byte[] actualData = new byte[decData.Length - 4];
                                                            Array.Copy(decData, 4, actualData, 0, actualData.Length);
                                                            messageLiveStream.FrameData = actualData;
                                                        }
                                                        break;
                                                    default:
                                                        _logger.Debug("Not implemented Stream type "+messageLiveStream.StreamHeaderInfo.StreamType.ToString());
                                                        break;
                                                }
                                                // The event is raised only when a frame payload
                                                // exists.
                                                if(messageLiveStream.FrameData!=null)
                                                    OnReceiveLiveData(chanel, messageLiveStream);
                                            }
                                        }
                                        if (msgr is MessageEventSearch messageEventSearch)
                                        {
                                            // Kept in event_search for callers.
                                            event_search = msgr;

                                            var b1 = ActiveChanell.ToByteArray();
                                            var i1 = BitConverter.ToInt32(b1, 0);
                                            if (messageEventSearch.ListDatesO?.Count > 1)
                                            {
                                                var scroll = channelsDict;
                                                N6kChannel itemScroll;
                                                var uniqueEvent = messageEventSearch.ListDatesO[1];
                                                if(scroll.TryGetValue(uniqueEvent.nodeID.nodeID_GUID, out itemScroll))
                                                {
                                                    var scrollMainStrem = itemScroll?.MainStream;
                                                }
                                            }
                                        }
                                        // Playback frames are routed by the task GUID in their
                                        // extended info; frames of unknown tasks are dropped.
                                        if (msgr is MessageRecOpenStream)
                                        {
                                            MessageRecOpenStream item = msgr as MessageRecOpenStream;
                                            STREAM_HEADER_INFO header = (STREAM_HEADER_INFO)item.ustawienia_rec[0];
                                            var bytesFrame = header.nodeID.ToByteArray();
                                            var i_False = BitConverter.ToInt32(bytesFrame, 0);

                                            INvr6kPlaybackStream playbackTask = null;
                                            PlaybackTasks.TryGetValue(msgr.ExtendTask.taskguid,out playbackTask);
                                            if (playbackTask != null)
                                            {
                                                // With encryption on, a playback video key frame is
                                                // decrypted only when its extension info length
                                                // equals the size of FRAME_EXTENSION_INFO.
                                                if (item.StreamHeaderInfo.IsKeyFrame
                                                && item.FrameHeaderInfo.byFrameType == FRAME_TYPE.VIDEO
                                                && encrypion)
                                                {
                                                    //Only frames carrying the extension info are encrypted
                                                    if (item.FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO)))
                                                    {
                                                        var decryptedData = encrypt.DataDecryptVideoData(item, m_handle);
                                                        item.FrameData = decryptedData;
                                                    }
                                                }
                                                // Audio key frames lose their first 4 bytes in both
                                                // branches, decrypted or not; audio that is not a
                                                // key frame passes on unchanged.
                                                if (item.StreamHeaderInfo.IsKeyFrame
                                                && item.FrameHeaderInfo.byFrameType == FRAME_TYPE.AUDIO
                                                && encrypion)
                                                {
                                                    //Only frames carrying the extension info are encrypted
                                                    if (item.FrameHeaderInfo.byExtInfoLen == Marshal.SizeOf(typeof(FRAME_EXTENSION_INFO)))
                                                    {
                                                        var decryptedData = encrypt.DataDecryptVideoData(item, m_handle);
                                                        //Removed 4 bytes because there are junk bytes at start now
                                                        var decryptedDataTransform = new byte[decryptedData.Length - 4];
                                                        Array.Copy(decryptedData, 4, decryptedDataTransform, 0, decryptedDataTransform.Length);
                                                        item.FrameData = decryptedDataTransform;
                                                    }
                                                    else
                                                    {
                                                        var decryptedDataTransform = new byte[item.FrameData.Length - 4];
                                                        Array.Copy(item.FrameData, 4, decryptedDataTransform, 0, decryptedDataTransform.Length);
                                                        item.FrameData = decryptedDataTransform;
                                                    }
                                                }
                                                // OnReceivePlaybackData also hands the frame to the
                                                // playback stream.
                                                OnReceivePlaybackData(playbackTask, item);
                                            }
                                        }
                                        // Any message type, stream frames included, completes a
                                        // pending question when its command ID matches; IDs from
                                        // GetNextCmdId are never 0, so 0 marks an unsolicited
                                        // message.
                                        if (msgr != null && msgr.header.dwCmdID > 0)
                                        {
                                            
                                            TaskCompletionSource<MessageResponse> tcs;
                                            if (_pendingResponses.TryRemove(msgr.header.dwCmdID, out tcs))
                                            {
                                                // Completes the pending task
                                                tcs.TrySetResult(msgr);
                                            }
                                            else
                                            {
                                                // A response arriving after its question timed out
                                                // lands here, because SendQuestionAsync already
                                                // removed the entry.
                                                _logger?.Debug($"Response for unknown CmdID={msgr.header.dwCmdID}");
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A head containing hea is followed by 56 bytes of device data,
                                // which are read and discarded.
                                if (IsDeviceHead(head))
                                {
                                    byte[] Device_Data = new byte[56];
                                    int num_1 = _tcpConnection.NetworkStream.Read(Device_Data, 0, Device_Data.Length);
                                    head.debugHead = N6kClient.DEBUG_HEAD;
                                }
                                else
                                {
                                    // Anything else skips one more byte, so the next pass reads
                                    // its head from a later position in the stream.
                                    byte[] Device_Data = new byte[1];
                                    int num_1 = _tcpConnection.NetworkStream.Read(Device_Data, 0, Device_Data.Length);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine("Nvr6k:WorkThread: " + e.ToString());
                    Thread.Sleep(100);
                }
                // Sleeps only when nothing was read, so bursts of packets are drained without
                // delay.
                if(useDelay) Thread.Sleep(1);
            }
            // Lets StartWorkerThread create a new worker for the next connection.
            threadData = null;
        }

        public MessageResponse SendQuestion(Request.Request req)
        {
            // Uses the configured network timeout.
            return SendQuestion(req, Configuration.NetworkTimeout);
        }

        /// <summary>
        /// Sends a request and waits for the response with the same command ID. Returns null when
        /// no semaphore slot frees up within timeout, when not connected, when the write fails or
        /// when no response comes within timeout; the two waits are separate, so a call can take up
        /// to twice timeout. Only the worker thread delivers responses, so it must be running.
        /// </summary>
        public async Task<MessageResponse> SendQuestionAsync(Request.Request req, int timeout)
        {
            if (!await _syncQuestion.WaitAsync(timeout).ConfigureAwait(false))
            {
                return null;
            }
            int cmdId = 0;
            try
            {
                if (!IsConnected) return null;

                // The ID is taken and registered before the write, so a fast response cannot
                // arrive before its completion source exists.
                cmdId = GetNextCmdId();
                req.CmdID = cmdId;

                // RunContinuationsAsynchronously keeps the awaiting code from running inline on
                // the worker thread when the worker calls TrySetResult.
                var tcs = new TaskCompletionSource<MessageResponse>(TaskCreationOptions.RunContinuationsAsynchronously);
                if (!_pendingResponses.TryAdd(cmdId, tcs))
                {
                    // Critical error, unique ID
                    throw new InvalidOperationException($"CmdID already exists: {cmdId}");
                }

                // false keeps the ID just registered instead of drawing a new one.
                if (!SendRequest(req, false))
                {
                    _pendingResponses.TryRemove(cmdId, out _);
                    return null;
                }

                // Cancelling turns the wait into an OperationCanceledException, caught below and
                // returned as null.
                using (var cts = new CancellationTokenSource(timeout))
                using (cts.Token.Register(() => tcs.TrySetCanceled()))
                {
                    try
                    {
                        return await tcs.Task.ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        return null;
                    }
                }
            }
            finally
            {
                // Removes the entry in every case, so a late response finds nothing and is only
                // logged.
                if (cmdId != 0)
                {
                    _pendingResponses.TryRemove(cmdId, out _);
                }
                _syncQuestion.Release();
            }
        }

        public MessageResponse SendQuestion(Request.Request req, int timeout)
        {
            // Blocks the caller until the async call ends; called on the worker thread it would
            // wait out the whole timeout, because that thread is the one that reads the response.
            return SendQuestionAsync(req, timeout).GetAwaiter().GetResult();
        }
        /// <summary>
        /// Draws a fresh command ID by default; IsDelivered is set only after the bytes were
        /// written.
        /// </summary>
        public bool SendRequest(Request.Request request, bool nextCmdId = true)
        {
            if (nextCmdId) request.CmdID = GetNextCmdId();
            if (SendRequestByte(request.ToArray()))
            {
                request.IsDelivered = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first name element of the basic configuration, or an empty string when there
        /// is no response, no XML or no name.
        /// </summary>
        public string GetDeviceNameFromDevice()
        {
            RequestQueryBasicConf rqbc;
            if (encrypion == true)
                rqbc = new RequestQueryBasicConf(encrypt);
            else
                rqbc = new RequestQueryBasicConf();
            MessageResponse req = SendQuestion(rqbc);
            MessageApiConfig resp = req as MessageApiConfig;

            if (resp == null) return "";
            else
            {
                string XML = GetDataFromDevice(resp);
                if (XML == null || XML.Length == 0) return "";
                doc_x = XDocument.Parse(XML);
                try
                {
                    string deviceName = (string)doc_x.Descendants("name").FirstOrDefault();
                    if(!string.IsNullOrEmpty(deviceName)) return deviceName;
                    return "";
                    
                }
                catch
                {
                }
            }
            return "";
        }


        /// <summary>
        /// Returns the decoded base64 content of the snap with the given ID, or a 1-byte array when
        /// there is no response or no content element.
        /// </summary>
        public byte[] GetFaceImage(int id)
        {
            byte[] Videodownload = new byte[1];
            string XML = "";
            MessageApiConfig VideodownloadResp = new MessageApiConfig();
            VideodownloadResp = SendQuestion(new RequestSnapFromDevice(encrypion ? getEncrypt() : null, id)
            {
                User = User
            }) as MessageApiConfig;
            if (VideodownloadResp != null)
            {
                byte[] getData = VideodownloadResp.GetData();
                if (encrypion == true)
                {
                    string XMLCONV = Utils.QuasarenEncoding.GetString(getData, 0, getData.Length);
                    string getXml = encrypt.DataEncryptParseRecvData(getData, VideodownloadResp.MessageSize);
                    XML = Utils.GetDataXML_FromString(getXml);
                }
                else
                {
                    XML = VideodownloadResp.XML_data;
                }
                VideodownloadResp.XML_data = XML;

                doc_x = XDocument.Parse(XML);
                string b64EncodedData = (string)doc_x.Descendants("content").FirstOrDefault();

                if (b64EncodedData == null)
                {
                    return Videodownload;
                }

                byte[] bytes = Convert.FromBase64String(b64EncodedData);

                Videodownload = bytes;

                return Videodownload;
            }
            else return Videodownload;
        }

        /// <summary>
        /// Gets actual time of NVR device
        /// </summary>
        /// <returns>Time response if success, null if not</returns>
        private TimeResponse GetTimeResponse()
        {
            try
            {
                MessageApiConfig VideodownloadResp = new MessageApiConfig();
                if (encrypion == true) VideodownloadResp = SendQuestion(new RequestGetDevTime(encrypt) { User = User }) as MessageApiConfig;
                else VideodownloadResp = SendQuestion(new RequestGetDevTime(){ User = User }) as MessageApiConfig;
                if (VideodownloadResp != null)
                {
                    byte[] getData = VideodownloadResp.GetData();
                    string XMLCONV = Utils.QuasarenEncoding.GetString(getData, 0, getData.Length);
                    string decryptMsg = Encryption.DataEncryptParseRecvData(getData, VideodownloadResp.MessageSize);
                    string XML = Utils.GetDataXML_FromString(decryptMsg);

                    if (XML != null)
                    {
                        // Deserialises into TimeResponse; an exception from here or from the
                        // question is swallowed.
                        XmlSerializer serializer = new XmlSerializer(typeof(TimeResponse));
                        using (StringReader reader = new StringReader(XML))
                        {
                            return (TimeResponse)serializer.Deserialize(reader);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Gets actual network configuration of NVR device
        /// </summary>
        /// <returns>Configuration if success, null if not</returns>
        private NetworkConfigResponse GetNetConfigResponse()
        {
            // Same steps as GetTimeResponse with the network configuration request and
            // NetworkConfigResponse as target type.
            try
            {
                MessageApiConfig VideodownloadResp = new MessageApiConfig();
                if (encrypion == true) VideodownloadResp = SendQuestion(new RequestNetConfig(encrypt) { User = User }) as MessageApiConfig;
                else VideodownloadResp = SendQuestion(new RequestNetConfig() { User = User }) as MessageApiConfig;
                if (VideodownloadResp != null)
                {
                    byte[] getData = VideodownloadResp.GetData();
                    string XMLCONV = Utils.QuasarenEncoding.GetString(getData, 0, getData.Length);
                    string decryptMsg = Encryption.DataEncryptParseRecvData(getData, VideodownloadResp.MessageSize);
                    string XML = Utils.GetDataXML_FromString(decryptMsg);

                    if (XML != null)
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(NetworkConfigResponse));
                        using (StringReader reader = new StringReader(XML))
                        {
                            return (NetworkConfigResponse)serializer.Deserialize(reader);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Same steps with the port configuration request; null on no response or any exception.
        /// </summary>
        public NetPortConfigResponse GetNetPortConfigResponse()
        {
            try
            {
                MessageApiConfig VideodownloadResp = new MessageApiConfig();
                if (encrypion == true) VideodownloadResp = SendQuestion(new RequestNetPortConfig(encrypt) { User = User }) as MessageApiConfig;
                else VideodownloadResp = SendQuestion(new RequestNetPortConfig() { User = User }) as MessageApiConfig;
                if (VideodownloadResp != null)
                {
                    byte[] getData = VideodownloadResp.GetData();
                    string XMLCONV = Utils.QuasarenEncoding.GetString(getData, 0, getData.Length);
                    string decryptMsg = Encryption.DataEncryptParseRecvData(getData, VideodownloadResp.MessageSize);
                    string XML = Utils.GetDataXML_FromString(decryptMsg);

                    if (XML != null)
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(NetPortConfigResponse));
                        using (StringReader reader = new StringReader(XML))
                        {
                            return (NetPortConfigResponse)serializer.Deserialize(reader);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Returns DateTime.MinValue when the time cannot be read; the current time is computed
        /// from the synchronize info together with the device's format info.
        /// </summary>
        public DateTime GetTime()
        {
            try
            {
                var timeRes = GetTimeResponse();
                    if (timeRes != null)
                        return timeRes.Content.SynchronizeInfo.GetCurrentTime(timeRes.Content.FormatInfo);
              
            }
            catch (Exception)
            {
            }
            return DateTime.MinValue;
        }
        /// <summary>
        /// The whole time content, or null when it cannot be read.
        /// </summary>
        public Content GetTimeInformation()
        {
            try
            {
                var timeRes = GetTimeResponse();
                    if (timeRes != null)
                        return timeRes.Content;

            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Sets time and date of NVR device
        /// </summary>
        /// <param name="dateTime">Time to set</param>
        /// <returns>True if success / False if error</returns>
        public bool SetTime(DateTime dateTime)
        {
            try
            {
                // The current time settings are read first and passed to RequestSetTime with the
                // new time; without them nothing is sent.
                var timeRes = GetTimeResponse();
                if (timeRes == null) return false;

                var request = new RequestSetTime(encrypt, timeRes, dateTime);
                request.User = User;
                var response = SendQuestion(request);
                string strDes = "";
                byte[] getData = response.data;

                string getXml = encrypt.DataEncryptParseRecvData(getData, response.MessageSize);
                strDes = Utils.GetDataXML_FromString(getXml);

                XmlSerializer serializer = new XmlSerializer(typeof(EditTimeResponse));
                using (StringReader reader = new StringReader(strDes))
                {
                    EditTimeResponse timeResponse = (EditTimeResponse)serializer.Deserialize(reader);
                    // Only a status of exactly success counts as done.
                    if (timeResponse.Status == "success")
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Switches time synchronisation between manual and NTP, reading the current settings
        /// first. A request goes out only when the current type differs from the one asked for;
        /// when the device is already in the requested mode, or reports another type, the method
        /// returns false without sending.
        /// </summary>
        public bool SetNtp(bool ntpActive)
        {
            try
            {
                var timeRes = GetTimeResponse();
                if (timeRes == null)
                {
                    return false;
                }
                // For example type manually with ntpActive true sends a request that turns NTP on,
                // while type NTP with ntpActive true sends nothing.
                if ((timeRes.Content.SynchronizeInfo.Type.Value == "manually" & ntpActive == true)
                    || (timeRes.Content.SynchronizeInfo.Type.Value == "NTP" & ntpActive == false))
                {
                    var request = new RequestSetNtp(encrypt, timeRes, ntpActive);
                    request.User = User;
                    var response = SendQuestion(request);
                    string strDes = "";
                    byte[] getData = response.data;

                    string getXml = encrypt.DataEncryptParseRecvData(getData, response.MessageSize);
                    strDes = Utils.GetDataXML_FromString(getXml);

                    XmlSerializer serializer = new XmlSerializer(typeof(EditTimeResponse));
                    using (StringReader reader = new StringReader(strDes))
                    {
                        EditTimeResponse timeResponse = (EditTimeResponse)serializer.Deserialize(reader);
                        if (timeResponse.Status == "success")
                            return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Null when the configuration cannot be read.
        /// </summary>
        public NetworkConfigResponse GetNetConfig()
        {
            try
            {
                var netConfigRes = GetNetConfigResponse();
                if (netConfigRes != null)
                    return netConfigRes;
            }
            catch(Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Prefers the MAC from the device's first packet; when it is absent or all zeros, asks for
        /// the network status and takes the MAC of the entry whose ip equals Address. Returns
        /// PhysicalAddress.None when neither yields one or on any exception, which is logged.
        /// </summary>
        public PhysicalAddress GetMAC()
        {
            try
            {
                if (m_bRecvDevHead.devInfo.MAC == null || m_bRecvDevHead.devInfo.MAC.All(part => part == 0))
                {
                    MessageApiConfig VideodownloadResp = new MessageApiConfig();
                    if (encrypion == true)
                    {
                        VideodownloadResp = SendQuestion(
            new RequestNetStatus(encrypt)
            {
                User = User
            }) as MessageApiConfig;
                    }
                    else
                    {
                        VideodownloadResp = SendQuestion(
            new RequestNetStatus()
            {
                User = User
            }) as MessageApiConfig;
                    }


                    byte[] getData = VideodownloadResp.GetData();
                    var encStr = encrypt.DataEncryptParseRecvData(getData, VideodownloadResp.MessageSize);
                    var XML = "";
                    if (encrypion == true)
                    {
                        encStr = encrypt.DataEncryptParseRecvData(getData, VideodownloadResp.MessageSize);
                        XML = Utils.GetDataXML_FromString(encStr);
                    }
                    else XML = VideodownloadResp.XML_data;

                    return GetMacForIp(XML, Address);

                }
                else if (!(m_bRecvDevHead.devInfo.MAC.Length < 6))
                {
                    // BitConverter gives six dash-separated upper-case hex pairs, a form
                    // PhysicalAddress.Parse reads; only the first 6 bytes are used.
                    var stringHex = BitConverter.ToString(m_bRecvDevHead.devInfo.MAC.Take(6).ToArray());
                    if (stringHex != null)
                        return PhysicalAddress.Parse(stringHex.ToString());
                }
                return PhysicalAddress.None;
            }
            catch (Exception ex)
            {
                _logger?.Error("[Nvr6k]Error: in GetMac() " + ex.ToString());
           }
            return PhysicalAddress.None;
        }

        /// <summary>
        /// Finds the first item whose ip element equals ipAddress as text and rewrites its
        /// colon-separated MAC to the dash form PhysicalAddress.Parse accepts; no match or an empty
        /// mac gives None.
        /// </summary>
        private PhysicalAddress GetMacForIp(string message,string ipAddress)
        {
            var doc_x = XDocument.Parse(message);
            var items_ = doc_x.Descendants("item");
            XElement ipElement = items_.FirstOrDefault(x => (string)x.Element("ip") == ipAddress);
            if (ipElement == null) return PhysicalAddress.None;

            string mac = (string)ipElement.Element("mac");
            if (string.IsNullOrWhiteSpace(mac)) return PhysicalAddress.None;
            mac = mac.Replace(":", "-").ToUpper();
             return PhysicalAddress.Parse(mac);
        }

        /// <summary>
        /// Returns the name of every device-list item in order, or an empty list when there is no
        /// response or XML. It also zeroes uDevChnCount and replaces the channel table with an
        /// empty 128-slot array, which later readers of that table, such as the PTZ queries, then
        /// see.
        /// </summary>
        public List<string> GetStreamNamesFromDevice(string user)
        {
            RequestQueryDevList req;
            if (encrypion == true)
                req = new RequestQueryDevList(encrypt);
            else
                req = new RequestQueryDevList();
            req.User = user;
            MessageApiConfig resp = SendQuestion(req) as MessageApiConfig;

            if (resp == null) return new List<string>();
            byte[] getData = resp.GetData();
            string getXml = encrypt.DataEncryptParseRecvData(getData, resp.MessageSize);
            string DataXML = "";

            if (encrypion == true)
            {
                getXml = encrypt.DataEncryptParseRecvData(getData, resp.MessageSize);
                DataXML = Utils.GetDataXML_FromString(getXml);
            }
            else
                DataXML = resp.XML_data;

            if (DataXML != null && DataXML.Length != 0)
            {
                doc_x = XDocument.Parse(DataXML);

                ushort ch = 0;
                uDevChnCount = 0;
                m_DeviceDetailInfo.channel = new ChannelList[128];
                var stream = from query in doc_x.Descendants("item") select query;
                var ListStreamsNames = new List<string>();
                foreach (XElement av in stream)
                {
                    Guid guid;
                    Guid.TryParse(av.Attribute("id").Value, out guid);
                    string guidText = guid.ToString();
                    string[] textSplits = guidText.Split('-');
                    // The channel index is the first GUID group read as hex minus one: an id
                    // beginning 0000000a gives 9.
                    int channelIndex = Convert.ToInt32(textSplits[0], 16) - 1;
                    ch = (ushort)channelIndex;


                    ListStreamsNames.Add((string)av.Descendants("name").FirstOrDefault());
                }
                return ListStreamsNames;
            }
            else
                return new List<string>();
        }

        /// <summary>
        /// Switches the alarm output at position id of Outputs.Items, the same position alarm
        /// events report as Id; an id outside the list throws. Returns false only when no response
        /// arrives, and any response counts as success.
        /// </summary>
        public bool SetAlarmOut(int id, bool val)
        {
            var request = new RequestSetAlarmOut(encrypt);
            request.User = User;
            request.Output = Outputs.Items[id];
            request.IsOn = val;

            MessageResponse response = SendQuestion(request);
            if (response == null) return false;
            string strDes = "";
            byte[] getData = response.data;

            if (encrypion == true)
            {
                var encStr = encrypt.DataEncryptParseRecvData(getData, response.MessageSize);
                strDes = Utils.GetDataXML_FromString(encStr);
            }

            return true;
        }

        /// <summary>
        /// Null when the port configuration cannot be read.
        /// </summary>
        public NetPortConfigResponse GetNetPortConfig()
        {
            try
            {
                var netPortConfigRes = GetNetPortConfigResponse();
                if (netPortConfigRes != null)
                    return netPortConfigRes;
            }
            catch (Exception)
            {
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Sends a net-ready command made of the data head, a command header and ready info
        /// carrying the login's PC serial GUID; with read true it then reads the socket directly
        /// until no bytes are buffered. Because it reads the stream itself, read must be false
        /// while the worker runs, or the two readers split the incoming data. It returns true
        /// whether or not the write succeeded.
        /// </summary>
        internal bool Reqestready(bool read = true)
        {

            TVT_NET_DATA_HEAD TvtHead = new TVT_NET_DATA_HEAD();
            TvtHead.debugHead = DEBUG_HEAD;
            // The data length covers only what follows the head: the command header plus the ready
            // info.
            TvtHead.dataLen = (uint)(Marshal.SizeOf(typeof(Native.ECMS_PACKCMD)) + Marshal.SizeOf(typeof(Native.ECMS_NET_READY_INFO)));

            Native.ECMS_PACKCMD CMS_PACK = new Native.ECMS_PACKCMD();
            CMS_PACK.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            CMS_PACK.byExtendInfo = (byte)Native.ECMS_COMMEND_EXTEND_INFO_TYPE.ECMS_COMMEND_EXTEND_SHARE_WAITING;
            CMS_PACK.byHasReply = 1;
            CMS_PACK.dwCmdType = (uint)Native.ECMS_COMMEND_TYPE.ECMS_COMMEND_NET_READY;
            CMS_PACK.dwCmdID = GetNextCmdId();
            CMS_PACK.dwDataLen = Marshal.SizeOf(typeof(Native.ECMS_NET_READY_INFO));

            Native.ECMS_NET_READY_INFO netReadyInfo = new Native.ECMS_NET_READY_INFO();
            netReadyInfo.uniqueIdentifier = LoginInfo.guidPCSerial;
            netReadyInfo.bNeedCfgPack = 0;

            List<byte> RequestData = new List<byte>();
            RequestData.AddRange(Utils.StructureToByteArray(TvtHead));
            RequestData.AddRange(Utils.StructureToByteArray(CMS_PACK));
            RequestData.AddRange(Utils.StructureToByteArray(netReadyInfo));

            SendRequestByte(RequestData.ToArray());

            if (read == false)
                return true;

            byte[] getData = new byte[1024];
            StringBuilder obstrResult = new StringBuilder();
            int count = 0;
            string mycode;

            // Each read overwrites the start of the 1024-byte buffer, so only the last chunk is
            // parsed below.
            do
            {
                _tcpConnection.NetworkStream.Read(getData, 0, getData.Length);
                obstrResult.AppendFormat("{0}", Encoding.ASCII.GetString(getData, 0, count));
                mycode = BitConverter.ToString(getData, 0, getData.Length).Replace("-", "");
            } while (_tcpConnection.NetworkStream.DataAvailable == true);

            Native.ECMS_NET_REPLY_RESULT reply = new Native.ECMS_NET_REPLY_RESULT();
            Native.NET_STREAM_CTRL_INFO netStreamCtrl = new Native.NET_STREAM_CTRL_INFO();

            object ReplyResult = reply;
            Utils.ByteArrayToStructure(getData, ref ReplyResult, true);
            object streamCtrlInfo = netStreamCtrl;
            Utils.ByteArrayToStructure(getData, ref streamCtrlInfo, true);
            netStreamCtrl = (Native.NET_STREAM_CTRL_INFO)streamCtrlInfo;

            return true;

        }

        #region Broker methods
        /// <summary>
        /// All writes, from callers and from the worker's heartbeat, go through this lock so frames
        /// never interleave on the stream. A null or unwritable stream returns false; a write error
        /// also reports the connection lost.
        /// </summary>
        private bool SendRequestByte(byte[] requestData)
        {
            lock (SyncNet)
            {
                try
                {
                    if (_tcpConnection.NetworkStream == null ||
                        !_tcpConnection.NetworkStream.CanWrite)
                        return false;
                    _tcpConnection.NetworkStream.Write(requestData, 0, requestData.Length);
                    _tcpConnection.NetworkStream.Flush();
                    return true;

                }
                catch (Exception)
                {
                    SetConnectionLost();
                    return false;
                }
            }
        }
        /// <summary>
        /// Fills the 128-slot channel table from the device list: each item goes to the slot given
        /// by its GUID's first group, uDevChnCount counts the items, and the table is then
        /// compacted so the counted channels sit in the first slots with online set.
        /// </summary>
        protected bool Get_QueryDevList()
        {
            Request.RequestQueryDevList reqQueryDev = new Request.RequestQueryDevList();
            if (encrypion == true)
            {
                reqQueryDev = new Request.RequestQueryDevList(encrypt);
            }

            else
            {
                reqQueryDev = new Request.RequestQueryDevList();
            }
            reqQueryDev.User = User;
            MessageApiConfig resp = SendQuestion(reqQueryDev) as MessageApiConfig;

            byte[] getData = resp.GetData();
            string getXml = encrypt.DataEncryptParseRecvData(getData, resp.MessageSize);
            string DataXML = "";

            if (encrypion == true)
            {
                getXml = encrypt.DataEncryptParseRecvData(getData, resp.MessageSize);
                DataXML = Utils.GetDataXML_FromString(getXml);
            }
            else

                DataXML = resp.XML_data;

            if (resp == null) return false;
            else
            {
                if (DataXML != null && DataXML.Length != 0)
                {
                    doc_x = XDocument.Parse(DataXML);

                    ushort ch = 0;
                    uDevChnCount = 0;
                    m_DeviceDetailInfo.channel = new ChannelList[128];
                    var stream = from query in doc_x.Descendants("item") select query;
                    foreach (XElement av in stream)
                    {
                        Guid guid;
                        Guid.TryParse(av.Attribute("id").Value, out guid);
                        string guidText = guid.ToString();
                        string[] textSplits = guidText.Split('-');
                        int channelIndex = Convert.ToInt32(textSplits[0], 16) - 1;
                        ch = (ushort)channelIndex;

                        // An index above 127 throws IndexOutOfRangeException; an id that fails to
                        // parse becomes Guid.Empty, whose first group gives -1, cast to 65535,
                        // which throws as well.
                        m_DeviceDetailInfo.channel[ch].guid = guid;
                        // guidN1K is a fresh random GUID each time the list is read.
                        m_DeviceDetailInfo.channel[ch].guidN1K = Guid.NewGuid();
                        string N5KStreamName = (string)av.Descendants("name").FirstOrDefault();
                        m_DeviceDetailInfo.channel[ch].cameraName = N5KStreamName;

                        ushort port = 9008;
                        m_DeviceDetailInfo.channel[ch].port = port;
                        if (port == 0)
                        {
                            string N5KserialNumber = (string)av.Descendants("devSerialNumber").FirstOrDefault();
                            m_DeviceDetailInfo.channel[ch].networkAddr = N5KserialNumber;
                        }
                        else
                        {
                            string N5Kip = (string)av.Descendants("ip").FirstOrDefault();
                            m_DeviceDetailInfo.channel[ch].networkAddr = N5Kip;
                        }

                        var userName = (string)av.Descendants("userName").FirstOrDefault();
                        m_DeviceDetailInfo.channel[ch].userName = userName;
                        var password = (string)av.Descendants("password").FirstOrDefault();
                        m_DeviceDetailInfo.channel[ch].password = password;
                        string chaneleType = (string)av.Descendants("chlType").FirstOrDefault();
                        // Anything other than analog is stored as type 1.
                        if (chaneleType == "analog")
                        {
                            m_DeviceDetailInfo.channel[ch].chlType = 0;
                        }
                        else
                        {
                            m_DeviceDetailInfo.channel[ch].chlType = 1;
                        }

                        uDevChnCount++;

                    }
                    m_DeviceDetailInfo.videoInputNum = uDevChnCount;

                    for (int i = 0; i < 128L; i++)
                    {
                        if (i < uDevChnCount)
                            m_DeviceDetailInfo.channel[i].online = 1;
                        else
                            m_DeviceDetailInfo.channel[i].online = 0;

                        // Compaction example: with two items in slots 0 and 2, slot 1 is empty at
                        // i = 1, so slots 2 to 127 shift down one, i steps back, and the next pass
                        // finds slot 1 filled; the online flag is set again for each re-checked
                        // slot.
                        if (i < uDevChnCount && (m_DeviceDetailInfo.channel[i].guid == Guid.Empty))
                        {
                            for (int j = i; j < 127L; j++)
                            {
                                m_DeviceDetailInfo.channel[j] = m_DeviceDetailInfo.channel[j + 1];
                            }
                            i = i - 1;
                            if (i < 0)
                            {
                                i = -1;
                            }
                        }
                    }
                }
            }


            // True also when the XML was empty and the table untouched.
            return true;
        }

        /// <summary>
        /// Runs the login on an open socket: reads the first packet, starts the worker, sends the
        /// login request and, on success, reads the basic configuration into the device details. A
        /// rejected login returns AuthorizationFail, or DeviceLocked with the lock time recorded;
        /// no response returns Disconnected.
        /// </summary>
        protected ConnectionState LoginCmd()
        {
            if (_tcpConnection?.IsConnected != true) return ConnectionState.Disconnected;
            IsAuthorized = false;
            if (!firstData()) return ConnectionState.Disconnected;
            // The worker reads every packet after the device's first one, which firstData reads
            // itself: started before it, the worker would take that packet.
            StartWorkerThread();

            RequestCmdRequestLogin cCmdData;

            if (encrypion == true)
            {
                // The encrypted login also carries the local socket address prepared by firstData.
                cCmdData = new RequestCmdRequestLogin(User, Password, ipadress, encrypt);
            }
            else
            {
                cCmdData = new RequestCmdRequestLogin(User, Password);
            }
            MessageResponse response = SendQuestion(cCmdData);
            MessageLoginRes response_cmsdata = response as MessageLoginRes;
            // No login response within the timeout counts as a lost connection, not a failed
            // authorisation.
            if (response_cmsdata == null) return ConnectionState.Disconnected;
            if (!response_cmsdata.LoginSuccess)
            {
                string err = response_cmsdata.loginError.Error.ToString();
                string descrpt = response_cmsdata.loginError.szDescription;
                _logger.Error($"[Nvr6k]Error: {err} Description: {descrpt}");
                if (response_cmsdata.loginError.Error == ErrorCode.USER_ERROR_USER_LOCKED)
                {
                    // The lock time is the text after = in the second space-separated word of the
                    // description: a second word n=30 blocks login for 30 s. A description that
                    // does not split this way throws, which Connect turns into Disconnected; a
                    // non-numeric value gives AuthorizationFail.
                    string[] sps = descrpt.Split(' ');
                    var numx = sps[1].Split('=')[1];
                    int sec = 0;
                    if (int.TryParse(numx, out sec))
                    {
                        BlockLogin(sec);
                        return ConnectionState.DeviceLocked;
                    }
                }
                return ConnectionState.AuthorizationFail;
            }
            // Stored before DataEncryptLoginSuccess, which takes the backing field by ref because
            // a property cannot be passed that way.
            LoginInfo = response_cmsdata.LoginInfo;

            if (encrypion)
                encrypt.DataEncryptLoginSuccess(ref _loginInfo);

            IsAuthorized = true;

            RequestQueryBasicConf rqbc = new RequestQueryBasicConf();
            if (encrypion == true)
                rqbc = new RequestQueryBasicConf(encrypt);
            else
                rqbc = new RequestQueryBasicConf();
            response = SendQuestion(rqbc);
            MessageApiConfig resp = response as MessageApiConfig;
            if (resp == null) return ConnectionState.Disconnected;

            string XML = "";
            byte[] getData_loginCmd = resp.GetData();
            if (encrypion == true)
            {
                string getXml = encrypt.DataEncryptParseRecvData(getData_loginCmd, resp.MessageSize);
                XML = Utils.GetDataXML_FromString(getXml);
            }
            else
            {
                XML = resp.XML_data;
            }

            if(XML != null && XML.Length != 0)
            {
                doc_x = XDocument.Parse(XML);
                string deviceNumber = "";
                string name = "";
                string videoType = "";
                string kenerlVersion = "";
                string softwareVersion = "";
                string hardwareVersion = "";
                string mcuVersion = "";
                string recordCoverSwitch = "";
                string seriesNo = "";
                string productModel = "";
                int   hardDiskNum = 0;
                int productSeries = 0;

                // Fields are read in order; the first failing conversion leaves the later ones
                // unchanged, and the error is swallowed.
                try
                {
                    deviceNumber = (string)doc_x.Descendants("deviceNumber").FirstOrDefault();
                    m_DeviceDetailInfo.deviceNumber = deviceNumber;

                    name = (string)doc_x.Descendants("name").FirstOrDefault();
                    m_DeviceDetailInfo.deviceName = name;

                    videoType = (string)doc_x.Descendants("videoType").FirstOrDefault();
                    // PAL is stored as 1, anything else as 0.
                    if (videoType == "PAL")
                        m_DeviceDetailInfo.videoFormat = 1;
                    else
                        m_DeviceDetailInfo.videoFormat = 0;

                    kenerlVersion = (string)doc_x.Descendants("kenerlVersion").FirstOrDefault();
                    m_DeviceDetailInfo.kernelVersion = kenerlVersion;

                    softwareVersion = (string)doc_x.Descendants("softwareVersion").FirstOrDefault();
                    m_DeviceDetailInfo.softwareVersion = softwareVersion;

                    hardwareVersion = (string)doc_x.Descendants("hardwareVersion").FirstOrDefault();
                    m_DeviceDetailInfo.hardwareVersion = hardwareVersion;

                    mcuVersion = (string)doc_x.Descendants("mcuVersion").FirstOrDefault();
                    m_DeviceDetailInfo.mcuVersion = mcuVersion;

                    recordCoverSwitch = (string)doc_x.Descendants("recordCoverSwitch").FirstOrDefault();
                    // Only the exact text true sets the switch to 1.
                    if (recordCoverSwitch != "true")
                        m_DeviceDetailInfo.recCoverSwitch = 0;
                    else
                        m_DeviceDetailInfo.recCoverSwitch = 1;

                    seriesNo = (string)doc_x.Descendants("seriesNo").FirstOrDefault();
                    m_DeviceDetailInfo.deviceSN = seriesNo;

                    productModel = (string)doc_x.Descendants("productModel").FirstOrDefault();
                    m_DeviceDetailInfo.productModel = productModel;

                    hardDiskNum = Convert.ToUInt16(doc_x.Descendants("hardDiskNum").FirstOrDefault());
                    m_DeviceDetailInfo.hardDiskNum = (ushort)hardDiskNum;

                    productSeries = Convert.ToUInt16(doc_x.Descendants("productSeries").FirstOrDefault());
                    m_DeviceDetailInfo.productSeries = (ushort)productSeries;
                }
                catch
                {
                }

                XML = "";

                // Connected is returned with or without configuration XML once the login itself
                // has succeeded.
                return ConnectionState.Connected;
            }
            return ConnectionState.Connected;
        }

        /// <summary>
        /// Creates one N6kChannel per counted slot, with the slot index as ChannelId, a playback
        /// task GUID and new route GUIDs for both streams, then loads disk and recording status,
        /// raises Connected, flushes alarms queued while connecting and starts a record-info
        /// refresh. With no channels it returns at once and none of this happens.
        /// </summary>
        private void OnConnected()
        {
            bool needL3Headers = false;
            if (uDevChnCount < 1)
                return;

            channelsDict = new Dictionary<Guid, N6kChannel>();
            PlaybackTask = new Dictionary<Guid, Guid>();
            Channels.Clear();
            int the_chanel = 0;
            for (int i = 0; i < uDevChnCount; i++)
            {
                N6kChannel chanel = new N6kChannel(this, Logger);
                var ch = m_DeviceDetailInfo.channel[the_chanel];
                chanel.ChannelDetails = ch;
                chanel.ChannelId = the_chanel;
                channelsDict[ch.guid] = chanel;
                PlaybackTask[ch.guid] = Guid.NewGuid();
                Channels.Add(chanel);

                N6kLiveStream main = chanel.MainStream as N6kLiveStream;
                N6kLiveStream sub = chanel.SubStream as N6kLiveStream;

                main.routeGuid = Guid.NewGuid();
                sub.routeGuid = Guid.NewGuid();
                the_chanel++;
            }

            UpdateDiscInfoFromDevice();
            UpdateStatusRecordFromDev();

            // Raised before queued alarms are dispatched, so subscribers already see the channels
            // when those alarms arrive.
            Connected?.Invoke(this, new EventArgs());
            InvokeInitialAlarms();
            AsyncUpdateRecordInfo();
        }
        /// <summary>
        /// Dispatches the queued alarms synchronously on the calling thread in arrival order, then
        /// clears _connecting under the same lock ProcessMessageAlarm uses, so each alarm is either
        /// in this batch or dispatched afterwards on its own.
        /// </summary>
        private void InvokeInitialAlarms()
        {
            lock (_alarmsToInvoke)
            {
                foreach (MessageAlarm amsg in _alarmsToInvoke)
                    OnAlarmMessagReceived(amsg);
                _alarmsToInvoke.Clear();
                _connecting = false;
            }
        }
        private void ProcessMessageAlarm(MessageAlarm msg)
        {
            // The unlocked check avoids the lock once connecting is over; the second check under
            // the lock catches a flush that finished in between.
            if (_connecting)
            {
                lock (_alarmsToInvoke)
                {
                    if (_connecting)
                    {
                        _alarmsToInvoke.Add(msg);
                        return;
                    }
                }
            }
            // Raised on the thread pool so the worker keeps reading while handlers run; a handler
            // that calls SendQuestion gets its answer from that worker.
            Task.Run(() => OnAlarmMessagReceived(msg));
        }

        /// <summary>
        /// Builds event arguments by alarm type and raises one of three events: FaceDetected for
        /// face alarms, ChannelStatusChanged for channel offline reports, AlarmStatusChanged for
        /// the rest. Sensor and alarm-out alarms get Id set to the node's position in Sensors or
        /// Outputs; unknown nodes keep the default Id.
        /// </summary>
        private void OnAlarmMessagReceived(MessageAlarm msg)
        {
            var id = -1;
            AlarmEventArgs e = null;
            switch (msg.Alarm.AlarmType)
            {
                case AlarmTypes.Sensor:
                    if (!sensorsDict.TryGetValue(msg.Alarm.nodeID, out id)) id = -1;
                    break;
                case AlarmTypes.FRONT_OFFLINE:
                    e = new ChannelStatusEventArgs(msg.Alarm);
                    break;
                case AlarmTypes.AlarmOut:
                case AlarmTypes.AlarmOutFront:
                    if (!alarmDict.TryGetValue(msg.Alarm.nodeID, out id)) id = -1;
                    break;
            }

            if (e == null)
            {
                MessageAlarmFaceEx faceAlarm = msg as MessageAlarmFaceEx;
                if (faceAlarm != null)
                    e = new AlarmFaceEventArgs(faceAlarm.AlarmEx, faceAlarm.Image);
                else
                    e = new AlarmEventArgs(msg.Alarm);
            }
            if (id > -1)
                e.Id = id;
            N6kChannel channel;
            // The channel is attached only when the alarm's channel GUID is known.
            if (channelsDict.TryGetValue(e.ChannelGuid, out channel))
                e.Channel = channel;

            AlarmFaceEventArgs faceAlarmEventArgs = e as AlarmFaceEventArgs;
            if (faceAlarmEventArgs != null)
                FaceDetected?.Invoke(this, faceAlarmEventArgs);
            else
            {
                ChannelStatusEventArgs statusArgs = e as ChannelStatusEventArgs;
                if (statusArgs != null)
                {
                    // Both streams of the channel are marked offline or online from the status
                    // before the event is raised.
                    if (statusArgs.Channel != null)
                    {
                        (statusArgs.Channel.MainStream as N6kLiveStream).SetOffline(!statusArgs.IsConnected);
                        (statusArgs.Channel.SubStream as N6kLiveStream).SetOffline(!statusArgs.IsConnected);
                    }
                    ChannelStatusChanged?.Invoke(this, statusArgs);
                }
                else
                {
                    AlarmStatusChanged?.Invoke(this, e);
                }
            }
        }

        private void OnReceiveLiveData(INvr6kChannel channel, MessageLiveStream frame)
        {
            ReceiveLiveData?.Invoke(this, new LiveDataEventArgs(channel, frame));
        }
        /// <summary>
        /// The stream receives the frame before event handlers do.
        /// </summary>
        private void OnReceivePlaybackData(INvr6kPlaybackStream channel, MessageRecOpenStream frame)
        {
            PlaybackDataEventArgs args = new PlaybackDataEventArgs(channel, frame);
            ((N6kPlaybackStream)channel)?.AddFrame(args.MediaFrame);
            ReceivePlaybackData?.Invoke(this, args);
        }

        /// <summary>
        /// Starts a refresh only when none is running; a call during one returns at once.
        /// IsWaitingForRecordsInfo stays true until the refresh ends, and its errors are swallowed.
        /// </summary>
        private void AsyncUpdateRecordInfo()
        {
            if (actionAsyncUpdateRecordInfo != null)
                return;
            IsWaitingForRecordsInfo = true;
            actionAsyncUpdateRecordInfo = Task.Run(() =>
            {
                try
                {
                    try
                    {
                        UpdateRecordingsInformationFromDeviceHardDrive();
                    }
                    catch (Exception)
                    {
                    }
                }
                finally
                {
                    actionAsyncUpdateRecordInfo = null;
                    IsWaitingForRecordsInfo = false;
                }
            });
        }

        /// <summary>
        /// Disconnects the socket and releases the encryption state under the connection lock that
        /// OpenDataStream also takes.
        /// </summary>
        private void CloseDataStream()
        {
            lock (SyncConnection)
            {
                _tcpConnection?.Disconnect();
                encrypt?.Encrypt_UnInit();
            }
        }

        /// <summary>
        /// Reads the device's first packet, which sets the encryption flag and initialises the
        /// encryption handle from the device info, then records the socket's local address as a
        /// sockaddr_in. Returns false only when the first packet cannot be read.
        /// </summary>
        private bool firstData()
        {
            if (m_bRecvDevHead == null)
                m_bRecvDevHead = new ReciveFirstRecive();
            if (!m_bRecvDevHead.first_login(_tcpConnection.NetworkStream))
                return false;
            encrypion = m_bRecvDevHead.devInfo.loginEncrypt == 0 ? false : true;
            // Encrypt_Init takes a pointer to a native copy of the device info; that memory is
            // freed as soon as the call returns.
            IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NETDEVICE_TYPE_INFO_FIRST)));

            try
            {
                Marshal.StructureToPtr(m_bRecvDevHead.devInfo, pointer, true);
                if (encrypt == null) encrypt = new DataEncrypt();
                m_handle = encrypt.Encrypt_Init(pointer);
            }
            finally { Marshal.FreeHGlobal(pointer); }

            IPEndPoint endPoint = _tcpConnection?.TcpClient?.Client?.LocalEndPoint as IPEndPoint;
            // Builds a.b.c.d:port from the IPv4 form of the local endpoint and splits it back into
            // the port and the four octets.
            string s = Convert.ToString(endPoint.Address.MapToIPv4()) + ":" + endPoint.Port.ToString();
            string value = s.ToString();

            string[] b = value.Split(':');
            string[] c = b[0].Split('.');
            // Family 2 is AF_INET.
            sockAddr_In.sin_family = 2;
            sockAddr_In.sin_port = Convert.ToUInt16(b[1]);
            sockAddr_In.sin_addr.S_un.S_un_b.s_b1 = Convert.ToByte(c[0]);
            sockAddr_In.sin_addr.S_un.S_un_b.s_b2 = Convert.ToByte(c[1]);
            sockAddr_In.sin_addr.S_un.S_un_b.s_b3 = Convert.ToByte(c[2]);
            sockAddr_In.sin_addr.S_un.S_un_b.s_b4 = Convert.ToByte(c[3]);

            byte[] getData = Utils.StructureToByteArray(sockAddr_In);
            // The structure's bytes become a string through the project's text encoding, for the
            // encrypted login.
            ipadress = Utils.QuasarenEncoding.GetString(getData, 0, getData.Length);

            return true;
        }

        /// <summary>
        /// Loads the alarm-output list and then the sensor list; the Outputs and Sensors setters
        /// rebuild the ID-to-position maps alarms are matched against. No response leaves that list
        /// as it was, and the method always returns true.
        /// </summary>
        private bool Get_QueryNodeList()
        {
            MessageApiConfig resp;
            RequestNLAlarmsOut nl_alarms = new RequestNLAlarmsOut(encrypt);
            byte[] getData;
            string XML = "";
            if (encrypion == true)
            {
                nl_alarms = new RequestNLAlarmsOut(encrypt);
            }
            else
            {
                nl_alarms = new RequestNLAlarmsOut();
            }
            nl_alarms.User = User;
            resp = SendQuestion(nl_alarms) as MessageApiConfig;
            if (resp != null)
            {
                getData = resp.GetData();
                if (encrypion == true)
                {
                    string TEST = Utils.QuasarenEncoding.GetString(getData, 0, getData.Length);
                    string getXml = encrypt.DataEncryptParseRecvData(getData, resp.MessageSize);
                    XML = Utils.GetDataXML_FromString(getXml);
                }
                else
                {
                    XML = resp.XML_data;
                }
                // GetInOut is called only after XML_data holds the plain XML.
                resp.XML_data = XML;
                Outputs = resp.GetInOut();
            }
            resp = null;
            RequestNLSensors nl_sensors = new RequestNLSensors();
            if (encrypion == true)
            {
                nl_sensors = new RequestNLSensors(encrypt);
            }
            else
            {
                nl_sensors = new RequestNLSensors();
            }
            nl_sensors.User = User;
            resp = SendQuestion(nl_sensors) as MessageApiConfig;
            if (resp != null)
            {
                getData = resp.GetData();
                XML = "";
                if (encrypion == true)
                {
                    string getXml = encrypt.DataEncryptParseRecvData(getData, resp.MessageSize);
                    XML = Utils.GetDataXML_FromString(getXml);
                }
                else
                {
                    XML = resp.XML_data;
                }
                resp.XML_data = XML;
                Sensors = resp.GetInOut();
            }
            return true;
        }
        /// <summary>
        /// Sets bSupportPTZ on each table slot whose GUID appears in the channel node list; it
        /// needs Get_QueryDevList to have filled the table first.
        /// </summary>
        private bool Get_QueryNodeListChls()
        {
            RequestNLChls rNlChls = new RequestNLChls();
            if (encrypion == true)
            {
                rNlChls = new RequestNLChls(encrypt);
            }
            else
            {
                rNlChls = new RequestNLChls();
            }
            rNlChls.User = User;
            MessageApiConfig resp = SendQuestion(rNlChls) as MessageApiConfig;
            byte[] getData = resp.GetData();
            if (resp == null) return false;
            var encStr = encrypt.DataEncryptParseRecvData(getData, resp.MessageSize);
            var XMLTMP = Utils.GetDataXML_FromString(encStr);

            string DataXML = Utils.GetDataXML_FromString(encStr);

            if (DataXML != null)
            {
                doc_x = XDocument.Parse(DataXML);
                var messages = from query in doc_x.Descendants("item") select query;
                foreach (XElement av in messages)
                {
                    // Each item scans the 128 slots and stops at the first match; items that match
                    // no slot are ignored, and an unparsable id throws.
                    Guid guid = Guid.Parse(av.Attribute("id").Value);
                    for (int i = 0; i < m_DeviceDetailInfo.channel.Length; i++)
                        if (m_DeviceDetailInfo.channel[i].guid == guid)
                        {
                            m_DeviceDetailInfo.channel[i].bSupportPTZ = 1;
                            break;
                        }
                }
            }
            return true;
        }
        /// <summary>
        /// Sets bSupport3DPTZ on each table slot whose GUID appears in the fisheye channel list,
        /// with the same matching as Get_QueryNodeListChls.
        /// </summary>
        private bool Get_QueryNodeListChls_FishEye()
        {
            RequestNLChlsFishEye rNlChls_FishEye = new RequestNLChlsFishEye();
            if (encrypion == true)
            {
                rNlChls_FishEye = new RequestNLChlsFishEye(encrypt);
            }
            else
            {
                rNlChls_FishEye = new RequestNLChlsFishEye();
            }
            rNlChls_FishEye.User = User;
            MessageApiConfig resp = SendQuestion(rNlChls_FishEye) as MessageApiConfig;
            if (resp == null) return false;
            byte[] getData = resp.GetData();
            var encStr = encrypt.DataEncryptParseRecvData(getData, resp.MessageSize);
            var XMLTMP = Utils.GetDataXML_FromString(encStr);

            string DataXML = Utils.GetDataXML_FromString(encStr);

            if (DataXML != null)
            {
                doc_x = XDocument.Parse(DataXML);
                var messages = from query in doc_x.Descendants("item") select query;
                foreach (XElement av in messages)
                {
                    Guid guid = Guid.Parse(av.Attribute("id").Value);
                    for (int i = 0; i < m_DeviceDetailInfo.channel.Length; i++)
                        if (m_DeviceDetailInfo.channel[i].guid == guid)
                        {
                            m_DeviceDetailInfo.channel[i].bSupport3DPTZ = 1;
                            break;
                        }
                }
            }
            return true;

        }

        /// <summary>
        /// Returns the response's XML, taken through DataEncryptParseRecvData and
        /// GetDataXML_FromString when encryption is on.
        /// </summary>
        private string GetDataFromDevice(MessageApiConfig respApi)
        {
            string XML;

            byte[] getData = respApi.GetData();
            if (encrypion == true)
            {
                var encStr = encrypt.DataEncryptParseRecvData(getData, respApi.MessageSize);
                XML = Utils.GetDataXML_FromString(encStr);
            }
            else
                XML = respApi.XML_data;
            return XML;
        }

        /// <summary>
        /// Reads exactly length bytes, starting with at most MAXDATASIZE and doubling only when
        /// full, capped at length: for 3 000 000 bytes the buffer goes 1 048 576, 2 097 152, then 3
        /// 000 000, so the result's length equals length.
        /// </summary>
        private byte[] ReadPayload(long length)
        {
            if (length > ArrayMaxLength)
                throw new InvalidDataException(string.Format("Nvr6k: Data length out of range dataLen={0}", length));
            byte[] buffer = new byte[Math.Min(length, MAXDATASIZE)];
            int offset = 0;
            while (offset < length)
            {
                if (offset == buffer.Length)
                    Array.Resize(ref buffer, (int)Math.Min(length, (long)buffer.Length * 2));
                int count = (int)Math.Min(length - offset, buffer.Length - offset);
                MessageResponse.ReadData(_tcpConnection.NetworkStream, buffer, offset, count, Configuration.NetworkTimeout);
                offset += count;
            }
            return buffer;
        }

        /// <summary>
        /// Returns 1 to int.MaxValue, never 0: a counter of 2 gives 3, int.MaxValue - 1 gives
        /// int.MaxValue, and int.MaxValue gives 1 again. The Interlocked increment keeps concurrent
        /// callers from getting the same value.
        /// </summary>
        private int GetNextCmdId()
        {
            long cmdId = Interlocked.Increment(ref cmdID);
            return (int)(cmdId % int.MaxValue) + 1;
        }

        /// <summary>
        /// Written every 5 s by the worker: a fixed 8-byte frame with no command ID, so no response
        /// is awaited.
        /// </summary>
        private bool HeartBeat()
        {
            byte[] HeartbeatData = new byte[8] { 0x31, 0x31, 0x31, 0x31, 0, 0, 0, 0 };
            return SendRequestByte(HeartbeatData);
        }

        private bool IsDeviceHead(TVT_NET_DATA_HEAD head)
        {
            // Any head whose debug text contains hea counts as a device head.
            if (head.DebugHead.Contains("hea")) return true;
            return false;
        }
        private bool IsValidDataHead(TVT_NET_DATA_HEAD head)
        {
            if (head.DebugHead == "1111") return true;
            return false;
        }

        /// <summary>
        /// Sets the unlock time and raises DeviceLoginLocked with the seconds.
        /// </summary>
        private void BlockLogin(int seconds)
        {
            _loginBlockedUntil = DateTime.Now.AddSeconds(seconds);
            DeviceLoginLocked?.Invoke(this, new LoginLockedEventArgs(seconds));
        }

        /// <summary>
        /// Opens a new TcpConnection under the connection lock, using the network timeout for all
        /// three of its timeouts. Returns false when a connection is still up, when Address is not
        /// an IP literal or when connecting fails; an exception also closes the stream.
        /// </summary>
        private bool OpenDataStream()
        {
            lock (SyncConnection)
            {
                try
                {
                    if (_tcpConnection?.IsConnected??false)
                    {
                        System.Diagnostics.Trace.WriteLine("Nvr6k:OpenDataStream not closed: "+ _tcpConnection.TcpClient.Connected.ToString());
                        return false;
                    }
                    IPAddress ip;
                    if (IPAddress.TryParse(Address, out ip))
                    {
                        _tcpConnection = new TcpConnection(ip, PortData, 
                            Configuration.NetworkTimeout, 
                            Configuration.NetworkTimeout, 
                            Configuration.NetworkTimeout);
                        var res = _tcpConnection.Connect();
                        System.Diagnostics.Trace.WriteLine($"Nvr6k:OpenDataStream {res}");
                        return res;
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                    CloseDataStream();
                }
                return false;
            }
        }
      

        /// <summary>
        /// Lets every channel that implements INvr6kLiveStreamCore free its connection resources.
        /// </summary>
        private void ReleaseChannels()
        {
            channelsDict.Values.ToList().ForEach(c =>
            {
                (c as INvr6kLiveStreamCore)?.ClearConnectionResources();
            });
        }

        /// <summary>
        /// Tears down in order: clears the after-initialize alarm maps, closes the socket, joins
        /// the worker, then frees channel resources and clears the channel map. It must not run on
        /// the worker thread, since StopWorkerThread joins that thread.
        /// </summary>
        private void ReleaseConnection()
        {
            AlarmOutAfterInitializeDictionary?.Clear();
            SensorAfterInitializeDictionary?.Clear();
            MotionAlarmAfterInitializeDictionary?.Clear();

            CloseDataStream();
            StopWorkerThread();
            ReleaseChannels();
            channelsDict?.Clear();
        }
        /// <summary>
        /// Stops the worker loop and raises ConnectionLost on the thread pool, so the caller, the
        /// worker or a writer holding SyncNet, does not run the handlers. The socket is not closed
        /// here.
        /// </summary>
        private void SetConnectionLost()
        {
            work = false;
            Task.Run(() =>
            {
                ConnectionLost?.Invoke(this, new EventArgs());
            });
        }
        /// <summary>
        /// Each channel's remote records are refreshed in turn with a 500 ms pause; one channel's
        /// failure does not stop the rest.
        /// </summary>
        private void UpdateRecordingsInformationFromDeviceHardDrive()
        {
            UpdateDiscInfoFromDevice();
            UpdateStatusRecordFromDev();
            foreach (var c in channelsDict.Values)
            {
                try
                {
                    c.UpdateRemoteRecordsInfo();
                    Thread.Sleep(500);
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion

        /// <summary>
        /// Debug head written at the start of the frame Reqestready builds; incoming heads are
        /// valid only when their debug text is 1111.
        /// </summary>
        public static readonly byte[] DEBUG_HEAD = { (byte)'1', (byte)'1', (byte)'1', (byte)'1' };

        /// <summary>
        /// NetworkTimeout is read from the config on every use, but MaxParallelQueries only here,
        /// when the question semaphore is sized.
        /// </summary>
        public N6kClient(ILogger logger, ClientConfig config)
        {
            _logger = logger;
            _config = config;
            _syncQuestion = new SemaphoreSlim(Configuration.MaxParallelQueries);
        }
    }
}
