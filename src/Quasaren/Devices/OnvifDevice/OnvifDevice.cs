/*
 * Drives an ONVIF IP camera through its SOAP services and turns its notifications into data frames
 * for this device's cameras. DoConnect probes the HTTP port, measures the camera's clock offset,
 * applies credentials, checks the model, reads capabilities to aim the media, events, PTZ and
 * imaging clients at the configured address, builds channels and cameras from media profiles, and
 * then starts a background thread for events. Events arrive either by pull-point polling or by a
 * base subscription: a local HttpListener receives the posts, and a timer renews the subscription
 * or rebuilds it after errors. Each parsed message is mapped by topic to motion, relay or input
 * events, and every non-empty event becomes a numbered frame added to each started camera's
 * buffer. DoDisconnect and connection loss stop the thread, the timers and the listener.
 */
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices.OnvifDevice.OnvifCommon;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Net.Onvif;
using Quasaren.Net.Onvif.deviceio;
using Quasaren.Net.Onvif.devicemgmt;
using Quasaren.Net.Onvif.events;
using Quasaren.Net.Onvif.media;
using Quasaren.Net.WsDiscovery.Client;
using Quasaren.Vss.Devices;
using Quasaren.Vss.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Xml;
using System.Xml.Serialization;
using TimeZoneConverter.Posix;
using Profile = Quasaren.Net.Onvif.media.Profile;
using DateTime = System.DateTime;
using IPAddress = System.Net.IPAddress;
using CapabilityCategory = Quasaren.Net.Onvif.devicemgmt.CapabilityCategory;
using StreamType = Quasaren.Net.Onvif.media.StreamType;

