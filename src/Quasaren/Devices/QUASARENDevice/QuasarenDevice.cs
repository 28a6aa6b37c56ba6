/*
 * Acts as the client side of a link to a remote video server reached over one TCP command session,
 * and mirrors that server's streams, digital IO, disk status, point-of-sale data, counters and
 * events into local objects. DoConnect opens the session and starts the Work thread, which sends
 * the credentials and then pings and polls once a second. DoConnect then waits until
 * ReciveLoginInfo sets bLoginReceived before it sends the initial requests. Incoming commands
 * enter through NewMessage, which splits requests from answers. IsAnswer turns JSON payloads into
 * typed objects, calls the matching Receive handler, and then publishes the command so a blocked
 * SendRequest caller can pick it up. The session, the work flag and lastResponse are shared
 * between the caller's thread, the Work thread and the session's receive path.
 */
using Seldelor.Utilities.Serializers;
using Newtonsoft.Json.Linq;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Counters;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Base.Net;
using Quasaren.Common.Crypt;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Interfaces.InputOutput.Common;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices.Camera;
using Quasaren.InputOutputCommon.Counters;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.Net.QuasarenServer.QuasarenServer_Engine;
using Quasaren.Pos;
using Quasaren.Vss.Enums;
using Quasaren.Vss.Logs;
using DorteZa.Command;
using DorteZa.Interface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Serialization;
using Version = System.Version;
using QUASARENServerVersion = Quasaren.Common.Static.Version;

namespace Quasaren.Devices.QUASARENDevice
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Device object that owns the command session and a list of camera streams. Configuration that
    /// must survive serialization lives in varQuasarenDevice and the plain fields. Runtime state
    /// such as threads, timestamps and received payloads is marked NonSerialized, so it is empty on
    /// a deserialized instance.
    /// </summary>
    [Serializable]
    public class QuasarenDevice : DeviceIP, IDeviceVideo, IVssDeviceIP, IQuasarenDevice, IRemoteQuasarenObject, IReciveElement, IRtspDevice, IBandwidthInfo, IGetDeviceName, IStatusReport, IStatusConnectReport
    {
        /// <summary>
        /// Keeps credentials, ports, the live session and the last received stream list together in
        /// one serializable bag. The session and configStamp are excluded from serialization, so a
        /// restored device always has to connect again.
        /// </summary>
        [Serializable]
        protected class VariablesQuasarenDevice
        {
            /// <summary>
            /// Default credential used until the Password setter replaces it; Work encodes it with
            /// N_MD5.EncodePassword before it sends it.
            /// </summary>
            public string Password = "pass";

            /// <summary>
            /// Default login name; Work sends it as the value of the Login question.
            /// </summary>
            public string Login = "root";

            /// <summary>
            /// Last time value the server returned for a TimeQuestion answer; read and written
            /// through TimeServer.
            /// </summary>
            public System.DateTime timeServer;

            /// <summary>
            /// Free text shown for the device, filled from login and time answers.
            /// </summary>
            public string message;

            [NonSerialized]
            public QuasarenDeviceSession session;

            [NonSerialized]
            public DateTime configStamp;

            public DeviceIPState State;

            /// <summary>
            /// Port used only by GetServerDeviceList to build the HTTP streams.html request.
            /// </summary>
            public int WWWPort = 560;

            public int QuasarenPlaybackPort = 557;

            /// <summary>
            /// Default RTSP port. The RtspPort setter also restores this value when it is given
            /// zero or a negative number.
            /// </summary>
            public int RtspPort = 554;

            /// <summary>
            /// Latest list from an AskStreamList answer; IsPanic and UpdateStreams read it.
            /// </summary>
            public ServerDeviceList reciveStreamList;
        }

        /// <summary>
        /// Start-up signal input for this device. CheckCondition always returns false and the
        /// element works in external-condition mode, so the Info setter is the only place in this
        /// class that changes its state, through SetOnChangesState. It reports that the remote
        /// server has started or restarted.
        /// </summary>
        [Serializable]
        public sealed class QuasarenStartUp : Input_BoolClass, IInputSignal_QuasarenStartUp, IInputElement, IInput_Device, IInputBoolElement, IInputOutputBaseElement, IInputBaseElement
        {
            protected override bool externalConditionMode
            {
                get
                {
                    return true;
                }
            }

            protected override bool CheckCondition()
            {
                bool result = false;
                return result;
            }

            public override string NameElement
            {
                get
                {
                    return StaticTexts.text_quasarenStartUp;
                }
            }
        }

        /// <summary>
        /// Server information from the last SaveServerInfo answer. The setter fires the start-up
        /// input when no info was stored before, or when the new StartupTime is later than the
        /// stored one. Example: stored startup at 10:00 and new startup at 10:05 fires the input,
        /// while a repeated 10:00 does not.
        /// </summary>
        public ServerInfo Info
        {
            get
            {
                return info;
            }
            set
            {
                if (info == null || info.StartupTime < value.StartupTime)
                    nvmsStartUp.SetOnChangesState();
                info = value;
            }
        }
        /// <summary>
        /// Last disk status received. ReceiveQuasarenHddStatus compares each new report against it
        /// to find transitions into warning or error.
        /// </summary>
        [NonSerialized]
        public QuasarenHddStatus CurrentQuasarenHddStatus = new QuasarenHddStatus();

        /// <summary>
        /// Default display name looked up from the device type. ReceiveServerInfo only overwrites
        /// Name while it still equals this value or is empty.
        /// </summary>
        protected string DefaultName
        {
            get => DeviceTypeSupported.Dictionary[Type];
        }

        /// <summary>
        /// Set when the channel list is changed by stream add, remove or list refresh.
        /// </summary>
        [NonSerialized]
        protected DateTime stampChannelListModified = DateTime.MinValue;

        private string helloMessage;

        /// <summary>
        /// Holds credentials, ports and session for this instance; most properties below delegate
        /// to it.
        /// </summary>
        protected VariablesQuasarenDevice varQuasarenDevice = new VariablesQuasarenDevice();

        /// <summary>
        /// Backing list for Channels, which creates it on first read.
        /// </summary>
        protected List<ICameraStream> channels;

        [NonSerialized]
        private Version serverVersion;

        /// <summary>
        /// Wire format of the session. The value None is replaced by BSON the first time the
        /// property is read.
        /// </summary>
        [NonSerialized]
        private SerializationMethod _communicationSerializationMethod;

        /// <summary>
        /// Stamp of the last request sent through SendReqServerVersion, SendAskChannellList or the
        /// three-argument SendCommand.
        /// </summary>
        [NonSerialized]
        private DateTime timeVerReq;

        /// <summary>
        /// Background thread running Work. CleanWork joins it before a new connection starts
        /// another one.
        /// </summary>
        [NonSerialized]
        private Thread thrWork;

        /// <summary>
        /// Time of the last UpdateStreams pass; OnWork waits at least two seconds after it before
        /// asking for the stream list again.
        /// </summary>
        [NonSerialized]
        protected DateTime timeStreamsUpdate;

        /// <summary>
        /// Time of the last PTZ command. OnWork suspends stream list polling until two seconds
        /// after it.
        /// </summary>
        [NonSerialized]
        private DateTime timeLastPtzCommand;

        [NonSerialized]
        private object syncRequest;

        /// <summary>
        /// Most recent answer published by IsAnswer. SendRequest reads it and clears it under the
        /// SyncRequest monitor.
        /// </summary>
        [NonSerialized]
        private Command lastResponse;

        /// <summary>
        /// Last PosData payload. The RecivedServerPosInfo setter also forwards it to the POS
        /// engine.
        /// </summary>
        [NonSerialized]
        private object recivedServerPosInfo;

        [NonSerialized]
        private object recivedServerPosText;

        [NonSerialized]
        private object recivedServerActionCounterValue;

        private ServerIOList recivedServerIOList;

        /// <summary>
        /// Log records from a LogDataAnswer. RecordsPack hands the value out once and then clears
        /// it.
        /// </summary>
        private RecordsPackage recordsPack;

        /// <summary>
        /// Keeps the Work loop running. CloseSession, CleanWork and DoDisconnect set it to false,
        /// and Work sets it to true when it starts.
        /// </summary>
        [NonSerialized]
        private bool work = false;

        /// <summary>
        /// Starts at construction time, so the periodic disk status request in OnWork first fires
        /// 15 seconds after that. DoConnect sends an immediate request separately.
        /// </summary>
        [NonSerialized]
        private DateTime timestampHddStatusUpdate = DateTime.Now;

        private ServerInfo info = null;

        private QuasarenStartUp quasarenStartUp;

        /// <summary>
        /// Set by ReciveLoginInfo when any Login answer arrives. DoConnect polls this flag to know
        /// the handshake finished.
        /// </summary>
        private bool bLoginReceived = false;

        private string remoteDesktopLogin = "";

        private string remoteDesktopPassword = "";

        /// <summary>
        /// Parameterless constructor for serializers, with no owner and the NMSone type.
        /// </summary>
        public QuasarenDevice()
            : this(null, DeviceType.NMSone)
        {
        }

        /// <summary>
        /// Type is assigned before Name because DefaultName looks up the name from Type.
        /// </summary>
        public QuasarenDevice(QuasarenObject ownerect, DeviceType model)
            : base(ownerect)
        {
            base.Type = model;
            Name = DefaultName;
        }

        /// <summary>
        /// Reports normal while no disk status or no application status has been received.
        /// Otherwise it reports the remote application status.
        /// </summary>
        public ParamStatus HddStatus
        {
            get
            {
                if (CurrentQuasarenHddStatus is null || CurrentQuasarenHddStatus.AppStatus is null) { return ParamStatus.normal; }

                return CurrentQuasarenHddStatus.AppStatus.Status;
            }
        }

        [XmlIgnore]
        public override bool HddErrorEventSupported
        {
            get => true;
        }

        [XmlIgnore]
        public virtual Version ServerVersion
        {
            get
            {
                return serverVersion;
            }
            protected set
            {
                serverVersion = value;
            }
        }

        [XmlIgnore]
        public string HelloMessage
        {
            get => helloMessage;
            set => helloMessage = value;
        }

        public override string Login
        {
            get
            {
                return varQuasarenDevice.Login;
            }
            set
            {
                varQuasarenDevice.Login = value;
            }
        }

        [XmlIgnore]
        public override string Password
        {
            get
            {
                return varQuasarenDevice.Password;
            }
            set
            {
                varQuasarenDevice.Password = value;
            }
        }

        /// <summary>
        /// True only when the base state is Connected and a session exists that is not dead. After
        /// Work marks a dead session as Disconnected, this returns false even before the session is
        /// cleared.
        /// </summary>
        public override bool IsConnected
        {
            get
            {
                if (base.State != DeviceIPState.Connected)
                {
                    return false;
                }
                bool result = false;
                QuasarenDeviceSession quasarenDeviceSession = varQuasarenDevice.session;
                if (quasarenDeviceSession == null)
                {
                    result = false;
                }
                else if (!quasarenDeviceSession.IsDead)
                {
                    result = true;
                }
                return result;
            }
        }

        /// <summary>
        /// Always reports TCP. A value that is set is still passed on to the base class.
        /// </summary>
        public override ConnectionType ConnectionType
        {
            get
            {
                return ConnectionType.TCP;
            }
            set
            {
                base.ConnectionType = value;
            }
        }

        public override int WWWPort
        {
            get
            {
                return varQuasarenDevice.WWWPort;
            }
            set
            {
                varQuasarenDevice.WWWPort = value;
            }
        }

        public override string WWWSetupPath
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Command port, stored as the address port. The getter never returns a value equal to
        /// RtspPort: if the address port equals RtspPort, the getter rewrites it to 555 before
        /// returning. Example: with Address.Port 554 and RtspPort 554, the getter stores and
        /// returns 555.
        /// </summary>
        public int QuasarenPort
        {
            get
            {
                if (base.Address.Port == RtspPort)
                {
                    base.Address.Port = 555;
                }
                return base.Address.Port;
            }
            set
            {
                base.Address.Port = value;
            }
        }

        public int QuasarenPlaybackPort
        {
            get
            {
                return varQuasarenDevice.QuasarenPlaybackPort;
            }
            set
            {
                varQuasarenDevice.QuasarenPlaybackPort = value;
            }
        }

        /// <summary>
        /// The setter falls back to 554 when the value is zero or negative. Example: setting -1
        /// stores 554, and setting 8554 stores 8554.
        /// </summary>
        public int RtspPort
        {
            get
            {
                return varQuasarenDevice.RtspPort;
            }
            set
            {
                if (value > 0)
                {
                    varQuasarenDevice.RtspPort = value;
                }
                else
                {
                    varQuasarenDevice.RtspPort = 554;
                }
            }
        }

        /// <summary>
        /// Taken from the TimeZoneAware flag of the server info and passed on to the session.
        /// </summary>
        [XmlIgnore]
        public bool IsTimeZoneAware { get; private set; }

        /// <summary>
        /// Returns a new array with b0 followed by b1; neither input is changed. Example: 3 bytes
        /// joined with 2 bytes gives a 5-byte array with b1 starting at index 3.
        /// </summary>
        private byte[] ArrayJoin(byte[] b0, byte[] b1)
        {
            byte[] array = new byte[b0.Length + b1.Length];
            b0.CopyTo(array, 0);
            b1.CopyTo(array, b0.Length);
            return array;
        }

        /// <summary>
        /// Fetches the stream list over HTTP instead of the command session. It requests
        /// streams.html on WWWPort, with the login and the N_MD5-encoded password in the query
        /// string, and a 5000 ms timeout. Any exception or a body that is not a ServerDeviceList
        /// gives null.
        /// </summary>
        private ServerDeviceList GetServerDeviceList()
        {
            try
            {
                string str = "http://";
                str = str + base.Address.GetAddress() + ":" + WWWPort + "/streams.html?";
                str = str + "login=" + Login + "&";
                str = str + "password=" + N_MD5.EncodePassword(Password);
                WebRequest webRequest = WebRequest.Create(str);
                webRequest.Timeout = 5000;
                WebResponse response = webRequest.GetResponse();
                Stream responseStream = response.GetResponseStream();
                // The body is read in chunks of up to 1024 bytes. Each chunk is copied into
                // array2, resized to the count actually read, and appended. Example: a 2500-byte
                // body may arrive as 1024, 1024 and 452 bytes, and array2 shrinks to 452 for the
                // last join.
                byte[] array = new byte[1024];
                byte[] array2 = new byte[1024];
                byte[] buffer = new byte[0];
                int num = responseStream.Read(array, 0, array.Length);
                while (num > 0)
                {
                    if (array2.Length != num)
                    {
                        Array.Resize(ref array2, num);
                    }
                    Array.Copy(array, array2, num);
                    buffer = ArrayJoin(buffer, array2);
                    num = responseStream.Read(array, 0, array.Length);
                }
                // The whole body is kept in memory and rewound to the start before the XML
                // deserializer reads it.
                MemoryStream stream = new MemoryStream(buffer);
                stream.Seek(0L, SeekOrigin.Begin);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ServerDeviceList));
                object obj = xmlSerializer.Deserialize(stream);
                if (obj is ServerDeviceList)
                {
                    return (ServerDeviceList)obj;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Only channels that are RtspCamera take part in the match; other channel types are
        /// skipped.
        /// </summary>
        private bool StreamExist(string path)
        {
            for (int i = 0; i < Channels.Count; i++)
            {
                RtspCamera rtspCamera = Channels[i] as RtspCamera;
                if (rtspCamera != null && rtspCamera.Path == path)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the first channel whose RTSP path matches, under a lock on this object. It
        /// disables the camera, stops live view and closes initialization before ChannelRemove
        /// disposes it. Recording space is freed only when removeRecordSpace is set. It returns
        /// false when no camera has that path.
        /// </summary>
        public bool RemoveStream(string path, bool removeRecordSpace)
        {
            lock (this)
            {
                for (int i = 0; i < channels.Count; i++)
                {
                    IRtspCamera rtspCamera = channels[i] as IRtspCamera;
                    if (rtspCamera != null && rtspCamera.Path == path)
                    {
                        ICamera camera = channels[i] as ICamera;
                        if (camera != null)
                        {
                            camera.Enabled = false;
                            camera.StopLive();
                            camera.CloseInit(null);
                            if (removeRecordSpace)
                            {
                                camera.Record.RemoveSpace();
                            }
                            ChannelRemove(camera);
                            stampChannelListModified = DateTime.Now;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Bumping ConfigStamp is the signal used here to mark the device configuration as changed.
        /// </summary>
        public void OrderToRepaint()
        {
            ConfigStamp = DateTime.Now;
        }

        /// <summary>
        /// Builds a local stream from one server stream entry and starts its playback
        /// asynchronously; it always returns true. A null description becomes empty. An empty or
        /// whitespace description makes the name fall back to the path: Description "" and Path
        /// "cam1" gives the name "cam1".
        /// </summary>
        public bool AddNewStream(ServerStreamInfo info)
        {
            if (info.Description == null)
            {
                info.Description = "";
            }
            lock (this)
            {
                // The new channel index is the current count, so streams are numbered in the order
                // they were added.
                QuasarenStream quasarenStream = CreateChannel(channels.Count);
                quasarenStream.Path = info.Path;
                quasarenStream.Name = (string.IsNullOrWhiteSpace(info.Description) ? info.Path : info.Description);
                quasarenStream.RemoteRecordInfo = info.RecordInf;
                quasarenStream.RemoteNMSid = info.QUASARENId;
                quasarenStream.RemoteOwnerNMSid = info.OwnerQUASARENId;
                ChannelAdd(quasarenStream);
                // ChannelAdd has just set ConfigStamp, so the channel list stamp takes the same
                // value.
                stampChannelListModified = ConfigStamp;
                AsyncCameraPlay(quasarenStream, stop: false);
                return true;
            }
        }

        /// <summary>
        /// Factory for new stream objects, so subclasses can supply their own stream type.
        /// </summary>
        protected virtual QuasarenStream CreateChannel(int i)
        {
            return new SNMSRtspCamera(this, i);
        }

        /// <summary>
        /// Builds channels from the HTTP stream list. Each path not yet present is added straight
        /// to Channels with index 0, without going through ChannelAdd. It returns OK only when at
        /// least one stream was added, and NoExecute when nothing was new or the fetch failed.
        /// </summary>
        private ReturnCode UpdateBase()
        {
            bool flag = false;
            ServerDeviceList serverDeviceList = GetServerDeviceList();
            if (serverDeviceList != null)
            {
                foreach (ServerStreamInfo streamsInfo in serverDeviceList.StreamsInfo)
                {
                    if (!StreamExist(streamsInfo.Path))
                    {
                        QuasarenStream item = new QuasarenStream(this, 0)
                        {
                            Path = streamsInfo.Path
                        };
                        Channels.Add(item);
                        flag = true;
                    }
                }
            }
            if (flag)
            {
                return ReturnCode.OK;
            }
            return ReturnCode.NoExecute;
        }

        /// <summary>
        /// Only sends the AskStreamList question and returns OK whether or not it was sent. The
        /// list is applied later, when ReciveDeviceList handles the answer.
        /// </summary>
        public ReturnCode Update()
        {
            SendAskChannellList();
            return ReturnCode.OK;
        }

        protected SerializationMethod CommunicationSerializationMethod
        {
            get
            {
                if (_communicationSerializationMethod == SerializationMethod.None)
                {
                    _communicationSerializationMethod = SerializationMethod.BSON;
                }

                return _communicationSerializationMethod;
            }
            set => _communicationSerializationMethod = value;
        }

        /// <summary>
        /// After the base class handles a new address, the URL type is cleared and a positive port
        /// is kept as the command port. A zero or negative port is left unchanged.
        /// </summary>
        protected override void OnAddressChanged()
        {
            base.OnAddressChanged();
            if (base.Address != null)
            {
                base.Address.TypeUrl = "";
                if (base.Address.Port > 0)
                {
                    QuasarenPort = base.Address.Port;
                }
            }
        }

        /// <summary>
        /// Connects in a fixed order. It stops the old worker, opens TCP, replaces the session,
        /// then starts the session and the worker, which sends the credentials. It then waits up to
        /// 5000 ms for the Login answer. It returns OK only after a successful login and the
        /// initial requests. Every other result closes the session in the finally block.
        /// </summary>
        protected override ReturnCode DoConnect()
        {
            ReturnCode returnCode = ReturnCode.Error;
            try
            {
                // The previous Work thread must have finished before a new one starts, or two
                // loops would ping and poll the same session.
                CleanWork();
                TcpClient tcpClient;
                try
                {
                    // A refused or unreachable host returns Error straight away; the finally block
                    // still runs, but no new session exists yet.
                    tcpClient = new TcpClient(base.Address.GetAddress(), QuasarenPort);
                }
                catch (Exception)
                {
                    return returnCode;
                }
                // The old session is dropped before the new one replaces it, and the login flag is
                // reset so the wait below only sees the answer to this connection's login.
                CloseSession();
                bLoginReceived = false;
                DateTime now = DateTime.Now;
                varQuasarenDevice.session = new QuasarenDeviceSession(tcpClient, this)
                {
                    SerializationType = CommunicationSerializationMethod
                };
                // The session must be running before RunWork, because Work immediately sends
                // Login, Password and the hello message through it.
                varQuasarenDevice.session.Run();
                RunWork();
                // Polls every 20 ms. Example: no answer after 5000 ms ends the wait with
                // bLoginReceived false, so the method returns Error and closes the session.
                do
                {
                    if ((DateTime.Now - now).TotalMilliseconds > 5000.0)
                    {
                        break;
                    }
                    Thread.Sleep(20);
                }
                while (!bLoginReceived);
                if (bLoginReceived)
                {
                    // ReciveLoginInfo sets this state when the server answers the login with
                    // false.
                    if (base.State == DeviceIPState.BadLoginOrPassword)
                    {
                        return returnCode;
                    }
                    // Initial requests after a successful login. Their answers arrive
                    // asynchronously and fill server info, IO states, POS list, counters and disk
                    // status.
                    SendAskServerInfo();
                    SendAskIOState();
                    SendPosListUpdate();
                    SendActionCountersListUpdateRequest();
                    SendQuasarenHddStatus();
                    returnCode = ReturnCode.OK;
                    return returnCode;
                }
            }
            catch (Exception exception)
            {
                Root.LogException("QuasarenDevice.DoConnect: " + exception.ToString());
            }
            finally
            {
                // Every result other than OK tears down the half-open session. CloseSession also
                // clears the work flag, so the new Work thread leaves its loop.
                if (returnCode != ReturnCode.OK)
                {
                    CloseSession();
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Clears the login flag and stops the worker loop before closing the session and letting
        /// the base class finish the disconnect.
        /// </summary>
        protected override ReturnCode DoDisconnect()
        {
            bLoginReceived = false;
            work = false;
            CloseSession();
            return base.DoDisconnect();
        }

        /// <summary>
        /// Sends this client's identity (machine name, application version, startup time, time-zone
        /// awareness) as a SaveServerInfo question. The server's own info comes back as the answer
        /// and is handled by ReceiveServerInfo.
        /// </summary>
        private void SendAskServerInfo()
        {
            QuasarenInfo value = new QuasarenInfo
            {
                Name = Environment.MachineName,
                Version = QUASARENServerVersion.GetVersion(),
                StartupTime = Root.StartupTime,
                TimeZoneAware = true
            };
            SendCommand(Command.CreateQuestion(CommandParameters.SaveServerInfo, value));
        }

        /// <summary>
        /// The answer is handled by ReceiveQuasarenHddStatus. OnWork also calls this every 15
        /// seconds.
        /// </summary>
        public void SendQuasarenHddStatus()
        {
            SendCommand(Command.CreateQuestion(CommandParameters.SMStatus));
        }

        /// <summary>
        /// Returns false without sending when there is no live session; on success it records the
        /// send time.
        /// </summary>
        protected bool SendReqServerVersion()
        {
            Command cmd = Command.CreateQuestion(CommandParameters.VersionQuestion);
            if (varQuasarenDevice.session != null && !varQuasarenDevice.session.IsDead)
            {
                varQuasarenDevice.session.SendCommand(cmd);
                timeVerReq = DateTime.Now;
                return true;
            }
            return false;
        }

        private void SendPosListUpdate()
        {
            SendCommand(Command.CreateQuestion(CommandParameters.GetPosList));
        }

        /// <summary>
        /// Uses the session directly, so it may only run once a session exists, as it does within
        /// DoConnect.
        /// </summary>
        private void SendActionCountersListUpdateRequest()
        {
            varQuasarenDevice.session.SendCommand(Command.CreateQuestion(CommandParameters.ActionCountersListUpdateRequest));
        }

        /// <summary>
        /// Returns false when no session exists; otherwise returns whatever the session reports for
        /// the send.
        /// </summary>
        public bool SendCommand(Command cmd)
        {
            if (varQuasarenDevice.session != null)
            {
                return varQuasarenDevice.session.SendCommand(cmd);
            }
            return false;
        }

        /// <summary>
        /// Wraps a parameter and value into a question command and sends it without waiting for an
        /// answer.
        /// </summary>
        public bool SendQuestion(CommandParameters cmd, object parameter)
        {
            Command command = Command.CreateQuestion(cmd);
            command.ParameterValue = parameter;
            return SendCommand(command);
        }

        /// <summary>
        /// Only ICamera channels are accepted; any other channel type is ignored without error.
        /// After adding, the channel is made a child of this device and ConfigStamp changes.
        /// </summary>
        public override void ChannelAdd(ICameraStream chn)
        {
            if (chn is ICamera)
            {
                lock (base.LockObject)
                {
                    Channels.Add((ICamera)chn);
                }
                ((QuasarenObject)chn).Parent = this;
                ConfigStamp = DateTime.Now;
            }
        }

        /// <summary>
        /// A removed camera is disabled and disposed when it is IDisposable. It returns false for
        /// non-camera channels or cameras not in the list.
        /// </summary>
        public override bool ChannelRemove(ICameraStream chn)
        {
            if (chn is ICamera camera)
            {
                lock (base.LockObject)
                {
                    if (Channels.Count > 0 && Channels.Remove(camera))
                    {
                        camera.Enabled = false;
                        if (chn is IDisposable disposable)
                        {
                            disposable.Dispose();
                        }
                        ConfigStamp = DateTime.Now;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Created on first read, so callers always get a list, never null.
        /// </summary>
        [XmlIgnore]
        public override System.Collections.Generic.List<Quasaren.Common.Interfaces.Devices.ICameraStream> Channels
        {
            get
            {
                if (channels == null)
                {
                    channels = new System.Collections.Generic.List<Quasaren.Common.Interfaces.Devices.ICameraStream>();
                }
                return channels;
            }
        }

        /// <summary>
        /// Switches the output at index ch by sending an IO state change for that remote output.
        /// Indexes past the end are ignored. Any exception, such as a negative index or an output
        /// that is not a RemoteDO, is swallowed.
        /// </summary>
        public override void SetOutput(int ch, bool state)
        {
            try
            {
                if (DIO.Outputs.Count > ch)
                {
                    SendOutputState((RemoteDO)DIO.Outputs[ch], state);
                }
            }
            catch
            {
            }
        }

        public override bool IsOnBoardPTZ
        {
            get
            {
                return false;
            }
        }

        public override bool IsOnBoardSerial
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Connects first when needed, then enables every camera, initializes those still NotInited
        /// and starts live view. The first camera whose PlayLive returns a negative value stops the
        /// loop with ErrorInternalCameraOperation, and the cameras after it are left as they were.
        /// Full success returns AllCamerasAreRun rather than OK.
        /// </summary>
        public override ReturnCode RunAllCameras()
        {
            ReturnCode returnCode = ReturnCode.OK;
            if (!IsConnected)
            {
                returnCode = Connect();
            }
            if (returnCode == ReturnCode.OK && Cameras != null)
            {
                lock (this)
                {
                    foreach (Quasaren.Common.Interfaces.Devices.ICamera camera in Cameras)
                    {
                        camera.Enabled = true;
                        if (camera.State == ECameraState.NotInited)
                        {
                            camera.InitCamera();
                        }
                        if (camera.PlayLive() < 0)
                        {
                            return ReturnCode.ErrorInternalCameraOperation;
                        }
                    }
                }
            }
            if (returnCode != ReturnCode.OK)
            {
                return returnCode;
            }
            return ReturnCode.AllCamerasAreRun;
        }

        public System.DateTime lastDateSuccesedConnection { get; set; }
        public bool lastTryConnectStateRaport { get; set; }

        /// <summary>
        /// Besides the base handling, it clears the POS list kept for this address and closes the
        /// session.
        /// </summary>
        protected override void OnConnectionLost(DeviceIPEventArgs e)
        {
            base.OnConnectionLost(e);
            if (Root.PosssEngine != null)
            {
                Root.PosssEngine.ClearPosList(Address.GetAddress());
            }
            CloseSession();
        }

        /// <summary>
        /// Overridden with no action, so having no streams does not mark this device as lost.
        /// </summary>
        public override void SetConnectionLostIfNoStreams()
        {
        }

        /// <summary>
        /// Connects only when the device is enabled; any exception from Connect is swallowed.
        /// </summary>
        private void TryConnect()
        {
            try
            {
                if (Enabled)
                {
                    Connect();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// While the device is connected, restarts live view on every enabled RTSP channel that is
        /// not Connected. If the channel count changes during a pass, the loop stops before the
        /// enumerator would fail on the modified list; any exception ends the pass.
        /// </summary>
        private void CheckDeviceConnection()
        {
            try
            {
                int count = Channels.Count;
                foreach (ICameraStream item in Channels)
                {
                    RtspCamera rtspCamera = item as RtspCamera;
                    if (IsConnected && rtspCamera.State != ECameraState.Connected && rtspCamera.Enabled)
                    {
                        rtspCamera.PlayLive();
                    }
                    if (count != Channels.Count)
                    {
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Always returns NoExecute; this device needs no initialization step of its own.
        /// </summary>
        public override ReturnCode InitDevice()
        {
            ReturnCode returnCode = ReturnCode.NoExecute;
            return returnCode;
        }

        /// <summary>
        /// Builds a new list of the channels that are ICamera on every read, so changing it does
        /// not touch Channels.
        /// </summary>
        [XmlIgnore]
        public List<ICamera> Cameras
        {
            get
            {
                List<ICamera> list = new List<ICamera>();
                if (Channels == null)
                {
                    return list;
                }
                for (int i = 0; i < Channels.Count; i++)
                {
                    ICamera camera = Channels[i] as ICamera;
                    if (camera != null)
                    {
                        list.Add(camera);
                    }
                }
                return list;
            }
        }

        public override int ChannelsCount
        {
            get
            {
                return Channels.Count;
            }
        }

        /// <summary>
        /// Returns the position in Channels, counting non-camera entries too, using reference
        /// equality; -1 when the camera is not there.
        /// </summary>
        public int GetCameraIndex(ICamera cam)
        {
            if (Channels == null)
            {
                return -1;
            }
            for (int i = 0; i < Channels.Count; i++)
            {
                ICamera camera = Channels[i] as ICamera;
                if (camera != null && cam == camera)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Stops the Work loop and blocks until its thread exits, which can take up to one loop
        /// pass (one OnWork plus a one-second sleep). It must not run on the Work thread itself,
        /// since joining the current thread never returns.
        /// </summary>
        private void CleanWork()
        {
            work = false;
            if (thrWork != null)
            {
                if (thrWork.IsAlive)
                {
                    thrWork.Join();
                }
                thrWork = null;
            }
        }

        /// <summary>
        /// Background thread, so it does not keep the process alive. The thread name carries the
        /// address to tell device threads apart.
        /// </summary>
        private void RunWork()
        {
            ThreadStart start = Work;
            thrWork = new Thread(start);
            thrWork.IsBackground = true;
            thrWork.Name = "QuasarenDevice: " + Address.ToString() + " ->Work()";
            thrWork.Start();
        }

        /// <summary>
        /// Worker thread. It first sends Login, the N_MD5-encoded Password and a hello message,
        /// then loops once a second, calling OnWork while connected. A dead session sets the state
        /// to Disconnected and ends the thread. The finally block always closes the session, so the
        /// worker and the session end together.
        /// </summary>
        private void Work()
        {
            try
            {
                DateTime now = DateTime.Now;
                work = true;
                if (varQuasarenDevice.session != null)
                {
                    Command command = Command.CreateQuestion(CommandParameters.Login);
                    command.ParameterValue = varQuasarenDevice.Login;
                    Command command2 = Command.CreateQuestion(CommandParameters.Password);
                    command2.ParameterValue = N_MD5.EncodePassword(varQuasarenDevice.Password);
                    varQuasarenDevice.session.SendCommand(command);
                    varQuasarenDevice.session.SendCommand(command2);
                    // The hello message defaults to the application name and version when none was
                    // set and this process is the application itself.
                    if (string.IsNullOrEmpty(HelloMessage) && Root.IsQuasarenApplication())
                    {
                        HelloMessage = Root.AppNameWithVersion;
                    }
                    varQuasarenDevice.session.SendCommand(Command.CreateQuestion(CommandParameters.Message, HelloMessage));
                }
                while (work)
                {
                    // While the session is null the loop only sleeps, until work is cleared.
                    if (varQuasarenDevice.session != null)
                    {
                        if (!varQuasarenDevice.session.IsDead)
                        {
                            if (IsConnected)
                            {
                                OnWork();
                            }
                        }
                        else
                        {
                            base.State = DeviceIPState.Disconnected;
                            return;
                        }
                    }
                    Thread.Sleep(1000);
                }
            }
            catch (Exception e)
            {
                base.State = DeviceIPState.Disconnected;
                Root.LogException("QuasarenDevice.Work: " + e.ToString());
            }
            finally
            {
                CloseSession();
            }
        }

        /// <summary>
        /// Runs about once a second while connected and sends a ping every time. The stream list is
        /// requested only when both the last stream update and the last PTZ command are more than
        /// two seconds old. Example: with a PTZ command at t, polling waits until the tick after
        /// t+2 s. Disk status is requested every 15 seconds.
        /// </summary>
        protected virtual void OnWork()
        {
            Command cmd = Command.CreateQuestion(CommandParameters.Ping);
            varQuasarenDevice.session.SendCommand(cmd);
            if (Common.Static.Time.IsTimeout(2.0, timeStreamsUpdate) && Common.Static.Time.IsTimeout(2.0, timeLastPtzCommand))
            {
                SendAskChannellList();
            }
            if (timestampHddStatusUpdate.AddSeconds(15.0) < DateTime.Now)
            {
                timestampHddStatusUpdate = DateTime.Now;
                SendQuasarenHddStatus();
            }
        }

        /// <summary>
        /// Clears the work flag and ServerVersion, asks the session to close and ignores any error
        /// from that. The session reference is cleared in every case, so later sends return false.
        /// </summary>
        protected void CloseSession()
        {
            work = false;
            try
            {
                ServerVersion = null;
                if (varQuasarenDevice.session != null)
                {
                    varQuasarenDevice.session.CloseSession();
                }
            }
            catch
            {
            }
            varQuasarenDevice.session = null;
        }

        /// <summary>
        /// Returns false without sending when there is no live session. The answer goes to
        /// ReciveDeviceList.
        /// </summary>
        public bool SendAskChannellList()
        {
            Command cmd = Command.CreateQuestion(CommandParameters.AskStreamList);
            if (varQuasarenDevice.session != null && !varQuasarenDevice.session.IsDead)
            {
                varQuasarenDevice.session.SendCommand(cmd);
                timeVerReq = DateTime.Now;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends the panic flag as a request and does not wait for a reply.
        /// </summary>
        protected void SendReqPanic(bool on)
        {
            SendCommand(CommandType.Request, CommandParameters.panic, on);
        }

        /// <summary>
        /// The alarm is raised on the path of the stream's main stream. A division stream therefore
        /// reports the alarm against the main stream it belongs to.
        /// </summary>
        internal void SendAlarmActivate(QuasarenStream stream)
        {
            AlarmOnStream(((QuasarenStream)stream.StreamMain).Path);
        }

        public void AlarmOnStream(string path)
        {
            SendCommand(CommandType.Request, CommandParameters.AlarmOnStream, path);
        }

        /// <summary>
        /// Recording the command time pauses stream list polling in OnWork for two seconds, so list
        /// refreshes do not run between PTZ moves.
        /// </summary>
        public void SendPTZCommand(string path, int X, int Y, int Z, PTZfunctionMain functionMain, PTZcameraFunction function, params int[] param)
        {
            timeLastPtzCommand = DateTime.Now;
            SendCommand(CommandType.Request, CommandParameters.PTZcontrol, new Quasaren.Common.Base.Net.PTZPackage(path, X, Y, Z, functionMain, function, param));
        }

        public void SendLogReqCommand(object logReqPackage)
        {
            SendCommand(CommandType.Request, CommandParameters.LogDataReq, logReqPackage);
        }

        public void SendOutputState(RemoteDO remoteDO, bool on)
        {
            SendCommand(CommandType.Request, CommandParameters.IOStateChange, new IOStateChangePackage(remoteDO.RemotePath, on, remoteDO.RemoteOwnerId));
        }

        /// <summary>
        /// Builds a command of the given type and sends it. The send time is recorded whether or
        /// not the send worked. It returns false when there is no session.
        /// </summary>
        public bool SendCommand(CommandType type, CommandParameters parameter, object value)
        {
            if (varQuasarenDevice.session != null)
            {
                Command command = new Command(type, parameter)
                {
                    ParameterValue = value
                };
                bool result = varQuasarenDevice.session.SendCommand(command);
                timeVerReq = DateTime.Now;
                return result;
            }
            return false;
        }

        /// <summary>
        /// The monitor that joins SendRequest callers with IsAnswer. It is created on first use, so
        /// every instance has one however it was built.
        /// </summary>
        protected object SyncRequest
        {
            get
            {
                if (syncRequest == null)
                {
                    syncRequest = new object();
                }

                return syncRequest;
            }
        }

        /// <summary>
        /// Sends a command and blocks until an answer with the same Parameter arrives or the
        /// timeout passes; otherwise it returns null. The clock starts before the lock is taken, so
        /// time spent waiting for the lock counts too. Monitor.Wait releases the lock, which lets
        /// IsAnswer store the answer and pulse. An answer with another parameter wakes the caller,
        /// which then waits again.
        /// </summary>
        public Command SendRequest(Command req, int timeout = 5000)
        {
            DateTime timestamp = DateTime.Now;
            if (Monitor.TryEnter(SyncRequest, timeout))
            {
                try
                {
                    if (SendCommand(req))
                    {
                        do
                        {
                            Monitor.Wait(SyncRequest, timeout);
                            // Matching is by parameter only. Example: waiting for ExportDataList,
                            // a PosData answer is skipped and the wait repeats until the timeout
                            // passes.
                            if (lastResponse != null && lastResponse.Parameter == req.Parameter)
                            {
                                return lastResponse;
                            }
                        }
                        while (!Common.Static.Time.IsTimeout((double)timeout / 1000.0, timestamp));
                    }
                }
                finally
                {
                    // The stored answer is cleared on every way out of the method, so a later
                    // request cannot pick up a stale one.
                    lastResponse = null;
                    Monitor.Exit(SyncRequest);
                }
            }
            return null;
        }

        /// <summary>
        /// Convenience overload with a shorter default timeout of 3000 ms.
        /// </summary>
        public Command SendRequest(CommandParameters parameter, object value, int timeout = 3000)
        {
            Command req = Command.CreateQuestion(parameter);
            req.ParameterValue = value;
            return SendRequest(req, timeout);
        }

        /// <summary>
        /// When the payload arrived as a Json.NET container, it is replaced by the typed object T;
        /// other payloads and null conversions leave it as it was. Handlers then test the payload
        /// with is or as against the typed class.
        /// </summary>
        private void ConvertJSONObject<T>(Command cmd)
        {
            if (cmd.ParameterValue is JContainer)
            {
                T val = ((JContainer)cmd.ParameterValue).ToObject<T>();
                if (val != null)
                {
                    cmd.ParameterValue = val;
                }
            }
        }

        /// <summary>
        /// The conversion is done by AnalysisPacketDeserializer whatever T is. The payload is
        /// replaced only when a packet comes back.
        /// </summary>
        private void AnalysisSSSSS<T>(Command cmd)
        {
            AnalysisPacket analysisPacket = AnalysisPacketDeserializer.ConvertComandToAnalysisPackage(cmd);
            if (analysisPacket != null)
            {
                cmd.ParameterValue = analysisPacket;
            }
        }

        public void SetUserName(Command cmd)
        {
        }

        public void SetUserPassword(Command cmd)
        {
        }

        /// <summary>
        /// Entry point for commands received from the session. Null commands and types other than
        /// Request and Answer are ignored.
        /// </summary>
        public void NewMessage(Command cmd)
        {
            if (cmd == null)
            {
                return;
            }
            if (cmd.CommandType == CommandType.Request)
            {
                IsQuestion(cmd);
            }
            else if (cmd.CommandType == CommandType.Answer)
            {
                IsAnswer(cmd);
            }
        }

        /// <summary>
        /// Of the server's requests, only event forwarding and IO state changes are handled; other
        /// parameters are dropped.
        /// </summary>
        private void IsQuestion(Command cmd)
        {
            switch (cmd.Parameter)
            {
                case CommandParameters.TransportEvent:
                    ConvertJSONObject<TransportLog>(cmd);
                    ReceiveEvent(cmd);
                    break;
                case CommandParameters.IOStateChange:
                    ConvertJSONObject<DIO>(cmd);
                    ReceiveIOStatusChange(cmd);
                    break;
            }
        }

        private void ReceiveIOStatusChange(Command cmd)
        {
            if (cmd.ParameterValue is DIO remoteIo)
            {
                GotRemoteInputStateChange(remoteIo);
            }
        }

        /// <summary>
        /// Applies a remote IO state to the local element with the same remote path
        /// (case-sensitive). A change is logged only when the local value actually differed.
        /// Example: an input that is already on and receives on again is not rewritten, and nothing
        /// is logged.
        /// </summary>
        protected virtual void GotRemoteInputStateChange(DIO io)
        {
            DIO stateChangedDio = null;

            // set programmed channel OR define stateChangedDio null to terminate programming
            void SetIoChannel() { if (null != stateChangedDio && stateChangedDio.Value != io.Value) stateChangedDio.Value = io.Value; else stateChangedDio = null; }

            // Text of the log entry, made of the on/off text followed by the remote path in
            // brackets.
            string description = "";
            if (io.IOType == DIOType.Input)
            {
                // Assumes every local input is a RemoteDI; the first one whose remote path equals
                // the reported path is taken.
                stateChangedDio = DIO.Inputs.Cast<RemoteDI>().Where(remoteDI => string.Compare(remoteDI.RemotePath, io.Path, false) == 0).FirstOrDefault();
                SetIoChannel();
                if (stateChangedDio != null)
                {
                    if (io.Value)
                        description = StaticTexts.text_InputOn;
                    else
                        description = StaticTexts.text_InputOff;
                    description += " (" + ((RemoteDI)stateChangedDio).RemotePath + ")";
                    Quasaren.Common.Root.LogDevice(Quasaren.Common.Enums.LogSystem.LogType.DevInputStateChange, Quasaren.Vss.Enums.Priority.Low, Quasaren.Common.Enums.LogSystem.Confirm.AutoConfirm, this, null, description);
                }
            }
            else
            {
                // Any type other than Input is looked up among the outputs, which are assumed to
                // be RemoteDO.
                stateChangedDio = DIO.Outputs.Cast<RemoteDO>().Where(remoteDO => string.Compare(remoteDO.RemotePath, io.Path, false) == 0).FirstOrDefault();
                SetIoChannel();
                if (stateChangedDio != null)
                {
                    if (io.Value)
                        description = StaticTexts.text_OutputOn;
                    else
                        description = StaticTexts.text_OutputOff;
                    description += " (" + ((RemoteDO)stateChangedDio).RemotePath + ")";
                    Quasaren.Common.Root.LogDevice(Quasaren.Common.Enums.LogSystem.LogType.DevOutputStateChange, Quasaren.Vss.Enums.Priority.Low, Quasaren.Common.Enums.LogSystem.Confirm.AutoConfirm, this, null, description);
                }
            }
        }

        /// <summary>
        /// Converts the payload of each known answer to its typed object and hands it to its
        /// handler. Afterwards every answer, known or not, is stored as lastResponse and all
        /// waiters are pulsed. Conversion runs first, so a blocked SendRequest caller receives the
        /// typed payload, not raw JSON.
        /// </summary>
        protected virtual void IsAnswer(Command cmd)
        {
            switch (cmd.Parameter)
            {
                case CommandParameters.ExportDataList:
                    ConvertJSONObject<ExportDataListResponse>(cmd);
                    break;
                case CommandParameters.ExportDataDownload:
                    ConvertJSONObject<ExportDataDownloadResponse>(cmd);
                    break;
                case CommandParameters.ExportDataRemove:
                    ConvertJSONObject<ExportDataRemoveResponse>(cmd);
                    break;
                case CommandParameters.SaveServerInfo:
                    ConvertJSONObject<ServerInfo>(cmd);
                    ReceiveServerInfo(cmd);
                    break;
                case CommandParameters.SMStatus:
                    ConvertJSONObject<QuasarenHddStatus>(cmd);
                    ReceiveQuasarenHddStatus(cmd);
                    break;
                case CommandParameters.VersionQuestion:
                case CommandParameters.VersionAnswer:
                    break;
                case CommandParameters.TimeQuestion:
                    ReciveTimeServer(cmd);
                    break;
                case CommandParameters.Login:
                    ReciveLoginInfo(cmd);
                    break;
                case CommandParameters.AskStreamList:
                    ConvertJSONObject<ServerDeviceList>(cmd);
                    ReciveDeviceList(cmd);
                    break;
                case CommandParameters.GetIOList:
                    ConvertJSONObject<ServerIOList>(cmd);
                    ReciveIOList(cmd);
                    break;
                case CommandParameters.PosData:
                    ConvertJSONObject<PosAnswerPackage>(cmd);
                    RecivePosInfo(cmd);
                    break;
                case CommandParameters.ActionCountersListUpdateRequest:
                    ConvertJSONObject<List<ActionCounter>>(cmd);
                    ReciveActionCountersList(cmd);
                    break;
                case CommandParameters.ActionCounterValueUpdateRequest:
                    ConvertJSONObject<ActionCounter>(cmd);
                    ReciveActionCountersValue(cmd);
                    break;
                case CommandParameters.PosTextData:
                    ConvertJSONObject<PosTextStream>(cmd);
                    RecivePosTextStream(cmd);
                    break;
                case CommandParameters.LogDataAnswer:
                    ConvertJSONObject<RecordsPackage>(cmd);
                    ReceiveLogDataTable(cmd);
                    break;
                case CommandParameters.IOState:
                    ConvertJSONObject<List<DIO>>(cmd);
                    ReceiveIOStateList(cmd);
                    break;
                case CommandParameters.WelrinixPtzCgiRequest:
                    ConvertJSONObject<WelrinixPtzParam>(cmd);
                    ReceiveWelrinixPtzCgi(cmd);
                    break;
                case CommandParameters.ExportDataProgress:
                    ConvertJSONObject<ExportDataResponse>(cmd);
                    ReceiveExportState(cmd);
                    break;
                case CommandParameters.StreamStatus:
                    ReceivePtzStatus(cmd);
                    break;
                case CommandParameters.StreamDescribe:
                    ConvertJSONObject<StreamDescribe>(cmd);
                    ReceiveStreamDescribe(cmd);
                    break;
                case CommandParameters.AnalysisData:
                    AnalysisSSSSS<AnalysisPacket>(cmd);
                    ReceiveAnalytics(cmd);
                    break;
                case CommandParameters.ThermalData:
                    ConvertJSONObject<ThermalPacket>(cmd);
                    ReceiveThermal(cmd);
                    break;
                case CommandParameters.PlaybackClose:
                    ConvertJSONObject<PlaybackResponse>(cmd);
                    ReceivePlaybackClose(cmd);
                    break;
                case CommandParameters.PlaybackExists:
                    ConvertJSONObject<PlaybackResponse>(cmd);
                    ReceivePlaybackExists(cmd);
                    break;
                case CommandParameters.PlaybackDaysList:
                    ConvertJSONObject<PlaybackDaysListResponse>(cmd);
                    ReceivePlaybackDaysList(cmd);
                    break;
                case CommandParameters.PlaybackRecordsList:
                    ConvertJSONObject<PlaybackRecordsListResponse>(cmd);
                    ReceivePlaybackRecordsList(cmd);
                    break;
            }
            // Publishing happens under the same monitor that SendRequest waits on, so the pulse
            // cannot be lost between its check and its wait.
            lock (SyncRequest)
            {
                lastResponse = cmd;
                Monitor.PulseAll(SyncRequest);
            }
        }

        private void ReceivePlaybackDaysList(Command cmd)
        {
            PlaybackDaysListResponse playbackDaysListResponse = cmd.ParameterValue as PlaybackDaysListResponse;
            if (playbackDaysListResponse != null)
            {
            }
        }

        private void ReceivePlaybackRecordsList(Command cmd)
        {
            PlaybackRecordsListResponse playbackRecordsListResponse = cmd.ParameterValue as PlaybackRecordsListResponse;
            if (playbackRecordsListResponse != null)
            {
            }
        }

        private void ReceivePlaybackExists(Command cmd)
        {
            PlaybackResponse playbackResponse = cmd.ParameterValue as PlaybackResponse;
            if (playbackResponse != null)
            {
            }
        }

        /// <summary>
        /// Stores the server info, which may fire the start-up input. It adopts the server's name
        /// only while the local name is empty or still the default. It takes the version and passes
        /// time-zone awareness on to the session.
        /// </summary>
        protected virtual void ReceiveServerInfo(Command cmd)
        {
            if (cmd.Parameter != CommandParameters.SaveServerInfo)
            {
                return;
            }
            object parameterValue = cmd.ParameterValue;
            if (parameterValue is ServerInfo serverInfo)
            {
                Info = serverInfo;
                if (string.IsNullOrEmpty(Name) || Name == DefaultName)
                {
                    Name = Info.Name;
                }
                ServerVersion = Info.QuasarenVersion;
                IsTimeZoneAware = Info.TimeZoneAware;
                varQuasarenDevice.session.SetTimeZoneAware(IsTimeZoneAware);
            }
        }

        /// <summary>
        /// Calls TriggerHddError when the application status, or the status of a recording path,
        /// moves into warning or error from a different value. Example: normal then warning
        /// triggers, warning then error triggers, error then error does not. The new report always
        /// replaces the stored one.
        /// </summary>
        protected virtual void ReceiveQuasarenHddStatus(Command cmd)
        {
            if (cmd.Parameter != CommandParameters.SMStatus)
            {
                return;
            }
            object parameterValue = cmd.ParameterValue;
            if (parameterValue is QuasarenHddStatus remoteRenmote)
            {
                if (CurrentQuasarenHddStatus != null)
                {
                    if (remoteRenmote.AppStatus != null && CurrentQuasarenHddStatus.AppStatus != null)
                    {
                        // A change of application status ends the check at once, so recording
                        // paths are not compared in that report.
                        if ((remoteRenmote.AppStatus.Status == ParamStatus.warning || remoteRenmote.AppStatus.Status == ParamStatus.error) && remoteRenmote.AppStatus.Status != CurrentQuasarenHddStatus.AppStatus.Status)
                        {
                            TriggerHddError();
                            CurrentQuasarenHddStatus = remoteRenmote;
                            return;
                        }
                    }
                    if (remoteRenmote.RecordingsStatus != null && CurrentQuasarenHddStatus.RecordingsStatus != null)
                    {
                        // Each recording path is compared with the entry for the same path in the
                        // previous report. Paths that were not reported before are skipped.
                        // Several paths that change in one report each trigger separately.
                        remoteRenmote.RecordingsStatus.ForEach(delegate (RecordingHddStatus x)
                        {
                            RecordingHddStatus recordingHddStatus = CurrentQuasarenHddStatus.RecordingsStatus.Where((RecordingHddStatus s) => s.Path == x.Path).FirstOrDefault();
                            if ((recordingHddStatus != null) && recordingHddStatus.Status != x.Status && (x.Status == ParamStatus.warning || x.Status == ParamStatus.error))
                            {
                                TriggerHddError();
                                CurrentQuasarenHddStatus = remoteRenmote;
                            }
                        });
                    }
                }
                CurrentQuasarenHddStatus = remoteRenmote;
            }
        }

        /// <summary>
        /// Applies an analytics frame to the stream whose remote id matches, and to its division
        /// stream if it has one; packets without a frame are ignored. For face events the image is
        /// stored through EventsImagesModule, and the returned path is set on the same frame
        /// object.
        /// </summary>
        private void ReceiveAnalytics(Command cmd)
        {
            if (cmd.ParameterValue is AnalysisPacket analysisPactet && analysisPactet.Frame != null)
            {
                QuasarenStream streamWithRemoteId = GetStreamWithRemoteId(analysisPactet.StreamId);
                if (streamWithRemoteId != null)
                {
                    AnalysisPacketStatic.SetAnalyticsState(streamWithRemoteId, analysisPactet.Frame);
                    if (analysisPactet.Frame is VideoAnalyticDetectionEventWithData videoAnalyticDetectionEventWithData && videoAnalyticDetectionEventWithData.Data is FaceEventData faceEventData)
                    {
                        videoAnalyticDetectionEventWithData.ImagePath = Root.EventsImagesModule.Add(videoAnalyticDetectionEventWithData.LogMessage, faceEventData.ImageString, faceEventData.TemperatureRanges);
                    }
                    if (streamWithRemoteId.HasDivisionStream)
                    {
                        AnalysisPacketStatic.SetAnalyticsState(streamWithRemoteId.StreamDivision as ICamera, analysisPactet.Frame);
                    }
                }
            }
        }

        /// <summary>
        /// Applies a thermal packet to the stream with the matching remote id and to its division
        /// stream, if one exists.
        /// </summary>
        private void ReceiveThermal(Command cmd)
        {
            ThermalPacket thermalPackage = cmd.ParameterValue as ThermalPacket;
            QuasarenStream streamWithRemoteId = GetStreamWithRemoteId(thermalPackage.StreamId);
            if (streamWithRemoteId != null)
            {
                ThermalHelper.SetThermal(thermalPackage.isStartedFrame, streamWithRemoteId, thermalPackage.Type, thermalPackage.Area, thermalPackage.msg, streamWithRemoteId.Device, false);
                if (streamWithRemoteId.HasDivisionStream)
                {
                    ThermalHelper.SetThermal(thermalPackage.isStartedFrame, streamWithRemoteId.StreamDivision as ICamera, thermalPackage.Type, thermalPackage.Area, thermalPackage.msg, streamWithRemoteId.Device, false);
                }
            }
        }

        private void ReceivePlaybackClose(Command cmd)
        {
            PlaybackResponse playbackResponse = cmd.ParameterValue as PlaybackResponse;
            if (playbackResponse != null)
            {
            }
        }

        /// <summary>
        /// Expects a list of strings with the PTZ status at index 0 and the stream path at index 1.
        /// The status is copied to the main stream and, if present, the division stream.
        /// PtzLastTimeStamp is moved to now only when it is older than PtzIdleTime seconds; a more
        /// recent stamp is kept.
        /// </summary>
        private void ReceivePtzStatus(Command cmd)
        {
            if (Cameras.Find((ICamera c) => ((RtspCamera)c).Path == ((List<string>)cmd.ParameterValue)[1]) is RtspCamera rtspCamera)
            {
                string statusPTZ = ((List<string>)cmd.ParameterValue)[0];
                ICamera camera = rtspCamera;
                ICameraPTZ cameraPTZ = (ICameraPTZ)camera.StreamMain;
                cameraPTZ.StatusPTZ = statusPTZ;
                if (cameraPTZ.PtzLastTimeStamp < DateTime.Now.AddSeconds(-QUASARENServerVersion.PtzIdleTime))
                {
                    cameraPTZ.PtzLastTimeStamp = DateTime.Now;
                }
                ICameraPTZ cameraPTZ2 = (ICameraPTZ)camera.StreamDivision;
                if (cameraPTZ2 == null)
                {
                    return;
                }
                cameraPTZ2.StatusPTZ = statusPTZ;
                if (cameraPTZ2.PtzLastTimeStamp < DateTime.Now.AddSeconds(-QUASARENServerVersion.PtzIdleTime))
                {
                    cameraPTZ2.PtzLastTimeStamp = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Links the export state to this device through Owner.
        /// </summary>
        private void ReceiveExportState(Command cmd)
        {
            if (cmd.ParameterValue is ExportDataResponse exportData)
            {
                exportData.Owner = this;
            }
        }

        private void ReceiveWelrinixPtzCgi(Command cmd)
        {
            Console.WriteLine("");
        }

        /// <summary>
        /// Runs each reported IO through the same path as single changes, so only real changes are
        /// written and logged.
        /// </summary>
        private void ReceiveIOStateList(Command cmd)
        {
            if (cmd.Parameter != CommandParameters.IOState)
            {
                return;
            }
            List<DIO> list = cmd.ParameterValue as List<DIO>;
            foreach (DIO item in list)
            {
                GotRemoteInputStateChange(item);
            }
        }

        /// <summary>
        /// Storing the list through the property setter triggers UpdateIOList.
        /// </summary>
        private void ReciveIOList(Command cmd)
        {
            if (cmd.Parameter != CommandParameters.GetIOList)
            {
                return;
            }
            object parameterValue = cmd.ParameterValue;
            if (parameterValue is ServerIOList)
            {
                RecivedServerIOList = (ServerIOList)parameterValue;
            }
        }

        /// <summary>
        /// The property setter forwards the payload to the POS engine together with this device's
        /// address.
        /// </summary>
        private void RecivePosInfo(Command cmd)
        {
            if (cmd.Parameter != CommandParameters.PosData)
            {
                return;
            }
            object parameterValue = cmd.ParameterValue;
            RecivedServerPosInfo = parameterValue;
        }

        /// <summary>
        /// Forwards the counter list to the counters engine keyed by this device's address; errors
        /// are swallowed.
        /// </summary>
        protected virtual void ReciveActionCountersList(Command cmd)
        {
            try
            {
                if (cmd.Parameter != CommandParameters.ActionCountersListUpdateRequest)
                    return;
                if (Root.CountersEngine != null)
                    Root.CountersEngine.ResiveListFromServer(cmd.ParameterValue, Address.GetAddress());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The property setter forwards the text to the POS text handler with this device's
        /// address.
        /// </summary>
        protected virtual void RecivePosTextStream(Command cmd)
        {
            if (cmd.Parameter != CommandParameters.PosTextData)
            {
                return;
            }
            object parameterValue = cmd.ParameterValue;
            RecivedServerPosText = parameterValue;
        }

        /// <summary>
        /// The property setter forwards the value to the counters engine with this device's
        /// address.
        /// </summary>
        protected virtual void ReciveActionCountersValue(Command cmd)
        {
            if (cmd.Parameter != CommandParameters.ActionCounterValueUpdateRequest)
            {
                return;
            }
            object parameterValue = cmd.ParameterValue;
            RecivedServerActionCounterValue = parameterValue;
        }

        private void ReceiveEvent(Command cmd)
        {
            if (cmd.ParameterValue is TransportLog tl)
            {
                OnEventReceived(tl);
            }
        }

        /// <summary>
        /// Appends this device's name to the event text so the source is visible. Text of 256
        /// characters or more is cut to 256 and marked instead. Events carrying this process's own
        /// ServerId are not logged again. Channel events are accepted only for channel 0 or a known
        /// stream.
        /// </summary>
        protected virtual void OnEventReceived(TransportLog tl)
        {
            string text = tl.Log.Name;
            if (text != null)
            {
                // Example: "Motion" from device "North" becomes "Motion (North)". Text that has
                // already grown to 256 characters is not extended further.
                if (text.Length < 256)
                    text += " (" + Name + ")";
                else
                    text = text.Substring(0, 256) + "...(circular recursion detected)...";
            }
            if (tl.Log.Category == LogCategory.Application)
            {
                if (tl.ServerId != ServerId.UnicId)
                {
                    Root.LogSystemObject.AddLogApplication(text, tl.Log.Priority, tl.Log.Type, Root.CurrentLogin, this);
                }
            }
            else
            {
                QuasarenStream streamWithRemoteId = GetStreamWithRemoteId(tl.Log.ChannelId);
                if (tl.Log.ChannelId == 0 || streamWithRemoteId != null)
                {
                    OnEventToStream(streamWithRemoteId, tl);
                    if (tl.ServerId != ServerId.UnicId)
                    {
                        Root.LogSystemObject.AddLogDevice(tl.Log.Type, tl.Log.Priority, DevTypes.SingleCamera, Confirm.AutoConfirm, Root.CurrentLogin, this, streamWithRemoteId, text);
                    }
                }
            }
        }

        /// <summary>
        /// Updates stream statistics from forwarded events. Motion counts only when the event name
        /// is the standard motion detection text.
        /// </summary>
        protected virtual void OnEventToStream(QuasarenStream stream, TransportLog tl)
        {
            switch (tl.Log.Type)
            {
                case LogType.MotionDetectionOn:
                    if (tl.Log.Name == StaticTexts.text_motionDetection)
                    {
                        stream.Stats.TimeStampLastMotion = DateTime.Now;
                    }
                    break;
                case LogType.StreamConnect:
                    stream.Stats.TimeStampLastComunicate = DateTime.Now;
                    break;
            }
        }

        /// <summary>
        /// Every camera is treated as a QuasarenStream; the first one with the given remote id is
        /// returned, or null.
        /// </summary>
        private QuasarenStream GetStreamWithRemoteId(int remoteId)
        {
            return Cameras.Cast<QuasarenStream>().Where((QuasarenStream x) => x.RemoteNMSid == remoteId).FirstOrDefault();
        }

        /// <summary>
        /// Every channel is treated as an RtspCamera; the first one with the given path is
        /// returned, or null.
        /// </summary>
        public ICameraStream GetStreamByPath(string path)
        {
            foreach (ICameraStream channel in Channels)
            {
                RtspCamera rtspCamera = (RtspCamera)channel;
                if (rtspCamera.Path == path)
                {
                    return rtspCamera;
                }
            }
            return null;
        }

        public bool IsStreamExist(string streamName)
        {
            foreach (ICameraStream channel in Channels)
            {
                RtspCamera rtspCamera = (RtspCamera)channel;
                if (rtspCamera.Path == streamName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks at inputs first and then outputs, and matches the path exactly.
        /// </summary>
        public bool IsIOExist(string path)
        {
            for (int i = 0; i < DIO.Inputs.Count; i++)
            {
                RemoteDI remoteDI = (RemoteDI)DIO.Inputs[i];
                if (remoteDI.RemotePath == path)
                {
                    return true;
                }
            }
            for (int j = 0; j < DIO.Outputs.Count; j++)
            {
                RemoteDO remoteDO = (RemoteDO)DIO.Outputs[j];
                if (remoteDO.RemotePath == path)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The new element's index is the current count of its list. Any type other than Input
        /// becomes an output. It always returns true.
        /// </summary>
        public bool AddIO(ServerIOInfo io)
        {
            ServerIOInfo serverIOInfo = io;
            if (serverIOInfo.Type == DIOType.Input)
            {
                RemoteDI remoteDI = new RemoteDI(this, DIO.Inputs.Count)
                {
                    RemotePath = serverIOInfo.Path,
                    RemoteOwnerId = serverIOInfo.OwnerQUASARENId,
                    RtspDescription = serverIOInfo.Description,
                    Value = serverIOInfo.Value
                };
                DIO.Inputs.Add(remoteDI);
                return true;
            }
            RemoteDO remoteDO = new RemoteDO(this, DIO.Outputs.Count)
            {
                RemotePath = serverIOInfo.Path,
                RemoteOwnerId = serverIOInfo.OwnerQUASARENId,
                RtspDescription = serverIOInfo.Description,
                Value = serverIOInfo.Value
            };
            DIO.Outputs.Add(remoteDO);
            return true;
        }

        /// <summary>
        /// Removes only the first match, looking at inputs before outputs.
        /// </summary>
        public bool RemoveIO(string path)
        {
            for (int i = 0; i < DIO.Inputs.Count; i++)
            {
                RemoteDI remoteDI = (RemoteDI)DIO.Inputs[i];
                if (remoteDI.RemotePath == path)
                {
                    DIO.Inputs.RemoveAt(i);
                    return true;
                }
            }
            for (int j = 0; j < DIO.Outputs.Count; j++)
            {
                RemoteDO remoteDO = (RemoteDO)DIO.Outputs[j];
                if (remoteDO.RemotePath == path)
                {
                    DIO.Outputs.RemoveAt(j);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Setting the list always calls the OnStreamListChanged hook.
        /// </summary>
        [XmlIgnore]
        public ServerDeviceList StreamListFromServer
        {
            get
            {
                return varQuasarenDevice.reciveStreamList;
            }
            protected set
            {
                varQuasarenDevice.reciveStreamList = value;
                OnStreamListChanged();
            }
        }
        [XmlIgnore]

        public virtual object RecivedServerPosInfo
        {
            get
            {
                return recivedServerPosInfo;
            }
            set
            {
                recivedServerPosInfo = value;
                if (Root.PosssEngine != null)
                {
                    Root.PosssEngine.UpdatePosPackage(RecivedServerPosInfo, Address.GetAddress());
                }
            }
        }

        public object RecivedServerPosText
        {
            get
            {
                return recivedServerPosText;
            }
            set
            {
                recivedServerPosText = value;
                if (Root.IPosText != null)
                {
                    Root.IPosText.UpdatePosTextStream(RecivedServerPosText, Address.GetAddress());
                }
            }
        }
        [XmlIgnore]

        public object RecivedServerActionCounterValue
        {
            get
            {
                return recivedServerActionCounterValue;
            }
            set
            {
                recivedServerActionCounterValue = value;
                if (Root.CountersEngine != null)
                {
                    Root.CountersEngine.ResiveValueFromServer(recivedServerActionCounterValue, Address.GetAddress());
                }
            }
        }

        /// <summary>
        /// Setting the list immediately runs UpdateIOList.
        /// </summary>
        public ServerIOList RecivedServerIOList
        {
            get
            {
                return recivedServerIOList;
            }
            set
            {
                recivedServerIOList = value;
                UpdateIOList();
            }
        }

        /// <summary>
        /// Stores the received list, takes the remote id when it is positive and builds
        /// ServerVersion from the three version fields. It then updates streams, swallowing errors,
        /// and finally asks for the IO list. Example: versions 2, 1 and 5 give 2.1.5, so the server
        /// is not treated as one older than 2.0.0.
        /// </summary>
        private void ReciveDeviceList(Command cmd)
        {
            if (cmd.Parameter != CommandParameters.AskStreamList)
            {
                return;
            }
            object parameterValue = cmd.ParameterValue;
            if (parameterValue is ServerDeviceList)
            {
                StreamListFromServer = (ServerDeviceList)parameterValue;
                if (StreamListFromServer.NMSid > 0)
                {
                    RemoteNMSid = StreamListFromServer.NMSid;
                }
                ServerVersion = new Version(StreamListFromServer.QuasarenVersion, StreamListFromServer.QuasarenSubVersion, StreamListFromServer.RevisionNr);
                try
                {
                    UpdateStreams();
                }
                catch (Exception)
                {
                }
                stampChannelListModified = ConfigStamp;
            }
            // The IO list is requested even when the payload was not a stream list, so the IO sync
            // follows every stream list answer.
            SendAskIOList();
        }

        /// <summary>
        /// Links a stream to its main and division cameras by path. It returns true only when a
        /// link points to a camera that was found and differs from the previous link. A path that
        /// is not found sets the link to null without counting as a change.
        /// </summary>
        protected virtual bool SetCamerasReferences(ServerStreamInfo stream, ServerDeviceList streamList)
        {
            bool result = false;
            if (stream.Path != null)
            {
                RtspCamera rtspCamera = Cameras.Find((ICamera c) => ((RtspCamera)c).Path == stream.Path) as RtspCamera;
                if (stream.PathMain != null)
                {
                    RtspCamera stream2 = Cameras.Find((ICamera c) => ((RtspCamera)c).Path == stream.PathMain) as RtspCamera;
                    if (rtspCamera != null)
                    {
                        if (stream2 != null)
                        {
                            result |= (rtspCamera.StreamMain != stream2);
                        }
                        rtspCamera.StreamMain = stream2;
                    }
                }
                if (stream.PathDivision != null)
                {
                    RtspCamera stream3 = Cameras.Find((ICamera c) => ((RtspCamera)c).Path == stream.PathDivision) as RtspCamera;
                    if (rtspCamera != null)
                    {
                        if (stream3 != null)
                        {
                            result |= (rtspCamera.StreamDivision != stream3);
                        }
                        rtspCamera.StreamDivision = stream3;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Creates channels from the list only while the device has none, so later lists only
        /// update streams already present and never add or remove. Each listed path that has a
        /// matching camera is then refreshed, and the update time is recorded to throttle polling.
        /// </summary>
        protected virtual void UpdateStreams()
        {
            if (channels.Count == 0)
            {
                foreach (ServerStreamInfo streamsInfo in StreamListFromServer.StreamsInfo)
                {
                    AddNewStream(streamsInfo);
                }
            }
            foreach (ServerStreamInfo sInfo in StreamListFromServer.StreamsInfo)
            {
                if (Cameras.Find((ICamera c) => ((RtspCamera)c).Path == sInfo.Path) is RtspCamera stream)
                {
                    UpdateStream((QuasarenStream)stream, sInfo);
                }
            }
            timeStreamsUpdate = DateTime.Now;
        }

        /// <summary>
        /// Copies server-side properties onto a local stream. Name, analytics and thermal settings
        /// change only when the description is set and differs from the path. Analytics are
        /// replaced only when their count differs; for servers older than 2.0.0 the types are
        /// migrated first, and undefined types become UNKNOWN.
        /// </summary>
        protected virtual void UpdateStream(QuasarenStream stream, ServerStreamInfo info)
        {
            if (info.Description != info.Path && !string.IsNullOrWhiteSpace(info.Description))
            {
                stream.Name = info.Description;
                try
                {
                    if (stream.Analytics != null && info.Analytics != null && stream.Analytics.Length != info.Analytics.Length)
                    {
                        if (CheckServerIsQUASAREN1())
                        {
                            MigrateAnalysisFromQUASAREN1(info.Analytics);
                        }
                        stream.Analytics = info.Analytics;
                        FixUnsupportedAnalytics(stream.Analytics);
                    }
                    if (stream.Thermal != null && info.Thermal != null && stream.Thermal.Length != info.Thermal.Length)
                    {
                        stream.Thermal = info.Thermal;
                    }
                }
                catch
                {
                }
            }

            // The device id is taken from the stream's owner id while it is still unset.
            if (RemoteNMSid < 1)
            {
                RemoteNMSid = info.OwnerQUASARENId;
            }
            stream.RemoteRecordInfo = info.RecordInf;
            stream.IsWelrinix = info.IsWelrinixPTZ;
            if (info.IsFisheye)
            {
                stream.FisheyeParams = info.FisheyeParams;
                stream.IsFisheyeFixed = true;
            }
            else
            {
                stream.IsFisheye = false;
                stream.IsFisheyeFixed = false;
            }
            // A changed main or division link bumps ConfigStamp so the new relations are picked
            // up.
            if (SetCamerasReferences(info, StreamListFromServer))
            {
                ConfigStamp = DateTime.Now;
            }
            stream.IsRecording = info.IsRecording;
            stream.EnabledPtz = info.IsPtzOn;
            // Activity stamps are set one second ahead, which keeps the stream marked active a
            // little longer.
            if (info.IsMotion)
            {
                stream.Stats.TimeStampLastMotion = DateTime.Now.AddSeconds(1.0);
            }
            if (info.IsComunicate)
            {
                stream.Stats.TimeStampLastComunicate = DateTime.Now.AddSeconds(1.0);
            }
        }

        /// <summary>
        /// Creates IO elements only when the device has none yet, then bumps ConfigStamp once.
        /// Example: with 0 local IO and 4 listed entries, all 4 are added; with any local IO
        /// present, the received list is stored but not applied.
        /// </summary>
        protected virtual void UpdateIOList()
        {
            if (RecivedServerIOList != null && RecivedServerIOList.ListIOInfo != null)
            {
                int num = DIO.Inputs.Count + DIO.Outputs.Count;
                if (num == 0 && RecivedServerIOList.ListIOInfo.Count > 0)
                {
                    foreach (ServerIOInfo item in RecivedServerIOList.ListIOInfo)
                    {
                        if (!IsIOExist(item.Path))
                        {
                            AddIO(item);
                        }
                    }
                    ConfigStamp = DateTime.Now;
                }
            }
        }

        private void SendAskIOList()
        {
            SendCommand(CommandType.Request, CommandParameters.GetIOList, null);
        }

        /// <summary>
        /// Rewrites each type from its raw value through AnalysisMigration. The array is changed in
        /// place.
        /// </summary>
        private void MigrateAnalysisFromQUASAREN1(Analytics[] items)
        {
            if (items == null)
                return;
            for (int i = 0; i < items.Length; i++)
            {
                items[i].Type = AnalysisMigration.QuasarenToVss(items[i].TypeRawValue);
            }
        }

        /// <summary>
        /// Any type whose integer value is not a member of AnalysisType is replaced with UNKNOWN.
        /// </summary>
        private void FixUnsupportedAnalytics(Analytics[] items)
        {
            if (items != null)
            {
                for (int i = 0; i < items.Length; i++)
                {
                    int itemTypeRaw = (int)items[i].Type;
                    if (!Enum.IsDefined(typeof(AnalysisType), itemTypeRaw))
                        items[i].Type = AnalysisType.UNKNOWN;
                }
            }
        }

        /// <summary>
        /// A server is treated as older only when a version is known and it is below 2.0.0; an
        /// unknown version returns false.
        /// </summary>
        private bool CheckServerIsQUASAREN1()
        {
            Version serverVersion = this.ServerVersion;
            if (serverVersion != null && serverVersion < Version.Parse("2.0.0"))
            {
                return true;
            }
            return false;
        }

        private void SendAskIOState()
        {
            SendCommand(CommandType.Request, CommandParameters.IOState, null);
        }

        /// <summary>
        /// Returns the pending records once and clears them, so a second read gives null until the
        /// next log data answer.
        /// </summary>
        public RecordsPackage RecordsPack
        {
            get
            {
                if (recordsPack != null)
                {
                    RecordsPackage result = recordsPack;
                    recordsPack = null;
                    return result;
                }
                return null;
            }
        }

        private void ReceiveLogDataTable(Command cmd)
        {
            if (cmd.ParameterValue is RecordsPackage recordsPackage)
            {
                recordsPack = recordsPackage;
            }
        }

        /// <summary>
        /// Stores the server time and shows it as the device message.
        /// </summary>
        private void ReciveTimeServer(Command cmd)
        {
            if (cmd.Parameter != CommandParameters.TimeQuestion)
            {
                return;
            }
            object parameterValue = cmd.ParameterValue;
            if (parameterValue is DateTime)
            {
                TimeServer = (DateTime)parameterValue;
                Message = TimeServer.ToString();
            }
        }

        /// <summary>
        /// A string answer becomes the device message, and false marks bad login or password. Any
        /// Login answer releases the wait in DoConnect. The stream list is requested only when the
        /// login was not rejected.
        /// </summary>
        private void ReciveLoginInfo(Command cmd)
        {
            if (cmd.Parameter != CommandParameters.Login)
            {
                return;
            }
            object parameterValue = cmd.ParameterValue;
            if (parameterValue is string)
            {
                string str = (string)parameterValue;
                Message = str;
            }
            else if (parameterValue is bool && !(bool)parameterValue)
            {
                base.State = DeviceIPState.BadLoginOrPassword;
            }
            bLoginReceived = true;
            if (base.State != DeviceIPState.BadLoginOrPassword)
            {
                SendAskChannellList();
            }
        }

        [XmlIgnore]
        public DateTime TimeServer
        {
            get
            {
                return varQuasarenDevice.timeServer;
            }
            protected set
            {
                varQuasarenDevice.timeServer = value;
            }
        }

        [XmlIgnore]
        public string Message
        {
            get
            {
                return varQuasarenDevice.message;
            }
            protected set
            {
                varQuasarenDevice.message = value;
            }
        }

        public void PanicRequest()
        {
            SendReqPanic(on: true);
        }

        /// <summary>
        /// Applies stream parameters only to streams that are QuasarenStreamOnClient; other stream
        /// types ignore the answer.
        /// </summary>
        private void ReceiveStreamDescribe(Command cmd)
        {
            if (cmd.ParameterValue is StreamDescribe)
            {
                StreamDescribe desc = (StreamDescribe)cmd.ParameterValue;
                if (GetStreamByPath(desc.Path) is QuasarenStreamOnClient quasarenStreamOnClient)
                {
                    quasarenStreamOnClient.StreamParams = desc;
                }
            }
        }

        /// <summary>
        /// Asks for a stream's parameters; the answer is applied by ReceiveStreamDescribe.
        /// </summary>
        internal void SendAskStreamDescribe(string path)
        {
            Command command = Command.CreateQuestion(CommandParameters.StreamDescribe);
            command.ParameterValue = path;
            SendCommand(command);
        }

        public void SendPosUpdate()
        {
        }

        public void SendPosTextUpdate(object o)
        {
        }

        public void SendEvent(CurrentLog log)
        {
        }

        public void SendCountersUpdateList(object o)
        {
        }

        public void SendAnalyticsUpdate(object o)
        {
        }

        public void SendThermalUpdate(object o)
        {
        }

        public void SendActionCountersValueUpdate(object o)
        {
        }

        public void SendIOStateChange(DIO io)
        {
        }

        /// <summary>
        /// Sends POS data without waiting for an answer.
        /// </summary>
        public bool SendPosCommand(object pos)
        {
            return SendCommand(CommandType.Request, CommandParameters.PosData, pos);
        }

        /// <summary>
        /// Sends POS data and waits for the matching PosData answer. It returns null on timeout or
        /// when the answer has a different type or parameter.
        /// </summary>
        public object SendPosRequest(object pos, int timeout)
        {
            Command command = SendRequest(CommandParameters.PosData, pos, timeout);
            if (command != null)
            {
                if (command.CommandType == CommandType.Answer && command.Parameter == CommandParameters.PosData)
                {
                    return command.ParameterValue;
                }
            }
            return null;
        }

        /// <summary>
        /// Hook that runs each time StreamListFromServer is set.
        /// </summary>
        protected virtual void OnStreamListChanged() { }

        /// <summary>
        /// Removes the camera's stream by its RTSP path and also frees its recording space.
        /// </summary>
        public void RemoveStream(ICamera camera)
        {
            if (camera is IRtspCamera rtspCamera)
            {
                RemoveStream(rtspCamera.Path, true);
            }
        }

        /// <summary>
        /// False until a stream list has arrived; after that it follows the panic flag in the last
        /// list.
        /// </summary>
        public virtual bool IsPanic
        {
            get
            {
                if (StreamListFromServer != null)
                {
                    return StreamListFromServer.IsPanic;
                }
                return false;
            }
        }

        /// <summary>
        /// Builds a server-side device from this one's identity, address, login and ports, passing
        /// the current channel list to its constructor.
        /// </summary>
        public virtual IQuasarenDevice ConvertToServer()
        {
            return new QuasarenDeviceServer(Channels)
            {
                Name = Name,
                Description = Description,
                QuasarenId = base.QuasarenId,
                Address = Address,
                Login = Login,
                QuasarenPlaybackPort = QuasarenPlaybackPort,
                QuasarenPort = QuasarenPort,
                RtspPort = RtspPort,
                WWWPort = WWWPort,
                Parent = Parent
            };
        }

        /// <summary>
        /// Builds a client-side device from the same identity, address, login and port values.
        /// </summary>
        public virtual IQuasarenDevice ConvertToClient()
        {
            return new QuasarenDeviceClient
            {
                Name = Name,
                Description = Description,
                QuasarenId = base.QuasarenId,
                Address = Address,
                Login = Login,
                QuasarenPlaybackPort = QuasarenPlaybackPort,
                QuasarenPort = QuasarenPort,
                RtspPort = RtspPort,
                WWWPort = WWWPort,
                Parent = Parent
            };
        }

        public int RemoteNMSid { get; set; }

        /// <summary>
        /// Always -1 for this device.
        /// </summary>
        public int RemoteOwnerNMSid
        {
            get
            {
                return -1;
            }
        }

        public string RemoteDesktopLogin
        {
            get
            {
                return remoteDesktopLogin;
            }
            set
            {
                remoteDesktopLogin = value;
            }
        }

        public string RemoteDesktopPassword
        {
            get
            {
                return remoteDesktopPassword;
            }
            set
            {
                remoteDesktopPassword = value;
            }
        }

        /// <summary>
        /// Sends a camera-specific PTZ request and waits up to 5 seconds. IsAnswer has already
        /// converted the answer to WelrinixPtzParam, and its Function is returned. A timeout
        /// returns an empty string.
        /// </summary>
        internal string SendWelrinixPtzRequest(bool p, string function, string CameraId)
        {
            WelrinixPtzParam welrinixPtzParam = new WelrinixPtzParam();
            welrinixPtzParam.CameraId = CameraId;
            welrinixPtzParam.Function = function;
            welrinixPtzParam.PtzCgi = p;
            Command command = Command.CreateQuestion(CommandParameters.WelrinixPtzCgiRequest);
            command.ParameterValue = welrinixPtzParam;
            Command command2 = SendRequest(command, 5000);
            if (command2 != null)
            {
                return ((WelrinixPtzParam)command2.ParameterValue).Function;
            }
            return "";
        }

        /// <summary>
        /// Export of a single stream in AVI format, with the caller's choice of content and file
        /// size limit.
        /// </summary>
        public ExportDataResponse AviExportStart(QuasarenStream stream, DateTime timeStart, int totalSeconds, bool video, bool audio, bool pos, int maxFileSize)
        {
            return ExportDataStart(DataFormat.Avi, new List<QuasarenStream>
            {
                stream
            }, timeStart, totalSeconds, video, audio, pos, maxFileSize);
        }

        /// <summary>
        /// PAK export of several streams, always with video, audio and POS, and a size limit of 0.
        /// </summary>
        public ExportDataResponse PakExportStart(List<QuasarenStream> streams, DateTime timeStart, int totalSeconds)
        {
            return ExportDataStart(DataFormat.Pak, streams, timeStart, totalSeconds, video: true, audio: true, pos: true, 0);
        }

        /// <summary>
        /// Joins the stream paths with "|", fills the time range, content flags and format, and
        /// sends the start as an ExportDataProgress request with a 10-second wait. Example: streams
        /// "a" and "b" give the path "a|b". It returns the server's export state, or null.
        /// </summary>
        private ExportDataResponse ExportDataStart(DataFormat format, List<QuasarenStream> streams, DateTime timeStart, int totalSeconds, bool video, bool audio, bool pos, int maxFileSize)
        {
            ExportDataRequest exportDataRequest = new ExportDataRequest(null);
            exportDataRequest.Path = "";
            foreach (QuasarenStream stream in streams)
            {
                if (string.IsNullOrEmpty(exportDataRequest.Path))
                {
                    exportDataRequest.Path = stream.Path;
                }
                else
                {
                    exportDataRequest.Path = exportDataRequest.Path + "|" + stream.Path;
                }
            }
            exportDataRequest.TimeStart = timeStart;
            exportDataRequest.TotalSeconds = totalSeconds;
            exportDataRequest.State = ExportDataState.Start;
            exportDataRequest.Video = video;
            exportDataRequest.Audio = audio;
            exportDataRequest.POS = pos;
            // Whether the export includes POS data in that form is decided by the POS engine when
            // one is present.
            if (Root.PosssEngine != null)
            {
                exportDataRequest.ExportIsPosnet = Root.PosssEngine.ExportIsPosnet();
            }
            exportDataRequest.MaxFileSize = maxFileSize;
            exportDataRequest.Format = format;
            Command command = SendRequest(CommandParameters.ExportDataProgress, exportDataRequest, 10000);
            if (command != null)
            {
                return command.ParameterValue as ExportDataResponse;
            }
            return null;
        }

        public ExportDataResponse AviExportCancel(QuasarenStream stream, DateTime timeStart, int totalSeconds)
        {
            return ExportDataCancel(DataFormat.Avi, new List<QuasarenStream>
            {
                stream
            }, timeStart, totalSeconds);
        }

        public ExportDataResponse PakExportCancel(List<QuasarenStream> streams, DateTime timeStart, int totalSeconds)
        {
            return ExportDataCancel(DataFormat.Pak, streams, timeStart, totalSeconds);
        }

        /// <summary>
        /// Builds the same joined path and time range as a start, but with the Cancel state. It
        /// returns the server's reply, or null after 10 seconds.
        /// </summary>
        private ExportDataResponse ExportDataCancel(DataFormat format, List<QuasarenStream> streams, DateTime timeStart, int totalSeconds)
        {
            ExportDataRequest exportDataRequest = new ExportDataRequest(null);
            exportDataRequest.Path = "";
            foreach (QuasarenStream stream in streams)
            {
                if (string.IsNullOrEmpty(exportDataRequest.Path))
                {
                    exportDataRequest.Path = stream.Path;
                }
                else
                {
                    exportDataRequest.Path = exportDataRequest.Path + "|" + stream.Path;
                }
            }
            exportDataRequest.TimeStart = timeStart;
            exportDataRequest.TotalSeconds = totalSeconds;
            exportDataRequest.State = ExportDataState.Cancel;
            exportDataRequest.Format = format;
            Command command = SendRequest(CommandParameters.ExportDataProgress, exportDataRequest, 10000);
            if (command != null)
            {
                return command.ParameterValue as ExportDataResponse;
            }
            return null;
        }

        /// <summary>
        /// Sets the caller's request to the Progress state before sending, so the request object is
        /// changed.
        /// </summary>
        public ExportDataResponse ExportDataProgress(ExportDataRequest req)
        {
            req.State = ExportDataState.Progress;
            Command command = SendRequest(CommandParameters.ExportDataProgress, req, 3000);
            if (command != null)
            {
                return command.ParameterValue as ExportDataResponse;
            }
            return null;
        }

        /// <summary>
        /// True only when an ExportDataRemoveResponse arrives that reports success; a timeout or
        /// another payload gives false.
        /// </summary>
        public bool RemoveExportData(string name)
        {
            Command command = SendRequest(CommandParameters.ExportDataRemove, new ExportDataRemoveRequest(name, null), 3000);
            if (command != null)
            {
                if (command.ParameterValue is ExportDataRemoveResponse)
                {
                    return ((ExportDataRemoveResponse)command.ParameterValue).Success;
                }
            }
            return false;
        }

        public ExportDataDownloadResponse DownloadData(ExportDataDownloadRequest req)
        {
            Command command = SendRequest(CommandParameters.ExportDataDownload, req, 3000);
            if (command != null)
            {
                return command.ParameterValue as ExportDataDownloadResponse;
            }
            return null;
        }

        /// <summary>
        /// Without a request, a default one is sent to list all exports.
        /// </summary>
        public ExportDataListResponse GetAviList(ExportDataListRequest req = null)
        {
            if (req == null)
            {
                req = new ExportDataListRequest(null);
            }
            Command command = SendRequest(CommandParameters.ExportDataList, req, 3000);
            if (command != null)
            {
                return command.ParameterValue as ExportDataListResponse;
            }
            return null;
        }

        /// <summary>
        /// Falls back to Bandwidth.Empty when no session exists.
        /// </summary>
        public Bandwidth SendingStats
        {
            get
            {
                if (varQuasarenDevice.session != null)
                {
                    return varQuasarenDevice.session.SendingStats;
                }
                return Bandwidth.Empty;
            }
        }

        public Bandwidth ReceivingStats
        {
            get
            {
                if (varQuasarenDevice.session != null)
                {
                    return varQuasarenDevice.session.ReceivingStats;
                }
                return Bandwidth.Empty;
            }
        }

        /// <summary>
        /// True only when the answer is a PlaybackResponse with code OK. A timeout or another
        /// payload gives false.
        /// </summary>
        public bool RecordExists(string path, DateTime time)
        {
            PlaybackRecordExistsRequest playbackRecordExistsRequest = new PlaybackRecordExistsRequest(path, time);
            Command command = SendRequest(CommandParameters.PlaybackExists, playbackRecordExistsRequest, 5000);
            if (command == null || !(command.ParameterValue is PlaybackResponse))
            {
                return false;
            }
            return ((PlaybackResponse)command.ParameterValue).Code == PlaybackResponseCode.OK;
        }

        /// <summary>
        /// Created on first use so the Info setter and the input collection share one instance.
        /// </summary>
        QuasarenStartUp nvmsStartUp
        {
            get
            {
                if (quasarenStartUp == null)
                    quasarenStartUp = new QuasarenStartUp();
                return quasarenStartUp;
            }
            set => quasarenStartUp = value;
        }

        /// <summary>
        /// Makes sure the base input collection exists, then adds the start-up input to it.
        /// </summary>
        public override Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            if (_inputs == null)
                base.GetInputsCollection();
            AddQuasarenStartUpIfIsNotAdd();
            return _inputs;
        }

        /// <summary>
        /// Adds the start-up input once, under the next free key. Example: inputs with keys 0 to 2
        /// get it at key 3. Later calls find it through ContainsValue and add nothing.
        /// </summary>
        private void AddQuasarenStartUpIfIsNotAdd()
        {
            if (_inputs == null)
                base.GetInputsCollection();
            if (quasarenStartUp == null)
                quasarenStartUp = new QuasarenStartUp();
            if (!_inputs.ContainsValue(quasarenStartUp))
                _inputs.Add(_inputs.Count, quasarenStartUp);
        }

        /// <summary>
        /// Asks for the server info synchronously and adopts its name when it is not empty. The
        /// same answer also passes through ReceiveServerInfo in IsAnswer.
        /// </summary>
        public void GetDeviceNameFromConfiguration()
        {
            Command command = SendRequest(Command.CreateQuestion(CommandParameters.SaveServerInfo), 5000);
            ServerInfo serverInfo = command?.ParameterValue as ServerInfo;
            var name = serverInfo?.Name;
            if (!string.IsNullOrEmpty(name))
                this.Name = name;
        }

        /// <summary>
        /// Asks for disk status synchronously and writes the drive to the console. The answer is
        /// also applied by ReceiveQuasarenHddStatus in IsAnswer.
        /// </summary>
        public void GetQuasarenHddStatus()
        {
            Command command = SendRequest(Command.CreateQuestion(CommandParameters.SMStatus), 5000);
            QuasarenHddStatus quasarenHddStatus = command?.ParameterValue as QuasarenHddStatus;
            Console.WriteLine(quasarenHddStatus?.AppStatus?.Drive);
        }

        /// <summary>
        /// Video on demand is reported as supported for this device type.
        /// </summary>
        public virtual bool IsVODsupported => true;

        public virtual bool VideoOnDemand { get; set; } = false;
    }
}