namespace Quasaren.Devices.OnvifDevice
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Fields marked NonSerialized hold per-connection runtime state that DoConnect rebuilds.
    /// Settings such as the motion timeout, the event port, the subscription method, the RTSP port
    /// and the event counter are kept when the object is serialized.
    /// </summary>
    [Serializable]
    [XmlType("OnvifDeviceCommon")]
    public abstract class OnvifDevice: VideoEncoderIP
    {
        /// <summary>
        /// Created on first read of Services, so code that goes through that property never sees
        /// null.
        /// </summary>
        [NonSerialized]
        private DeviceNVTClient _services;
        [NonSerialized]
        private DeviceWS _deviceDiscoveryInfo;
        [NonSerialized]
        private DeviceInformation _deviceInfo;
        [NonSerialized]
        private Quasaren.Net.Onvif.devicemgmt.Capabilities _capabilites;
        /// <summary>
        /// Runs OnvifMotionDetection. SubscribeEvents starts a new thread only when there is none
        /// or the old one has ended, and UnsubscribeEvents joins it.
        /// </summary>
        [NonSerialized]
        private Thread _thrRealTimeMotionDetection;
        /// <summary>
        /// Reference parameters returned by the base Subscribe call. They are passed back to the
        /// events client so that later Renew and Unsubscribe calls address the same subscription.
        /// Cleared at every subscribe and unsubscribe.
        /// </summary>
        [NonSerialized]
        private ReferenceParametersType _subscribeRefParameters;
        /// <summary>
        /// Default timeout compared against IsMotionContinousStamp by DetectMotionIsStopped. The
        /// MotionTimeout setter keeps it positive.
        /// </summary>
        private int _motionTimeout = 15;
        private List<string> _profilesPaths;
        private int _rtspPort = 554;
        /// <summary>
        /// Ticks every 1500 ms while connected to run CReading and UpdateDIO. DoConnect enables it
        /// and UnsubscribeEvents disables it.
        /// </summary>
        [NonSerialized]
        private System.Timers.Timer _commonTimer;
        /// <summary>
        /// Ticks every 1500 ms in base-subscription mode. It renews the subscription and rebuilds
        /// it once _eventError is set.
        /// </summary>
        [NonSerialized]
        private System.Timers.Timer _baseSubscriptionTimer;
        /// <summary>
        /// Receives the camera's notification posts in base-subscription mode. It is replaced and
        /// aborted only while SyncBaseSubscrition is held.
        /// </summary>
        [NonSerialized]
        private HttpListener _listener;
        [NonSerialized]
        private TopicSetType _eventsTopicType;
        #region pullpoint
        /// <summary>
        /// Loop and re-arm flag for event delivery. SubscribeEvents sets it and UnsubscribeEvents
        /// clears it, which ends the pull loop and stops the listener from being re-armed.
        /// </summary>
        [NonSerialized]
        private bool _isRunningEvents = false;
        #endregion pullpoit
        #region AEvent
        /// <summary>
        /// Pending BeginGetContext result of the current listener. Its wait handle is closed before
        /// a new wait is started.
        /// </summary>
        [NonSerialized]
        private IAsyncResult _result;
        [NonSerialized]
        private object _syncBaseSubscrition;
        /// <summary>
        /// Time of the last successful base-subscription renew. The timer renews once this is more
        /// than 15 seconds old.
        /// </summary>
        [NonSerialized]
        private DateTime _eventTimeStamp;
        /// <summary>
        /// Zero means no port has been picked yet. The EventsBaseNotificationPort getter then
        /// chooses one and stores it here.
        /// </summary>
        private int _eventsBaseNotificationPort = 0;
        private EventsSubscriptionType _subscritionMethod = EventsSubscriptionType.PullPoint;
        [NonSerialized]
        private string _pref = null;
        /// <summary>
        /// Starts true but is reset on every connect and base subscription from whether the
        /// onvif.test developer file exists. It gates extra logging and the port-error text.
        /// </summary>
        [NonSerialized]
        private bool _testMod = true;
        #endregion AEvent
        /// <summary>
        /// Media profiles keyed by the RTSP path of their stream URI. LoadProfiles fills it and
        /// ReloadProfile refreshes single entries. When two profiles yield the same path, the later
        /// one overwrites the earlier.
        /// </summary>
        [field: NonSerialized]
        internal Dictionary<string, Profile> ProfilesDict { get; } = new Dictionary<string, Profile>();
        /// <summary>
        /// Time of the last motion-start event. DateTime.MinValue means motion is stopped.
        /// </summary>
        protected DateTime IsMotionContinousStamp { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Id given to the next emitted frame. It is post-incremented, so the first frame gets 0,
        /// and as a uint it wraps after its maximum.
        /// </summary>
        private uint _eventId = 0;
        /// <summary>
        /// Set by listener, subscribe and renew failures. In base mode the timer clears it and
        /// rebuilds the subscription, and the listener callback stops re-arming while it is set.
        /// </summary>
        [NonSerialized]
        private bool _eventError = false;

        /// <summary>
        /// The parameterless form chains to two channels with no owner, then forces the
        /// single-stream mode.
        /// </summary>
        public OnvifDevice()
            : this(null, 2)
        {
            Type = DeviceType.IpDeviceOnvif;
            Name = DeviceTypeSupported.Dictionary[DeviceType.IpDeviceOnvif];
            this.ConfigureStreamMode(DeviceStreamMode.One);
        }

        public OnvifDevice(QuasarenObject owner, int channels)
            : base(owner, channels)
        {
            Type = DeviceType.IpDeviceOnvif;
            Name = DeviceTypeSupported.Dictionary[DeviceType.IpDeviceOnvif];
            // AvailableEventSubscribtions is virtual, so a derived override runs here before the
            // derived constructor body does. Its first entry becomes the default method.
            EventsNotificationMethod = AvailableEventSubscribtions.FirstOrDefault();
        }

        #region AEvent
        [XmlIgnore]
        public bool IsMotionContinous { get; protected set; }
        public bool EnableMotionTimeout { get; set; }
        public int MotionTimeout
        {
            get => _motionTimeout;
            set
            {
                // Zero or negative values are ignored and the previous timeout is kept. This is
                // why OpenInit can rely on assigning 15.
                if (value > 0)
                    _motionTimeout = value;
            }
        }
        /// <summary>
        /// A new list is built on every read. PullPoint is first, so it is the constructor's
        /// default.
        /// </summary>
        public virtual List<EventsSubscriptionType> AvailableEventSubscribtions => new List<EventsSubscriptionType>
        {
            EventsSubscriptionType.PullPoint,
            EventsSubscriptionType.Base,
            EventsSubscriptionType.NotSet
        };
        public EventsSubscriptionType EventsNotificationMethod
        {
            get
            {
                return _subscritionMethod;
            }
            set
            {
                _subscritionMethod = value;
            }
        }
        public int EventsBaseNotificationPort
        {
            get
            {
                // Reading this property can probe local sockets and write log entries, because the
                // first read picks a port through GetUnusedPort and stores it.
                if (_eventsBaseNotificationPort != 0)
                {
                    return _eventsBaseNotificationPort;
                }
                else
                {
                    _eventsBaseNotificationPort = GetUnusedPort();
                    return _eventsBaseNotificationPort;
                }
            }
            set
            {
                _eventsBaseNotificationPort = value;
            }
        }
        #endregion AEvent
        /// <summary>
        /// Defaults to 554. LoadProfiles overwrites it from the first stream URI that carries a
        /// port, but only while the device is not yet configured.
        /// </summary>
        public int RtspPort
        {
            get
            {
                return _rtspPort;
            }
            set
            {
                _rtspPort = value;
            }
        }

        [XmlIgnore]
        public DeviceWS DeviceDiscoveryInfo
        {
            get
            {
                return _deviceDiscoveryInfo;
            }
            set
            {
                _deviceDiscoveryInfo = value;
            }
        }

        [XmlIgnore]
        public DeviceNVTClient Services
        {
            get
            {
                if (_services == null) _services = new DeviceNVTClient();
                return _services;
            }
        }

        [XmlIgnore]
        public List<string> ProfilesPaths
        {
            get
            {
                return _profilesPaths;
            }
            internal set
            {
                _profilesPaths = value;
            }
        }

        [XmlIgnore]
        public Profile[] Profiles
        {
            get
            {
                return ProfilesDict.Values.ToArray();
            }
        }

        /// <summary>
        /// Every video source from the last successful LoadProfiles, including sources with no
        /// stream. It is null until that first load, and UpdateChannelsConfiguration reads it
        /// directly.
        /// </summary>
        [XmlIgnore]
        [field: NonSerialized]
        internal List<VideoChannel> AvaliableChannels { get; private set; }

        public bool EnableAudioBackchannel { get; set; }

        public override bool IsCameraCanSpeak => EnableAudioBackchannel;

        /// <summary>
        /// True only for the two generic ONVIF device types. Model-specific derived types return
        /// false here.
        /// </summary>
        public bool IsOnvifGenericType
        {
            get
            {
                if (Type == DeviceType.IpDeviceOnvif
                    || Type == DeviceType.IpDeviceOnvifRtpUdp)
                    return true;
                return false;
            }
        }
        public override bool IsVODsupported => true;

        public override bool IsSetTimeSupported => true;

        /// <summary>
        /// Turned on when the camera sends an explicit motion-start state. It is reset only on
        /// connect. While it is on and EnableMotionTimeout is off, motion ends only on a stop
        /// message, never by timeout.
        /// </summary>
        protected bool MotionStartStopMode { get; set; }

        #region AEvent
        protected object SyncBaseSubscrition
        {
            get
            {
                // Created on first use rather than in a field initializer, so the lock object
                // exists on any instance before the first lock.
                if (_syncBaseSubscrition == null) _syncBaseSubscrition = new object();
                return _syncBaseSubscrition;
            }
        }

        /// <summary>
        /// Tests a port by binding a TcpListener to address:port and stopping it in finally. A
        /// SocketException, for example when the port is taken, gives false. A malformed address
        /// throws from IPAddress.Parse instead.
        /// </summary>
        public static bool IsFreeEventPort(string address, int port)
        {
            TcpListener tcpListener = null;
            try
            {
                IPEndPoint localEndp = new IPEndPoint(IPAddress.Parse(address), port);
                tcpListener = new TcpListener(localEndp);
                tcpListener.Start();
                return true;
            }
            catch (SocketException)
            {
            }
            finally
            {
                tcpListener?.Stop();
            }

            return false;
        }
        #endregion AEvent

        public override int GetPoints()
        {
            if (Type == DeviceType.IpDeviceOnvif || Type == DeviceType.IpDeviceOnvifRtpUdp)
            {
                // Counts channels that are not division streams and are neither Disabled nor
                // Div12, with a minimum of 1. Example: three such channels in Premium mode give 3
                // × 9 = 27; none in Basic mode gives 1 × 8 = 8.
                var vep = ChannelList.Where(ch => !ch.IsDivisionStream && ch.CameraStreamMode != CameraStreamMode.Disabled && ch.CameraStreamMode != CameraStreamMode.Div12).Count();
                vep = vep < 1 ? 1 : vep;
                switch (Root.ModeRun)
                {
                    case ApplicationMode.Premium:
                        return vep * 9;
                    case ApplicationMode.Basic:
                        return vep * 8;
                    case ApplicationMode.Demo:
                        return 0;
                    default:
                        return 13;
                }
            }
            else
            {
                // Types that are not generic ONVIF types get a fixed value per mode, whatever
                // their channel count.
                switch (Root.ModeRun)
                {
                    case ApplicationMode.Premium:
                        return 3;
                    case ApplicationMode.Basic:
                        return 2;
                    case ApplicationMode.Demo:
                        return 0;
                    default:
                        return 13;
                }
            }
        }

        public bool IsUnusedPort(int port)
        {
            // Binds to the first address the resolver returns for localhost. Unlike GetUnusedPort,
            // it does not check ports that other devices have chosen.
            IPAddress ipAddress = Dns.GetHostEntry("localhost").AddressList[0];
            try
            {
                TcpListener tcpListener = new TcpListener(ipAddress, port);
                tcpListener.Start();
                tcpListener.Stop();
                tcpListener = null;
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Given a prefix, it closes the current listener, starts a new one on that prefix and
        /// waits for a request. Given null, it only starts the next wait on the existing listener,
        /// which is how the callback keeps listening. Nothing is armed unless _isRunningEvents is
        /// set. A failure sleeps 1 second and sets _eventError so the timer rebuilds the
        /// subscription.
        /// </summary>
        public void BaseSubscription_NonblockingListener(string prefixes)
        {
            try
            {
                if (_result != null)
                    if (_result.IsCompleted == false)
                    {
                        try
                        {
                            _result.AsyncWaitHandle.Close();
                        }
                        catch (Exception ex)
                        {
                            if (_testMod)
                            {
                                Trace.WriteLine("### AsyncWaitHandle closing error " + ex.ToString());
                                Root.LogSystemObject.AddLogException("### AsyncWaitHandle closing error " + Address.GetAddress() + ex.ToString());
                            }
                        }
                    }

                if (_isRunningEvents)
                {
                    lock (SyncBaseSubscrition)
                    {
                        // The old listener is closed first so the new one can take the same prefix
                        // and port.
                        if (prefixes != null)
                        {
                            BaseSubscription_Close();
                            _listener = new HttpListener();
                            _listener.Prefixes.Add(prefixes);
                            _listener.Start();
                        }
                        if (_listener != null)
                            _result = _listener.BeginGetContext(BaseSubscription_ListenerCallback, _listener);
                    }
                }
            }
            catch (Exception ex)
            {
                if (_testMod)
                {
                    Trace.WriteLine("### nonBlocking Listener  error " + ex.ToString());
                    Root.LogSystemObject.AddLogException("### nonBlocking Listener  error " + Address.GetAddress() + ex.ToString());
                }
                Thread.Sleep(1000);
                _eventError = true;
            }
        }

        /// <summary>
        /// Handles one notification post: it reads the whole body, closes the response, parses the
        /// XML and dispatches the events. It re-arms only while connected, without errors, and only
        /// for the current listener. A callback from a replaced listener ends silently. When
        /// disconnected or after an error, the listener is closed instead.
        /// </summary>
        public void BaseSubscription_ListenerCallback(IAsyncResult result)
        {
            HttpListener listener = null;
            try
            {
                listener = (HttpListener)result.AsyncState;

                // Call EndGetContext to complete the asynchronous operation.
                if (listener.IsListening)
                {
                    var context = listener.EndGetContext(result);
                    //Process the request if there is one.
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    // The response is closed before parsing, so the camera gets its reply no
                    // matter how long dispatch takes.
                    context.Response.Close();

                    OnvifEventXml[] oes = OnvifEventXml.XmlParser(body);
                    DebugXmlParse(body);

                    CreateEventAndAddToCameras(oes);
                }
            }
            //got error from subscribtion
            catch (Exception ex)
            {
                if (_testMod)
                {
                    Trace.WriteLine("### listener callback error " + ex.ToString());
                    Root.LogSystemObject.AddLogException("### listener callback error " + Address.GetAddress() + ex.ToString());
                }
                _eventError = true;
                System.Threading.Thread.Sleep(5);
            }
            //exit listenet to basesubsription
            if (this.IsConnected && !_eventError && listener != null)
            {
                if (listener == _listener)
                    BaseSubscription_NonblockingListener(null);
            }
            else
                BaseSubscription_Close();
        }
        #region Abstact class
        /// <summary>
        /// Hook called by the common timer about every 1.5 seconds while connected. It does nothing
        /// here.
        /// </summary>
        public virtual void CReading() { }
        /// <summary>
        /// Returns true only when the device is not waiting for an explicit stop message and
        /// MotionTimeout has elapsed since the last motion start. Example: MotionStartStopMode on
        /// with EnableMotionTimeout off always gives false.
        /// </summary>
        internal bool DetectMotionIsStopped()
        {
            if (!WaitForMotionStopMessage())
            {
                if (MotionTimeout > 0 && Quasaren.Common.Static.Time.IsTimeout(MotionTimeout, IsMotionContinousStamp))
                    return true;
            }
            return false;
        }
        public override void SetOutput(int ch, bool state)
        {
            if (IsConnected)
            {
                // The base output state changes only after the device has accepted the relay
                // change.
                if (SetOutputOnDevice(ch, state))
                    base.SetOutput(ch, state);
            }
        }
        /// <summary>
        /// ch is a zero-based index into the relay list the device returns, which is fetched anew
        /// on each call. Example: ch 1 on a device with a single relay returns false without
        /// sending anything. Service faults propagate to the caller.
        /// </summary>
        public virtual bool SetOutputOnDevice(int ch, bool state)
        {
            Quasaren.Net.Onvif.deviceio.RelayOutput[] outputs = Services.DeviceIO.GetRelayOutputs();
            if (outputs != null && outputs.Length > ch)
                Services.DeviceIO.SetRelayOutputState(outputs[ch].token, state ? Quasaren.Net.Onvif.deviceio.RelayLogicalState.active : Quasaren.Net.Onvif.deviceio.RelayLogicalState.inactive);
            else
                return false;
            return true;
        }
        #endregion

        #region RootModel
        public override string OpenInit(ICmd cmd)
        {
            // Catches a stored timeout below 1, for example a serialized 0, and restores the
            // default of 15.
            if (MotionTimeout < 1)
                MotionTimeout = 15;
            return base.OpenInit(cmd);
        }
        #endregion

        #region Network
        /// <summary>
        /// Opens a TCP connection to the camera's HTTP port and reads this side's local endpoint.
        /// That gives the local interface address the camera can reach, converted to IPv4 form. Any
        /// failure gives 127.0.0.1. Callback URLs for base subscriptions are built from this
        /// address.
        /// </summary>
        protected string GetLocalAddress()
        {
            try
            {
                using (TcpClient tcpClient = new TcpClient(Address.GetAddress(), WWWPort))
                {
                    IPEndPoint endAddress = (IPEndPoint)tcpClient.Client.LocalEndPoint;
                    string retStr = endAddress.Address.MapToIPv4().ToString();
                    tcpClient.Close();
                    return retStr;
                }
            }
            catch
            {
                return "127.0.0.1";
            }
        }
        #endregion

        /// <summary>
        /// Scans upward from 8085. It takes the first port that binds on the localhost address and
        /// that no other OnvifDevice holds in its stored field. Devices still at 0 block nothing.
        /// Example: 8085 busy and 8086 held by another camera give 8087. If the scan reaches 65535
        /// without a match, 8085 is returned anyway.
        /// </summary>
        protected int GetUnusedPort()
        {
            HttpListener httpListener = null;
            TcpListener tcpListener;
            int eventsBaseNotificationPort = 8085;

            while (eventsBaseNotificationPort < 65535)
            {
                try
                {
                    if (_testMod)
                    {
                        Root.LogSystemObject.AddLogException("get port:" + eventsBaseNotificationPort.ToString() + " " + Address.GetAddress());
                    }
                    //Check if we can listen on if this port is used
                    IPAddress ipAddress = Dns.GetHostEntry("localhost").AddressList[0];
                    tcpListener = new TcpListener(ipAddress, eventsBaseNotificationPort);
                    tcpListener.Start();
                    tcpListener.Stop();
                    tcpListener = null;
                    if (_testMod)
                    {
                        Root.LogSystemObject.AddLogException("port :" + eventsBaseNotificationPort.ToString() + "  is ready and set to the camera" + Address.GetAddress());
                    }
                    //this port is free
                    bool portIsSelectedbyotherCamera = false;
                    foreach (var device in Root.BaseQuasarenRoot.Devices.Devices)
                    {
                        if (device is OnvifDevice)
                            if (((OnvifDevice)device)._eventsBaseNotificationPort == eventsBaseNotificationPort)
                                portIsSelectedbyotherCamera = true;
                    }
                    if (!portIsSelectedbyotherCamera)
                        return eventsBaseNotificationPort;
                }
                catch (Exception ex)
                {
                    if (httpListener != null)
                    {
                        httpListener.Abort();
                        tcpListener = null;
                    }
                    if (_testMod)
                    {
                        Root.LogSystemObject.AddLogException("Used port error :" + eventsBaseNotificationPort.ToString() + " " + Address.GetAddress() + ex.ToString());
                    }
                }
                eventsBaseNotificationPort++;
            }
            return 8085;
        }

        /// <summary>
        /// Aborts and drops the listener under the subscription lock. With no listener it only sets
        /// the field to null again.
        /// </summary>
        protected void BaseSubscription_Close()
        {
            lock (SyncBaseSubscrition)
            {
                if (_listener != null)
                    _listener.Abort();
                _listener = null;
            }
        }

        /// <summary>
        /// Maps one parsed notification to an event by substring tests on its topic, and the first
        /// matching branch wins. The specific motion topics are tested before the generic "Motion"
        /// test, and topics containing "MotionMatched" are never treated as motion. Motion stops
        /// and unrecognised data return EventType.Nothing, so they update state but emit no frame.
        /// Relay and input topics leave the motion state untouched.
        /// </summary>
        protected virtual IOnvifEvent ProcessOnvifEvent(OnvifEventXml onvifEvent)
        {
            IOnvifEvent currentEvent = new OnvifEvent(EventType.Nothing);
            if (onvifEvent.Topic.Contains("VideoSource/MotionAlarm"))
            {
                // Both "true" and "1" count as the start state, and both "false" and "0" as the
                // stop state.
                if (onvifEvent.DataContainsSimpleElements("State", "true") || onvifEvent.DataContainsSimpleElements("State", "1"))
                {
                    // enable alarm
                    MotionStartStopMode = true;
                    IsMotionContinous = true;
                    IsMotionContinousStamp = DateTime.Now;
                    currentEvent.EventType = EventType.Motion;
                }
                else
                            if (onvifEvent.DataContainsSimpleElements("State", "false") || onvifEvent.DataContainsSimpleElements("State", "0"))
                {
                    IsMotionContinous = false;
                    IsMotionContinousStamp = DateTime.MinValue;
                }
                else
                    DeveloperMenager.Log("ParseError  - [VideoSource/MotionAlarm]" + onvifEvent.ToString());
            }
            //Cell-MotionDetector
            else
            if (onvifEvent.Topic.Contains("CellMotionDetector/Motion") && !(onvifEvent.Topic.Contains("MotionMatched")))
            {
                if (onvifEvent.DataContainsSimpleElements("IsMotion", "true") || onvifEvent.DataContainsSimpleElements("State", "true"))
                {
                    // enable alarm
                    MotionStartStopMode = true;
                    IsMotionContinous = true;
                    IsMotionContinousStamp = DateTime.Now;
                    currentEvent.EventType = EventType.Motion;
                }
                else
                if (onvifEvent.DataContainsSimpleElements("IsMotion", "false") || onvifEvent.DataContainsSimpleElements("State", "false"))
                {
                    IsMotionContinous = false;
                    IsMotionContinousStamp = DateTime.MinValue;
                }
                else
                    DeveloperMenager.Log("ParseError  - [CellMotionDetector/Motion]" + onvifEvent.ToString());
            }
            //Wierd Motion
            else
            if (onvifEvent.Topic.Contains("Motion") && !(onvifEvent.Topic.Contains("MotionMatched")))
            {
                // In the generic motion branch, any data not matched as false or 0 counts as a
                // motion start. MotionStartStopMode is turned on only when the data holds true or
                // 1, so other start forms rely on the timeout to end.
                if (onvifEvent.DataContainsValue("false") || onvifEvent.DataContainsValue("0"))
                {
                    IsMotionContinous = false;
                    IsMotionContinousStamp = DateTime.MinValue;
                }
                else
                {
                    if (onvifEvent.DataContainsValue("true") || onvifEvent.DataContainsValue("1"))
                    {
                        MotionStartStopMode = true;
                    }
                    // enable alarm
                    IsMotionContinous = true;
                    IsMotionContinousStamp = DateTime.Now;
                    currentEvent.EventType = EventType.Motion;
                }
            }
            else //Relay
            if (onvifEvent.Topic.Contains("Device/Trigger/Relay"))
            {
                // Open and closed states become digital output alarms, while 1 and 0 become input
                // alarms. In both cases Parameter is left as constructed.
                if (onvifEvent.DataContainsSimpleElements("State", "open") || onvifEvent.DataContainsSimpleElements("LogicalState", "open"))
                    currentEvent.EventType = EventType.DigitalAlarmOn;
                else
                if (onvifEvent.DataContainsSimpleElements("State", "closed") || onvifEvent.DataContainsSimpleElements("LogicalState", "closed"))
                    currentEvent.EventType = EventType.DigitalAlarmOff;
                else
                if (onvifEvent.DataContainsSimpleElements("State", "1"))
                    currentEvent.EventType = EventType.AlarmOn;
                else
                if (onvifEvent.DataContainsSimpleElements("State", "0"))
                    currentEvent.EventType = EventType.AlarmOff;
                else
                    DeveloperMenager.Log("ParseError  - [Device/Trigger/Relay]" + onvifEvent.ToString());
            }
            else  //Binary
            if (onvifEvent.Topic.Contains("Device/Trigger/BinaryInput"))
            {
                if (onvifEvent.DataContainsSimpleElements("State", "1"))
                    currentEvent.EventType = EventType.AlarmOn;
                else
                if (onvifEvent.DataContainsSimpleElements("State", "0"))
                    currentEvent.EventType = EventType.AlarmOff;
                else
                    DeveloperMenager.Log("ParseError  - [Device/Trigger/BinaryInput]" + onvifEvent.ToString());
            }
            else //DigitalInput
            if (onvifEvent.Topic.Contains("DigitalInput"))
            {
                // LogicalState events carry the InputToken value, which later yields the input
                // index. The Level and plain-value forms always use "1", which maps to input index
                // 0.
                if (onvifEvent.DataContainsSimpleElements("LogicalState", "true"))
                {
                    currentEvent.Parameter = onvifEvent.sourceElementsValue("InputToken");
                    currentEvent.EventType = EventType.AlarmOn;
                }
                else
                if (onvifEvent.DataContainsSimpleElements("LogicalState", "false"))
                {
                    currentEvent.Parameter = onvifEvent.sourceElementsValue("InputToken");
                    currentEvent.EventType = EventType.AlarmOff;
                }
                else
                if (onvifEvent.DataContainsSimpleElements("Level", "1"))
                {
                    currentEvent.Parameter = "1";
                    currentEvent.EventType = EventType.AlarmOn;
                }
                else
                if (onvifEvent.DataContainsSimpleElements("Level", "0"))
                {
                    currentEvent.Parameter = "1";
                    currentEvent.EventType = EventType.AlarmOff;
                }
                else
                if (onvifEvent.DataContainsValue("false") || onvifEvent.DataContainsValue("0"))
                {
                    currentEvent.Parameter = "1";
                    currentEvent.EventType = EventType.AlarmOff;
                }
                else
                if (onvifEvent.DataContainsValue("true") || onvifEvent.DataContainsValue("1"))
                {
                    currentEvent.Parameter = "1";
                    currentEvent.EventType = EventType.AlarmOn;
                }
                else
                    DeveloperMenager.Log("ParseError  - [Device/Trigger/DigitalInput]" + onvifEvent.ToString());
            }
            // Every notification is logged with its mapped result, including those mapped to
            // Nothing.
            DeveloperMenager.Log($"{Type.ToString()} <{currentEvent.ToString()}> -> {onvifEvent.ToString()} ");
            return currentEvent;
        }

        /// <summary>
        /// Strips every non-digit from Parameter and subtracts 1, turning a one-based number into a
        /// zero-based index. Example: "Input_2" gives 2 − 1 = 1, and "1" gives 0. All digits are
        /// joined, so "In1_2" gives 12 − 1 = 11. No digits, a null parameter or an overflowing
        /// number returns DefaultValue. A bare "0" gives −1.
        /// </summary>
        private static int ConvertToIntWithDefault(IOnvifEvent currentEvent, int DefaultValue)
        {
            int result;
            try
            {
                var cleaned = Regex.Replace(currentEvent.Parameter, "[^0-9]", "");
                result = Convert.ToInt32(cleaned) - 1;
            }
            catch (Exception)
            {
                result = DefaultValue;
            }
            return result;
        }

        // Returns false if we are already in input alarm with no timeout
        private bool WaitForMotionStopMessage()
        {
            return MotionStartStopMode && !EnableMotionTimeout;
        }
        private void CreateEventAndAddToCameras(IOnvifEvent currentEvent)
        {
            // CreateEventFrame returns null for event types it does not build frames for. Ids are
            // then used up only by frames that are actually built.
            var dataFrame = CreateEventFrame(currentEvent);

            if (dataFrame != null)
            {
                dataFrame.head.Id = _eventId++;

                // pass the event to all cameras
                foreach (OnvifCamera cam in Cameras)
                    if (cam.State == ECameraState.Begin)
                        cam.DataBuffer.AddFrame(dataFrame);
            }
        }

        private void CreateEventAndAddToCameras(OnvifEventXml[] EventAsTable)
        {
            foreach (var xmlEvent in EventAsTable)
            {
                // Events are processed in document order, so a start and a stop in one message
                // apply in that sequence.
                var iEvent = ProcessOnvifEvent(xmlEvent);
                if (iEvent.EventType != EventType.Nothing)
                    CreateEventAndAddToCameras(iEvent);
            }
        }

        #region AEvent BaseSubscription
        /// <summary>
        /// Sets up a base subscription. If the event port cannot be bound, it flags an error and
        /// sleeps 2 seconds so the timer retries. Otherwise it opens the listener, sends Subscribe
        /// with a 60-second initial termination, and points the events client at the returned
        /// subscription address. In every path it then enables the renew timer.
        /// </summary>
        private void BaseSubscription()
        {
            _testMod = File.Exists(Path.Combine(Paths.ConfigurationDirectory, "DeveloperConfig\\onvif.test"));

            //Port is not free - show a massege to user
            if (!CheckEventPort())
            {
                if (Quasaren.Common.Static.Version.TestMode || _testMod)
                    TextState = "Change events port";
                _eventError = true;
                Thread.Sleep(2000);
            }
            else
            {
                if (Quasaren.Common.Static.Version.TestMode || _testMod)
                    TextState = "";

                if (_testMod)
                {
                    Trace.WriteLine("### start new subscription  ");
                    Root.LogSystemObject.AddLogException("### start new subscription " + Address.GetAddress());
                }
                _eventError = false;

                try
                {
                    _pref = null;

                    int port = EventsBaseNotificationPort;
                    // The prefix ends at "/", so the listener also receives posts to the
                    // /subscription-1 consumer address sent in the request.
                    _pref = "http://" + GetLocalAddress() + ":" + port.ToString() + "/";
                    BaseSubscription_NonblockingListener(_pref);
                    var subscribeRequest = new Subscribe()
                    {
                        ConsumerReference = new EndpointReferenceType() { Address = new AttributedURIType { Value = "http://" + GetLocalAddress() + ":" + port.ToString() + "/subscription-1" } },
                        InitialTerminationTime = "PT60S",
                    };
                    if (_testMod)
                        Root.LogSystemObject.AddLogException("### subscription starting " + Address.GetAddress());
                    var subscribeResponse = Services.NotificationProducerClient1.Subscribe(subscribeRequest);
                    if (_testMod)
                        Root.LogSystemObject.AddLogException("### subscription starded succesful " + Address.GetAddress());
                    _subscribeRefParameters = subscribeResponse?.SubscriptionReference?.ReferenceParameters;
                    Services.ResetEvents(subscribeResponse.SubscriptionReference.Address.Value, _subscribeRefParameters);

                }
                catch (Exception ex)
                {
                    if (_testMod)
                    {
                        Trace.WriteLine("### new subscription crash  " + ex.ToString());
                        Root.LogSystemObject.AddLogException("### new subscription crash " + Address.GetAddress() + ex.ToString());
                    }
                    try
                    {
                        //probably last subscription is still exist
                        Services.SubscriptionManager.Unsubscribe(new Unsubscribe());
                    }
                    catch (Exception ex1)
                    {
                        if (_testMod)
                        {
                            Trace.WriteLine("### Unsubscribe crash in basesubscription method " + ex1.ToString());
                            Root.LogSystemObject.AddLogException("### Unsubscribe crash in basesubscription method " + Address.GetAddress() + ex1.ToString());
                        }
                    }
                    // Setting the error makes the first timer tick close the listener and call
                    // this method again.
                    _eventError = true;
                }
            }

            try
            {
                if (_baseSubscriptionTimer == null)
                {
                    _baseSubscriptionTimer = new System.Timers.Timer(1500);
                    _baseSubscriptionTimer.Elapsed += baseSubscriptionTimer_Elapsed;
                }

                // Backdated 16 seconds, one more than the renew threshold, so the first tick
                // renews at once.
                _eventTimeStamp = DateTime.Now.AddSeconds(-16);
                _baseSubscriptionTimer.Enabled = true;
            }
            catch { }
        }

        /// <summary>
        /// Only base-subscription mode needs a free local port. For pull-point or no events it
        /// always returns true. The bind test uses the interface address that GetLocalAddress
        /// finds.
        /// </summary>
        protected bool CheckEventPort()
        {
            if(EventsNotificationMethod == EventsSubscriptionType.Base)
                if (IsFreeEventPort(GetLocalAddress(), EventsBaseNotificationPort) == false)
                {
                    string msg = "OnvifDevice: CheckEventPort fail " + Address.GetAddress() + ":" + EventsBaseNotificationPort.ToString();
                    Trace.WriteLine(msg);
                    if (_testMod)
                        Root.LogSystemObject.AddLogException(msg);
                    return false;
                }
            return true;
        }
        #endregion AEvent

        protected override ICamera CreateDefaultCamera()
        {
            return new OnvifCamera(this, 0);
        }

        #region DeviceState
        protected override ReturnCode DoConnect()
        {
            _testMod = File.Exists(Path.Combine(Paths.ConfigurationDirectory, "DeveloperConfig\\onvif.test"));

            // Motion state is cleared so that motion from an earlier session cannot count as
            // ongoing.
            MotionStartStopMode = false;
            IsMotionContinous = false;
            IsMotionContinousStamp = DateTime.MinValue;

            UpdateStreamsConnectionType();
            ReturnCode rc = base.DoConnect();

            //test tcp port before connect
            bool tcpFreeResult = false;
            try
            {
                // Create a TCP/IP socket.
                using (TcpClient tcpClient = new TcpClient())
                {
                    // Probes the camera's HTTP port with a 5-second wait before any SOAP call. If
                    // the socket is not connected by then, the attempt ends as
                    // Err_OnvifConnect_PortClosed.
                    var result = tcpClient.BeginConnect(
                                    Address.GetIP().ToString(),
                                    WWWPort,
                                    null, null);

                    var success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(5));
                    if (!tcpClient.Connected)
                    {
                        throw new Exception("Failed to connect.");
                    }
                    tcpClient.EndConnect(result);
                    tcpFreeResult = true;
                }
            }
            catch (Exception) 
            {
            }

            if (!tcpFreeResult)
                return ReturnCode.Err_OnvifConnect_PortClosed;

            // Credentials are removed before the first call, so the date-and-time request is made
            // unauthenticated.
            Services.CommandTimeout = 10000;
            Services.RemoveCredentials();
            Services.Url = string.Format("http://{0}:{1}/onvif/device_service", Address.GetIP(), WWWPort);
 
            // Calculate "camera to PC" time offset.
            var pcSystemDateTime = DateTime.Now;
            try
            {
                var systemDateTime = Services.Device.GetSystemDateAndTime();
                var cameraSystemDateTime = new DateTime(systemDateTime.UTCDateTime.Date.Year,
                                                        systemDateTime.UTCDateTime.Date.Month,
                                                        systemDateTime.UTCDateTime.Date.Day,
                                                        systemDateTime.UTCDateTime.Time.Hour,
                                                        systemDateTime.UTCDateTime.Time.Minute,
                                                        systemDateTime.UTCDateTime.Time.Second,
                                                        DateTimeKind.Utc);
                // Offset is camera UTC minus PC UTC. Example: the camera reads 12:00:05 UTC while
                // the PC reads 12:00:00 UTC, giving +5 seconds. The camera value is already UTC,
                // so ToUniversalTime leaves it unchanged.
                Services.TimeOffset = cameraSystemDateTime.ToUniversalTime() - DateTime.Now.ToUniversalTime();
            }
            catch (Exception ex)
            {
                // Only an unreachable endpoint or a timeout aborts the connect. Other faults
                // continue and leave TimeOffset as it was.
                if (ex is EndpointNotFoundException ||
                    ex is System.TimeoutException)
                    return ReturnCode.Err_OnvifConnect_PortClosed;
            }

            if (!string.IsNullOrEmpty(Login) || !string.IsNullOrEmpty(Password))
            {
                // Update login password
                Services.SetCredentials(Login, Password);
                // Check user's rights
                try
                {
                    // Repeats the call with credentials to check the login works. Any failure ends
                    // the connect.
                    Services.Device.GetSystemDateAndTime();
                }
                catch (Exception)
                {
                    return ReturnCode.Err_OnvifConnect_PortClosed;
                }
            }

            try
            {
                if (!CheckDeviceModel())
                    return ReturnCode.Err_OnvifConnect_ConnectionClosed;

                UpdateDeviceInfo();
                if (_commonTimer == null)
                {
                    _commonTimer = new System.Timers.Timer(1500);
                    _commonTimer.Elapsed += commonTimer_Elapsed;
                }
                _commonTimer.Enabled = true;
                // Event subscription starts whether profiles loaded or not. OK is returned only
                // when at least one camera initialised; otherwise the base connect result is
                // returned.
                if (UpdateProfiles())
                {
                    SubscribeEvents();
                    return ReturnCode.OK;
                }
                else
                {
                    SubscribeEvents();
                }
            }
            catch (Exception ex)
            {
                // A fault whose message contains "Bad Request" is treated as wrong credentials and
                // sets the Unauthorized state.
                if (ex.Message.Contains("Bad Request"))
                {
                    State = DeviceIPState.Unauthorized;
                    return ReturnCode.Err_DeviceConnect_WrongPassword;
                }
                else
                    return ReturnCode.Err_OnvifConnect_PortClosed;
            }

            return rc;
        }

        /// <summary>
        /// The thread is a background thread, so it does not keep the process alive. If a previous
        /// event thread is still alive, no second one starts.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
           _subscribeRefParameters = null;
            if (_thrRealTimeMotionDetection == null || !_thrRealTimeMotionDetection.IsAlive)
            {
                _isRunningEvents = true;
                _thrRealTimeMotionDetection = new Thread(OnvifMotionDetection);
                _thrRealTimeMotionDetection.IsBackground = true;
                _thrRealTimeMotionDetection.Start();
            }
        }

        protected virtual void UnsubscribeEvents()
        {
            // The flag is cleared and the events client closed before Join, so the pull loop can
            // see the change and exit. Join has no timeout, and in pull mode it can wait out a
            // sleep of up to 3 seconds.
            _isRunningEvents = false;
            Services?.CloseEvents();
            IsMotionContinous = false;
            IsMotionContinousStamp = DateTime.MinValue;
            _thrRealTimeMotionDetection?.Join();
            try
            {
                if (_baseSubscriptionTimer != null)
                    _baseSubscriptionTimer.Enabled = false;
            }
            catch { }
            if (_commonTimer != null)
                _commonTimer.Enabled = false;
            try
            {
                BaseSubscription_Close();
            }
            catch { }
            _subscribeRefParameters = null;
        }

        protected override void OnConnectionLost(DeviceIPEventArgs e)
        {
            UnsubscribeEvents();
            try
            {
                Services.Close();
            }
            catch { }
            base.OnConnectionLost(e);
        }

        protected override ReturnCode DoDisconnect()
        {
            UnsubscribeEvents();
            try
            {
                Services.Close();
            }
            catch { }

            return base.DoDisconnect();
        }

        /// <summary>
        /// Fills the cached DeviceInformation through its out fields, then reads all capabilities.
        /// Each service address the camera reports is rewritten to the configured IP and HTTP port
        /// before the client is pointed at it. The DIO is rebuilt when its input or output counts
        /// differ from the camera's. Any exception, including a capabilities reply with no
        /// Device.IO section, returns false.
        /// </summary>
        protected virtual bool UpdateDeviceInfo()
        {
            try
            {
                if (_deviceInfo == null)
                    _deviceInfo = new DeviceInformation();

                DeviceInformation device = _deviceInfo;

                string errorResult = Services.Device.GetDeviceInformation(
                                        out device.model,
                                        out device.firmwareVerion,
                                        out device.serialnumber,
                                        out device.hardwareId);

                _capabilites = Services.Device.GetCapabilities(new CapabilityCategory[] { });
                if (_capabilites != null)
                {
                    if (_capabilites.Media != null && !string.IsNullOrEmpty(_capabilites.Media.XAddr))
                        Services.SetMediaURL(ReplaceIP(_capabilites.Media.XAddr));
                    if (_capabilites.Events != null && !string.IsNullOrEmpty(_capabilites.Events.XAddr))
                        Services.SetEventsURL(ReplaceIP(_capabilites.Events.XAddr), _subscribeRefParameters);
                    if (_capabilites.PTZ != null && !string.IsNullOrEmpty(_capabilites.PTZ.XAddr))
                        Services.SetPtzURL(ReplaceIP(_capabilites.PTZ.XAddr), null);
                    if (_capabilites.Imaging != null && !string.IsNullOrEmpty(_capabilites.Imaging.XAddr))
                        Services.SetImagingURL(ReplaceIP(_capabilites.Imaging.XAddr), null);
                    var connectors = _capabilites.Device.IO.InputConnectors;
                    var outputs = _capabilites.Device.IO.RelayOutputs;
                    if (DIO == null || outputs != DIO.Outputs.Count || connectors != DIO.Inputs.Count)
                        CreateDIO(connectors, outputs);
                }
                return true;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Queries the event properties and traces each topic's first child and grandchild names.
        /// UpdateProfiles calls it only in test mode. It returns true when the call succeeded, even
        /// if no topics were reported.
        /// </summary>
        protected bool DetectEventsTypes()
        {
            bool firstConnect = false;
            string[] messageContentFilterDialect = null;
            string[] messageContentSchemaLocation = null;
            string[] producerPropertiesFilterDialect = null;
            string[] producerPropertiesSchemaLocation = null;
            XmlElement[] Any = null;
            try
            {
                var g = Services.Events.GetEventProperties(
                                    out firstConnect,
                                    out _eventsTopicType,
                                   out messageContentFilterDialect,
                                   out messageContentSchemaLocation,
                                   out producerPropertiesFilterDialect,
                                   out producerPropertiesSchemaLocation,
                                   out Any);
                if (_eventsTopicType != null)
                    if (_eventsTopicType.Any != null)
                    {
                        StringBuilder builder = new StringBuilder(string.Format("Onvif device {0}: Events types detected: ", ToString()));
                        foreach (XmlElement item in _eventsTopicType.Any)
                        {
                            if (item.HasChildNodes == true)
                            {
                                // Trimming the inner XML removes leading whitespace, so FirstChild
                                // is the element rather than a whitespace text node.
                                item.InnerXml = item.InnerXml.Trim();
                                builder.Append(Environment.NewLine + item.FirstChild!.Name + "_" + item.FirstChild.FirstChild?.Name);
                            }
                        }
                        Trace.WriteLine(builder);
                    }
                    else
                    {
                        Trace.WriteLine(string.Format("Onvif device {0}: no event rules", ToString()));
                    }

                return true;
            }
            catch (Exception)
            {

            }
            finally { }

            return false;
        }

        /// <summary>
        /// Returns true when at least one camera's InitCamera returns OK after the profiles are
        /// reloaded.
        /// </summary>
        protected virtual bool UpdateProfiles()
        {
            bool profileLoaded = false;
            LoadProfiles();
            foreach (ICamera cam in _cameras)
            {
                ReturnCode result = cam.InitCamera();
                if (result == ReturnCode.OK)
                    profileLoaded = true;
            }
            if (Quasaren.Common.Static.Version.TestMode)
                DetectEventsTypes();
            return profileLoaded;
        }

        /// <summary>
        /// Builds one VideoChannel per distinct video source token. For each profile tied to a
        /// known source, it requests a stream URI and adds a stream with that RTSP path. Channel
        /// and camera layout is created only on the first, unconfigured load; later loads refresh
        /// AvaliableChannels and the cameras' path lists. An HTTP 401 reply raises an
        /// authorisation-failed frame. All failures return false.
        /// </summary>
        internal bool LoadProfiles()
        {
            try
            {
                var profiles = Services.Media.GetProfiles();
                Dictionary<string, VideoChannel> channels = new Dictionary<string, VideoChannel>();
                var streamSetup = new StreamSetup();
                streamSetup.Stream = StreamType.RTPUnicast;
                streamSetup.Transport = new Transport();
                streamSetup.Transport.Protocol = ConnectionType == ConnectionType.Tcp ? TransportProtocol.UDP : TransportProtocol.RTSP;
                var sources = Services.Media.GetVideoSources();
                foreach (var s in sources)
                {
                    // Only unique values
                    if (!channels.ContainsKey(s.token))
                        channels[s.token] = new VideoChannel();
                }

                for (int i = 0; i < profiles.Count(); i++)
                {
                    var profile = profiles[i];
                    // Profiles with no source configuration, or with a source token missing from
                    // the source list, get no stream.
                    if (profile.VideoSourceConfiguration?.SourceToken != null && channels.TryGetValue(profile.VideoSourceConfiguration.SourceToken, out VideoChannel channel))
                    {
                        var mediaUri = Services.Media.GetStreamUri(streamSetup, profile.token);
                        var pathIP = AddressIP.Create(mediaUri.Uri);
                        channel.Streams.Add(new VideoStream()
                        {
                            RtspPath = pathIP.Path,
                            StreamProfile = profile
                        });
                        ProfilesDict[pathIP.Path] = profile;
                        // A port of 0 from the URI leaves RtspPort unchanged.
                        if (!IsConfigured && pathIP.Port != 0)
                            RtspPort = pathIP.Port;
                    }
                }

                if (!IsConfigured)
                    ConfigureChannels(channels.Values.ToList());
                AvaliableChannels = channels.Values.ToList();
                UpdateChannelsConfiguration();

                return true;
            }
            catch (WebException ex)
            {
                using (var response = ex.Response as HttpWebResponse)
                {
                    if (response != null)
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                            ProcessEventFrame(this, new DataFlowEventArgs(DataFrame.CreateFrame_eAuthorizationFailed()));
                        response.Close();
                    }
                }
                return false;
            }
            catch (Exception ex1)
            {
                // A device that does not implement the media calls returns false without raising
                // an authorisation frame.
                if (ex1.Message.Contains("Optional Action Not Implemented"))
                    return false;

                var ex2 = ex1.InnerException as WebException;
                if (ex2 != null)
                {
                    using (var response = ex2.Response as HttpWebResponse)
                    {
                        if (response != null)
                        {
                            if (response.StatusCode == HttpStatusCode.Unauthorized)
                                ProcessEventFrame(this, new DataFlowEventArgs(DataFrame.CreateFrame_eAuthorizationFailed()));
                            response.Close();
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gives each channel with streams two cameras in sequence, main then sub, adding cameras
        /// until there are twice as many as channels. Example: two such channels use cameras 0 and
        /// 1, then 2 and 3. Extra cameras are never removed. Each camera gets all of its channel's
        /// paths.
        /// </summary>
        private void ConfigureChannels(List<VideoChannel> channels)
        {
            int index = 0;
            // A video source that no profile uses has no stream and gets no cameras.
            channels = channels.Where(x => x.Streams.Count > 0).ToList();

            while (Cameras.Count < channels.Count * 2)
            {
                ICamera cam = CreateDefaultCamera();
                ChannelAdd(cam);
            }

            foreach (var videoChannel in channels)
            {
                OnvifCamera main = Cameras[index++] as OnvifCamera;
                OnvifCamera sub = Cameras[index++] as OnvifCamera;

                string camName = null;
                VideoStream stream = videoChannel.Streams.FirstOrDefault();

                videoChannel.Streams.ForEach(x =>
                {
                    main.AvailablePaths.Add(x.RtspPath);
                    sub.AvailablePaths.Add(x.RtspPath);
                });

                // With several channels on a generic ONVIF type, both cameras take the name of the
                // video source configuration. Otherwise an existing name is kept, or a unique name
                // is generated.
                if (channels.Count > 1 && IsOnvifDeviceType())
                    camName = stream.StreamProfile?.VideoSourceConfiguration?.Name;

                main.Path = stream.RtspPath;
                main.Name = camName ?? (string.IsNullOrWhiteSpace(main.Name) ? Root.GetUniqueCameraName() : main.Name);

                // The sub stream is the second stream when there are more than two, and otherwise
                // the last one. Example: 1 stream gives the same path as main, while 2, 3 or 4
                // streams all give the second.
                if (videoChannel.Streams.Count > 2)
                    stream = videoChannel.Streams[1];
                else
                    stream = videoChannel.Streams.LastOrDefault();

                sub.Path = stream.RtspPath;
                sub.Name = camName ?? (string.IsNullOrWhiteSpace(sub.Name) ? Root.GetUniqueCameraName() : sub.Name);
            }
            this.ConfigureStreamMode(DeviceStreamMode.One);
        }

        /// <summary>
        /// Gives every OnvifCamera the paths of all streams across all channels. Lists are compared
        /// only by count, so a list with the same count and different paths is left as it is.
        /// </summary>
        protected void UpdateChannelsConfiguration()
        {
            var paths = AvaliableChannels.SelectMany(x => x.Streams).Select(y => y.RtspPath).ToList();
            if (paths?.Count > 0)
            {
                foreach (OnvifCamera camera in Cameras.Where(x => x is OnvifCamera))
                {
                    if (camera.AvailablePaths.Count != paths.Count)
                    {
                        camera.AvailablePaths.Clear();
                        camera.AvailablePaths.AddRange(paths);
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the profile again by its token and replaces the stored one. It returns false
        /// when the path is unknown or the device returns nothing.
        /// </summary>
        internal bool ReloadProfile(string path)
        {
            if (ProfilesDict.TryGetValue(path, out Profile pr))
            {
                var updated = Services.Media.GetProfile(pr.token);
                if (updated != null)
                {
                    ProfilesDict[path] = updated;
                    return true;
                }
            }
            return false;
        }

        protected override void OnConnectionTypeChanged(ConnectionType ct)
        {
            base.OnConnectionTypeChanged(ct);
            UpdateStreamsConnectionType();
        }

        /// <summary>
        /// HttpTunneling maps to TCP and Multicast to multicast streaming. Tcp and every other type
        /// fall through to UDP. Every camera must be an RtspCamera, and the change is made under
        /// LockObject.
        /// </summary>
        protected void UpdateStreamsConnectionType()
        {
            var type = ConnectionType;
            var rtspMode = StreamingMode.Udp;
            if (type == ConnectionType.Udp)
                rtspMode = StreamingMode.Udp;
            else if (type == ConnectionType.HttpTunneling)
                rtspMode = StreamingMode.Tcp;
            else if (type == ConnectionType.Multicast)
                rtspMode = StreamingMode.Multicast;
            lock (LockObject)
            {
                foreach (RtspCamera cm in Cameras)
                    cm.SetStreamingMode(rtspMode);
            }
        }

        #endregion DeviceState
        protected override ReturnCode InitVar()
        {
            return base.InitVar();
        }

        /// <summary>
        /// Only the first camera is handled. Face data first has its image stored, and the returned
        /// path is saved on the event. The frame is injected only when SetAnalyticsState accepts
        /// it. Exceptions are swallowed.
        /// </summary>
        protected void AnalyticEventTrigger(AnalysisDetection frame)
        {
            if (frame == null)
                return;
            try
            {
                for (int i = 0; i < Cameras.Count; i++)
                {
                    if (i == 0)
                    {
                        if (frame is VideoAnalyticDetectionEventWithData detectData)
                        {
                            if (detectData.Data is FaceEventData faceData)
                                detectData.ImagePath = Root.EventsImagesModule.Add(detectData.LogMessage,
                                    faceData.ImageString, faceData.TemperatureRanges);
                        }

                        if (AnalysisPacketStatic.SetAnalyticsState(Cameras[i], frame))
                            InjectEventFrame(FrameType.eDEC_Analytic_DetectionEvent, frame, Cameras[i]);
                    }
                }
            }
            catch (Exception) { }
        }

        protected override void OnFirstConnection()
        {
            // PTZ is enabled on every camera when the first profile carries a PTZ configuration.
            if (Profiles?.FirstOrDefault()?.PTZConfiguration != null)
                Cameras.Cast<OnvifCamera>().ToList().ForEach(x => x.EnabledPtz = true);
            
            base.OnFirstConnection();
        }

        #region Device Information

        protected Quasaren.Net.Onvif.devicemgmt.Capabilities GetCapabilities()
        {
            // Passes a one-element array holding the enum's default value.
            return Services.Device.GetCapabilities(new CapabilityCategory[1]);
        }

        protected DeviceInformation GetDeviceInformation()
        {
            DeviceInformation device = new DeviceInformation();
            // When Services.Device is null, the call is skipped and the returned object keeps its
            // default fields.
            string errorResult = Services?.Device?.GetDeviceInformation(
                                    out device.model,
                                    out device.firmwareVerion,
                                    out device.serialnumber,
                                    out device.hardwareId);
            return device;
        }

        protected PhysicalAddress GetMAC()
        {
            var netInterfaces = Services.Device.GetNetworkInterfaces();
            // Uses only the first network interface, so an empty list throws.
            var sMac = netInterfaces[0].Info.HwAddress;
            return CalsavexMACs.MacFromString(sMac);
        }

        protected virtual bool CheckDeviceModel()
        {
            var modelName = GetModelName();
            // Generic ONVIF devices always pass. A model-specific type in the camera-series list
            // fails when the reported model is not a valid submodel for it.
            if (Type != DeviceType.IpDeviceOnvif)
            {
                if (DeviceTypeSupported.GetSeriesOfCameras().Contains(Type))
                    if(!DeviceTypeSupported.IsDeviceSubmodelCorrect(Type, modelName))
                        return false;
            }
            return true;
        }

        protected override string GetModelName()
        {
            var device = GetDeviceInformation();
            // Falls back to the stored ModelName when the device reports no model.
            return string.IsNullOrEmpty(device.model) ? base.ModelName : device.model;
        }
        #endregion
        protected bool IsOnvifDeviceType()
        {
            if (Type == DeviceType.IpDeviceOnvif ||
                Type == DeviceType.IpDeviceOnvifRtpUdp)
                return true;
            return false;
        }
        #region Override TimeStamps
        public Quasaren.Net.Onvif.devicemgmt.NTPInformation GetNTP()
        {
            // Returns null when disconnected or when either call fails.
            if (IsConnected)
            {
                try
                {
                    var time = Services.Device.GetSystemDateAndTime();
                    var timerType = time.DateTimeType;
                    return Services.Device.GetNTP();
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return null;
        }

        public bool SetNTP(string address)
        {
            if (IsConnected)
            {
                var manual = false;
                NetworkHost host;
                // A string that parses as an IP address is sent as an address. Anything else is
                // sent as a DNS host name.
                if (IPAddress.TryParse(address, out _))
                    host = new NetworkHost()
                    {
                        IPv4Address = address
                    };
                else
                    host = new NetworkHost()
                    {
                        DNSname = address,
                        Type = NetworkHostType.DNS
                    };
                var ntpServers = new NetworkHost[] { host };

                try
                {
                    Services.Device.SetNTP(manual, ntpServers);
                    // After the server is set, the device is switched to NTP time mode with the
                    // daylight flag off and no time zone or time.
                    Services.Device.SetSystemDateAndTime(SetDateTimeType.NTP, false, null, null);
                    return true;
                }
                catch (Exception ex)
                {
                    if (Quasaren.Common.Static.Version.TestMode)
                        Root.LogSystemObject.AddLogException("[NtpAddress]" + ex.Message);
                    return false;
                }
            }
            return false;
        }

        public override bool SetDeviceTime(DateTime time)
        {
            // The caller's fields are sent as given, with no conversion to UTC, together with the
            // local zone as a POSIX TZ string and the daylight flag on.
            string tzStandard = PosixTimeZone.FromTimeZoneInfo(TimeZoneInfo.Local);
            var utcDateTime = new Quasaren.Net.Onvif.devicemgmt.DateTime()
            {
                Time = new Quasaren.Net.Onvif.devicemgmt.Time()
                {
                    Hour = time.Hour,
                    Minute = time.Minute,
                    Second = time.Second
                },
                Date = new Quasaren.Net.Onvif.devicemgmt.Date()
                {
                    Day = time.Day,
                    Month = time.Month,
                    Year = time.Year
                }
            };
            try
            {
                Services.Device.SetSystemDateAndTime(SetDateTimeType.Manual, true, new Quasaren.Net.Onvif.devicemgmt.TimeZone { TZ = tzStandard }, utcDateTime);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public override DateTime GetDeviceTime()
        {
            // Returns the camera's UTC clock as a UTC-kind value. On any failure it logs and
            // returns DateTime.MinValue.
            DateTime deviceTime = DateTime.MinValue;
            try
            {
                var systemDateTime = Services.Device.GetSystemDateAndTime();
                deviceTime = new DateTime(systemDateTime.UTCDateTime.Date.Year,
                                                        systemDateTime.UTCDateTime.Date.Month,
                                                        systemDateTime.UTCDateTime.Date.Day,
                                                        systemDateTime.UTCDateTime.Time.Hour,
                                                        systemDateTime.UTCDateTime.Time.Minute,
                                                        systemDateTime.UTCDateTime.Time.Second,
                                                        DateTimeKind.Utc);
                return deviceTime;
            }
            catch (Exception e)
            {
                Root.LogException($"OnvifDevice.GetDeviceTime: {e}");
            }
            return DateTime.MinValue;
        }
        #endregion Override TimeStamps

        private void commonTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (IsConnected == false)
                return;
            // The timer is disabled while the work runs so that ticks never overlap. A
            // disconnected tick returns early and leaves the timer enabled.
            _commonTimer.Enabled = false;

            CReading();
            UpdateDIO();

            _commonTimer.Enabled = true;
        }
        private void baseSubscriptionTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer is disabled first. A tick while disconnected then leaves it off until
            // BaseSubscription enables it again.
            _baseSubscriptionTimer.Enabled = false;

            if (IsConnected == false)
                return;

            // Renews once the last renew is more than 15 seconds old, each time asking for another
            // 60 seconds. Example: a renew at 10:00:00 makes the first tick after 10:00:15 renew
            // again, about 16.5 seconds later, well inside the 60-second term.
            if (DateTime.Now.AddSeconds(-15) > _eventTimeStamp)
            {
                try
                {
                    Renew renew = new Renew();
                    renew.TerminationTime = "PT60S";
                    RenewResponse renewResponse = Services.SubscriptionManager.Renew(renew);
                    _eventTimeStamp = DateTime.Now;
                    Trace.WriteLine("### Renew SEND ");
                }

                //got error from subscribtion should reset it
                catch (Exception ex)
                {
                    Trace.WriteLine("### Renew command error " + ex.ToString());
                    if (_testMod)
                        Root.LogSystemObject.AddLogException("### Renew command error " + Address.GetAddress() + ex.ToString());
                    try
                    {
                        Services.SubscriptionManager.Unsubscribe(new Unsubscribe());
                    }
                    catch (Exception ex1)
                    {
                        Trace.WriteLine("### unsubscribe error in renew timer  " + ex1.ToString());
                        if (_testMod)
                            Root.LogSystemObject.AddLogException("### unsubscribe error in renew timer" + Address.GetAddress() + ex1.ToString());
                    }
                    _eventError = true;
                }
            }
            // After a renew or listener error, the listener is closed and the whole subscription
            // rebuilt. BaseSubscription enables the timer again itself.
            if (_eventError)
            {
                Trace.WriteLine("### got error and restart basesubscription method ");
                if (_testMod)
                    Root.LogSystemObject.AddLogException("### got error and restart basesubscription method " + Address.GetAddress());
                Thread.Sleep(5);
                _eventError = false;
                BaseSubscription_Close();
                BaseSubscription();
            }
            _baseSubscriptionTimer.Enabled = true;
        }

        private void UpdateDIO()
        {
        }
        #region Events Core

        /// <summary>
        /// The outer loop creates a pull-point subscription lasting 600 seconds and aims the events
        /// client at its address, rewritten to this device's address and HTTP port. The inner loop
        /// starts a PullMessages request only when no earlier one is pending. Each request waits up
        /// to one minute for up to 1024 messages. Its continuation dispatches the messages and then
        /// renews for two minutes. A failed renew unsubscribes and ends the inner loop, so the
        /// outer loop subscribes again.
        /// </summary>
        private void PullPointSubscription()
        {
            Unsubscribe un;
            System.ServiceModel.EndpointAddress pullpointEA;
            DateTime dt;
            EndpointReferenceType sref;
            FilterType ft;
            System.Xml.XmlElement[] el;
            DateTime termtime;
            DateTime? ctime;

            try
            {
                un = new Unsubscribe();
                ft = null;
                el = null;
                string uuid = "";
                string pullmessagesaddr = "";
                EventType currentEventType = EventType.Nothing;
                uint eventscounter = 0;

                while (_isRunningEvents)
                {
                    NotificationMessageHolderType[] nmTable = null;
                    sref = null;// subscription
                    termtime = DateTime.Now;  // Termination time
                    ctime = DateTime.Now; // CurrentTime
                    DateTime maxFrameTime = DateTime.Now.AddSeconds(3);

                    //create puling point:
                    try
                    {
                        // Any failure while creating or using the subscription resets the events
                        // client and retries after 100 ms.
                        sref = Services.Events.CreatePullPointSubscription(ft, "PT600S", null, out el, out termtime, out ctime);
                        string localAddress = Address.GetAddress() + ":" + WWWPort.ToString();
                        string _url = OnvifStaticTools.ReplaceToQUASARENAddr(sref.Address.Value, localAddress);
                        dt = DateTime.Now;
                        pullpointEA = new System.ServiceModel.EndpointAddress(_url);
                        Renew rnw = new Renew();
                        rnw.TerminationTime = "PT2M";
                        Services.ResetEvents(_url, null);
                        Task pullingTask = null;
                        DateTime lastTaskCompleted = DateTime.MinValue;
                        bool isPullError = false;
                        bool pulling = true;
                        while (pulling && _isRunningEvents)
                        {
                            if (pullingTask == null || pullingTask.IsCompleted)
                            {
                                pullingTask = Services.PullPointSubscriptionClient1.PullMessagesAsync(
                                new PullMessagesRequest("PT1M", 1024, el)
                                ).ContinueWith((response) =>
                                {
                                    try
                                    {
                                        // Runs on a task-pool thread and shares pulling,
                                        // isPullError and pullingTask with the polling loop
                                        // through the closure.
                                        nmTable = response.Result?.NotificationMessage;
                                        if (nmTable?.Length > 0)
                                        {
                                            for (int i = 0; i < nmTable.Length; i++)
                                            {
                                                string body = OnvifEventXml.NotifyToString(nmTable[i]);
                                                OnvifEventXml[] EventAsTable = OnvifEventXml.XmlParser(body);
                                                DebugXmlParse(body);
                                                CreateEventAndAddToCameras(EventAsTable);
                                            }
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        if (_isRunningEvents)
                                        {
                                            // Once set, this slows polling from 100 ms to 3
                                            // seconds for the rest of this subscription.
                                            isPullError = true;
                                            Trace.WriteLine($"PullMessagesAsync {Address.GetAddress()} {ex}");
                                        }
                                    }

                                    if (_isRunningEvents)
                                        if (!PullpointRenew(rnw))
                                        {
                                            RestartPullpointEvents();
                                            pulling = false;
                                        }

                                    // Clearing the task lets the polling loop start the next pull.
                                    pullingTask = null;
                                });
                            }
                            Thread.Sleep(isPullError ? 3000: 100);
                        }
                    }
                    catch (Exception)
                    {
                        RestartPullpointEvents();
                        Thread.Sleep(100);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// True only when the Renew call returns a response. Exceptions give false.
        /// </summary>
        private bool PullpointRenew(Renew renew)
        {
            try
            {
                if (Services.SubscriptionManager.Renew(renew) != null)
                    return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Unsubscribes and points the events client back at the device service URL. A failure in
        /// either step is ignored, so both are always attempted.
        /// </summary>
        private void RestartPullpointEvents()
        {
            try
            {
                Services.SubscriptionManager?.Unsubscribe(new Unsubscribe());
            }
            catch (Exception)
            {
            }
            try
            {
                Services.ResetEvents(Services.Url, null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs only in developer mode. It collects the topics of every NotificationMessage element
        /// and saves the raw body with them. It has no effect on event dispatch.
        /// </summary>
        private void DebugXmlParse(string body)
        {
            if (DeveloperMenager.DeveloperMode)
                try
                {
                    System.Xml.Linq.XNamespace soapenv = "http://docs.oasis-open.org/wsn/b-2";
                    List<Quasaren.Devices.OnvifDevice.OnvifEventXml> l = new List<Quasaren.Devices.OnvifDevice.OnvifEventXml>();
                    TextReader reader = new StringReader(body);
                    var xdoc = System.Xml.Linq.XDocument.Load(reader);
                    IEnumerable<System.Xml.Linq.XElement> subscriptionManagerElements = xdoc.Descendants(soapenv + "NotificationMessage");
                    foreach (System.Xml.Linq.XElement subscriptionManagerEl in subscriptionManagerElements)
                    {
                        Quasaren.Devices.OnvifDevice.OnvifEventXml el = new Quasaren.Devices.OnvifDevice.OnvifEventXml(subscriptionManagerEl);
                        l.Add(el);
                    }
                    List<string> topics = new List<string>();
                    foreach (var el in l)
                        topics.Add(el.Topic);
                    Quasaren.Common.Static.DeveloperMenager.SaveFileXmlAndTxt(body, topics.ToArray(), "Event ");
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("### listener callback error " + ex.ToString());
                    Root.LogSystemObject.AddLogException("# XmlParser error" + ex.ToString());
                }
        }

        /// <summary>
        /// Body of the event thread. NotSet returns at once with no events. Base mode returns once
        /// the subscription is set up, leaving the listener and timer to carry on. Pull-point mode
        /// stays in its loop until _isRunningEvents is cleared.
        /// </summary>
        private void OnvifMotionDetection()
        {
            _eventError = false;
            if (EventsNotificationMethod == EventsSubscriptionType.NotSet)
                return;
            if (EventsNotificationMethod == EventsSubscriptionType.Base)
                BaseSubscription();
            else
            if (EventsNotificationMethod == EventsSubscriptionType.PullPoint)
                PullPointSubscription();

        }
        #endregion

        /// <summary>
        /// Input alarms update the input at the index parsed from Parameter and build a one-entry
        /// input IO frame. DigitalAlarmOn builds a frame for output 0 only in test mode, while
        /// DigitalAlarmOff always does. Other types return null. The header id of 0 is replaced
        /// when the frame is sent out.
        /// </summary>
        private DataFrame CreateEventFrame(IOnvifEvent currentEvent)
        {
            DataFrame dataFrame = null;

            switch (currentEvent.EventType)
            {
                case EventType.AlarmOn:
                    var i = ConvertToIntWithDefault(currentEvent, 0);
                    UpdateInputState(i, true);

                    HeadFrameEvent head = new HeadFrameEvent(0, FrameType.eDEC_Digital_IOEvent);
                    DataEventIO data = new DataEventIO();
                    data.IOs.Add(new DataEventIO.DescIO(DIOType.Input, true));
                    dataFrame = new DataFrame(head, data.ToArray());
                    break;
                case EventType.AlarmOff:
                    var j = ConvertToIntWithDefault(currentEvent, 0);
                    UpdateInputState(j, false);
                    HeadFrameEvent head1 = new HeadFrameEvent(0, FrameType.eDEC_Digital_IOEvent);
                    DataEventIO data1 = new DataEventIO();
                    data1.IOs.Add(new DataEventIO.DescIO(DIOType.Input, false));
                    dataFrame = new DataFrame(head1, data1.ToArray());
                    break;
                case EventType.DigitalAlarmOn:
                    if (Quasaren.Common.Static.Version.TestMode)
                    {
                        UpdateOutputState(0, true);
                        HeadFrameEvent head2 = new HeadFrameEvent(0, FrameType.eDEC_Digital_IOEvent);
                        DataEventIO data2 = new DataEventIO();
                        data2.IOs.Add(new DataEventIO.DescIO(DIOType.Output, true));
                        dataFrame = new DataFrame(head2, data2.ToArray());
                    }
                    break;
                case EventType.DigitalAlarmOff:
                    UpdateOutputState(0, false);
                    HeadFrameEvent head3 = new HeadFrameEvent(0, FrameType.eDEC_Digital_IOEvent);
                    DataEventIO data3 = new DataEventIO();
                    data3.IOs.Add(new DataEventIO.DescIO(DIOType.Output, false));
                    dataFrame = new DataFrame(head3, data3.ToArray());
                    break;
            }
            return dataFrame;
        }

        /// <summary>
        /// Keeps the URL the camera reports but replaces its host with this device's configured IP
        /// and its port with WWWPort. A URL that cannot be parsed is returned unchanged.
        /// </summary>
        private string ReplaceIP(string url)
        {
            try
            {
                AddressIP addr = Address.Clone();
                addr.Port = WWWPort;
                AddressIP addr2 = new AddressIP(url);
                addr2.SetAddress(addr.GetIP());
                addr2.Port = addr.Port;
                return addr2.ToString();
            }
            catch { return url; }
        }
    }
}
