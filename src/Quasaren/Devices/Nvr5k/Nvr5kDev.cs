/*
 * Drives a network video recorder over two TCP connections: a request/response link on PortData
 * and an alarm feed on PortAlarm, which is PortData + 2. DoConnect opens the data link and logs
 * in. It then sizes the camera, input and output lists from the login reply, names the channels,
 * arms alarms and opens the alarm link. OnConnected then starts WorkThread. That thread sends
 * heartbeats, polls working status, drains the data link and turns alarm packets into motion
 * frames or input states. Every request is framed by SendRequest, read back by GetResponse and
 * paired by SendQuestion, all under the shared SyncNet lock. Disconnect and connection loss stop
 * the thread before closing both links.
 */
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.WatchDog;
using Quasaren.Common.Static;
using Quasaren.Devices.Nvr5k.Messages;
using Quasaren.Vss.Devices;
using Quasaren.Vss.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Quasaren.Devices.Nvr5k
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Fields marked NonSerialized hold runtime connection state, not configuration, so they can be
    /// null after deserialization; SyncNet and OpenInit recreate the lock object and the playback
    /// manager when that happens.
    /// </summary>
    [Serializable]
    public class Nvr5kDev : DeviceIP, IDeviceVideo, IWatchDogElement
    {
        /// <summary>
        /// Built in the constructor and again in OpenInit if it is null, because it is excluded
        /// from serialization.
        /// </summary>
        [NonSerialized]
        internal PlaybackManager PlaybackControl;

        // create Nvr5k device
        public static Nvr5kDev Create(Common.Base.AddressIP address, DeviceType dt)
        {
            Nvr5kDev device = null;
            // The address is cloned so that filling in the default port never changes the caller's
            // object; a port of 0 becomes 5050.
            Common.Base.AddressIP addr = address.Clone();
            if (addr.Port == 0)
                addr.Port = 5050;
            // Only DeviceType.Nvr5k produces a device; any other type leaves device null, and null
            // is returned without setting an address.
            switch (dt)
            {
                case DeviceType.Nvr5k:
                    device = new Nvr5kDev();
                    break;
            }
            if (device is not null)
            {
                device.Address = addr;
                // PortData is the base from which the video and alarm ports are derived, so an
                // address on port 6000 gives video on 6001 and alarms on 6002.
                device.PortData = addr.Port;
            }
            return device;
        }

        /// <summary>
        /// The base value of 40 is scaled by the application mode: Client gets 40, Primary 80, and
        /// Replicator, Standalone, NotSpecified or any other mode get 120.
        /// </summary>
        public override int GetPoints()
        {
            int points = 40;
            switch (Root.ModeRun)
            {
                case ApplicationMode.Client:
                    return points;
                case ApplicationMode.Primary:
                    return points * 2;
                case ApplicationMode.Replicator:
                    return points * 3;
                case ApplicationMode.NotSpecified:
                case ApplicationMode.Standalone:
                default:
                    return points * 3;
            }
        }

        // interpret Calsavex redordered model name
        public static string TranslateModelName(string model)
        {
            // Matching is case-insensitive substring search, tested in order, and the first hit
            // wins; a model containing none of the codes maps to the generic "NVR5000", and a null
            // model throws on ToUpper.
            model = model.ToUpper();
            if (model.Contains("NVR-154"))  // NVR-5304/5304POE
                return "NVR-5304/5304POE";
            else if (model.Contains("NVR-155"))  // NVR-5308/5308POE
                return "NVR-5308/5308POE";
            else if (model.Contains("NVR-13D"))  // NVR-5316
                return "NVR-5316";
            else if (model.Contains("NVR-13A"))  // NVR-5509
                return "NVR-5509";
            else if (model.Contains("NVR-151"))  // NVR-5520/5720
                return "NVR-5520/5720";
            else if (model.Contains("NVR-150"))  // NVR-5736
                return "NVR-5736";
            else if (model.Contains("NVR-15A"))  // NVR-5404POE
                return "NVR-5404POE";
            else if (model.Contains("NVR-159"))  // NVR-5609
                return "NVR-5609";
            else if (model.Contains("NVR-15D"))  // NVR-5625
                return "NVR-5625";
            else if (model.Contains("NVR-157"))  // NVR-5836
                return "NVR-5836";
            return "NVR5000";
        }

        // find in device name nbr of channels: find two letters before "Ch"
        public static int GetChannelsFromModel(string model)
        {
            // Takes the two characters just before the first "CH" and trims dashes and spaces:
            // "NVR-16CH" has "CH" at 6, giving "16" and so 16, while "NVR 8CH" gives " 8" and so
            // 8.
            model = model.ToUpper();
            int i = model.IndexOf("CH");
            // A missing "CH" (index -1), one at index 2 or lower, or a non-numeric pair all fall
            // through and return 0.
            if (i > 2)
            {
                string s = model.Substring(i - 2, 2);
                s = s.Trim(new char[] { '-', ' ' });
                if (int.TryParse(s, out int n))
                    return n;
            }
            return 0;
        }

        // Calsavex NVR default port 5050
        public int PortData
        {
            // The backing field starts at 5050 and is serialized, so a stored port survives
            // reloading.
            get { return portData; }
            set { portData = value; }
        }

        // Calsavex NVR sends live video on Port+1
        public int PortVideo => PortData + 1;

        // Calsavex NVR sends alarm on Port+2
        public int PortAlarm => this.PortData + 2;

        /// <summary>
        /// Playback shares the alarm port, so changing PortData moves both together.
        /// </summary>
        public int PortPlayback => PortAlarm;

        /// <summary>
        /// Serialized with the device, unlike the connection fields further down.
        /// </summary>
        int portData = 5050;
        int portVideo = 5051;

        /// <summary>
        /// Lock object for the data link; read it through SyncNet, which recreates it after
        /// deserialization.
        /// </summary>
        [NonSerialized]
        object syncNet = new();

        /// <summary>
        /// New devices start with the login "admin", an empty password and the display name
        /// registered for DeviceType.Nvr5k; DoConnect later replaces the name with the one the
        /// recorder reports.
        /// </summary>
        public Nvr5kDev() : base()
        {
            Type = DeviceType.Nvr5k;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.Nvr5k];
            Login = "admin";
            Password = "";
            PlaybackControl = new PlaybackManager(this);
        }

        //--------------------------------

        // Provides array of 4 bytes from integer
        static byte[] Get4bytesFromInt(int value)
        {
            // Writes the value little-endian whatever the machine order: 0x01020304 gives {04, 03,
            // 02, 01}, and -1 gives four 0xFF bytes.
            byte[] bytes = new byte[4];
            bytes[0] /*LSB*/= (byte)(value & 0xFF);
            bytes[1] = (byte)((value & 0xFF00) >> 8);
            bytes[2] = (byte)((value & 0xFF0000) >> 16);
            bytes[3] /*MSB*/= (byte)((value & 0xFF000000) >> 24);
            return bytes;
        }

        /// <summary>
        /// Returns only the header: start bytes, then reserve bytes, then a 4-byte length equal to
        /// the message length plus four. A 100-character message therefore carries a length field
        /// of 104.
        /// </summary>
        static byte[] buildPacketHeader(string XmlMessage, byte[] startMessage, byte[] reserveMessage)
        {
            byte[] XmlMessageBytes = XmlMessage.GetBytes();
            byte[] msgLenBytes = Get4bytesFromInt(XmlMessage.Length + 4);
            byte[] msg = new byte[startMessage.Length + reserveMessage.Length + msgLenBytes.Length];

            Buffer.BlockCopy(startMessage, 0, msg, 0, startMessage.Length);
            Buffer.BlockCopy(reserveMessage, 0, msg, startMessage.Length, reserveMessage.Length);
            Buffer.BlockCopy(msgLenBytes, 0, msg, startMessage.Length + reserveMessage.Length, msgLenBytes.Length);
            return msg;
        }

        /// <summary>
        /// Same header as the string overload, but the length comes from the byte count of the
        /// message.
        /// </summary>
        static byte[] buildPacketHeader(byte[] XmlMessage, byte[] startMessage, byte[] reserveMessage)
        {
            byte[] XmlMessageBytes = XmlMessage;
            byte[] msgLenBytes = Get4bytesFromInt(XmlMessageBytes.Length + 4);
            byte[] msg = new byte[startMessage.Length + reserveMessage.Length + msgLenBytes.Length];

            Buffer.BlockCopy(startMessage, 0, msg, 0, startMessage.Length);
            Buffer.BlockCopy(reserveMessage, 0, msg, startMessage.Length, reserveMessage.Length);
            Buffer.BlockCopy(msgLenBytes, 0, msg, startMessage.Length + reserveMessage.Length, msgLenBytes.Length);
            return msg;
        }

        /// <summary>
        /// Encodes the XML text with the GetBytes extension.
        /// </summary>
        static byte[] buildPacket(string XmlMessage)
        {
            return XmlMessage.GetBytes();
        }

        /// <summary>
        /// Returns the given end bytes unchanged.
        /// </summary>
        static byte[] buildPacketFooter(byte[] endMessage)
        {
            return endMessage;
        }

        /// <summary>
        /// Sends one ICMP echo with a PING_TIMEOUT of 1000 ms and returns true only for a Success
        /// status; exceptions thrown by Ping.Send, such as for an unresolvable host, reach the
        /// caller.
        /// </summary>
        static bool IsHostAccessible(string hostNameOrAddress)
        {
            Ping pinger = new();
            PingReply reply = pinger.Send(hostNameOrAddress, PING_TIMEOUT);
            return reply.Status == IPStatus.Success;
        }

        //--------------------------------

        // Represents list of channels of the current device.
        [XmlIgnore]
        public override List<ICameraStream> Channels
        {
            // Builds a new list from Cameras on every get, so adding to or removing from the
            // result leaves the device unchanged, and each access costs a full copy.
            get
            {
                List<ICameraStream> channels = new();
                foreach (var cam in Cameras)
                    channels.Add(cam);
                return channels;
            }
        }

        // opens device
        public override ReturnCode InitDevice()
        {
            // No network work happens here; the links are opened in DoConnect.
            return ReturnCode.Normal;
        }

        // initializes device before reading from database
        public override string OpenInit(ICmd cmd)
        {
            // Recreates the playback manager, which is not serialized, before the base class
            // continues initialisation.
            if (PlaybackControl is null)
                PlaybackControl = new PlaybackManager(this);
            return base.OpenInit(cmd);
        }

        // performs device operations before closing
        public override string CloseInit(ICmd cmd)
        {
            // Adds nothing to the base behaviour.
            return base.CloseInit(cmd);
        }

        // Adds new channel to the device
        public override void ChannelAdd(ICameraStream chn)
        {
            // The cast throws InvalidCastException for any channel that is not an Nvr5kChn, so
            // only this device's channel type can be added.
            Nvr5kChn ch = (Nvr5kChn)chn;
            Cameras.Add(ch);
        }

        // Removes the specified channel from the device
        public override bool ChannelRemove(ICameraStream chn)
        {
            // The channel is disabled and its live stream stopped before CloseInit runs and it
            // leaves Cameras; this method always reports true.
            Nvr5kChn ch = (Nvr5kChn)chn;
            ch.Enabled = false;
            ch.StopLive();
            _ = ch.CloseInit(null);
            Cameras.Remove(ch);
            return true;
        }

        // open communication
        protected override ReturnCode DoConnect()
        {
            ReturnCode code = base.DoConnect();
            // The base result is replaced, so the method reports ConnectCompleted unless a later
            // step sets another code.
            code = ReturnCode.ConnectCompleted;

            // Login and setup run only when no data client exists; otherwise nothing is sent, and
            // the final check closes both links because the code is not ConfigNotLoaded.
            if (tcpclientData is null)
            {
                // opens stream - 5050
                if (!OpenDataStream())
                    return ReturnCode.ErrorCommunication;

                // Check login and read number of channels
                RequestUserLogin request = new();
                request.Name = Login;
                request.Password = Password;
                request.MAC = Utils.GetMACAddress();
                // The login reply is waited for up to 3 s; a null reply skips all setup and ends
                // in the cleanup at the bottom.
                MessageResponse resp = SendQuestion(request, 3 * 1000);
                if (resp != null)
                {
                    if (resp.ReturnCode == MessageResponse.ERR_SUCCESSFUL)
                    {
                        if (resp is ResponseUserLogin resp_login)
                        {
                            // A MAC reported by the recorder must pass the CalsavexMACs check or
                            // the connection is refused; an empty MAC skips the check.
                            if (!string.IsNullOrEmpty(resp_login.MAC))
                                if (!CalsavexMACs.IsCalsavexMAC(resp_login.MAC))
                                    return ReturnCode.DeviceIdentNotConfirmed;
                            bool configChanged = false;

                            // set name
                            if (!string.IsNullOrEmpty(resp_login.DeviceName))
                                Name = resp_login.DeviceName;

                            // correct channel count
                            if ((2 * resp_login.ChannelsCount) != Cameras.Count)
                            {
                                if ((2 * resp_login.ChannelsCount) > Cameras.Count)
                                {
                                    // Walks the pairs and reindexes the entries that exist while
                                    // adding those that are missing. With 3 existing cameras and 4
                                    // channels, pass i=0 reindexes 0 and 1, i=2 reindexes 2 and
                                    // adds 3, i=4 adds 4 and 5, and i=6 adds 6 and 7.
                                    for (int i = 0; i < resp_login.ChannelsCount * 2; i += 2)
                                    {
                                        if (i >= Cameras.Count)
                                            ChannelAdd(new Nvr5kChn(this, i));
                                        else
                                            ((Nvr5kChn)Cameras[i]).Index = i;

                                        if (i + 1 >= Cameras.Count)
                                            ChannelAdd(new Nvr5kChn(this, i + 1));
                                        else
                                            ((Nvr5kChn)Cameras[i + 1]).Index = i + 1;
                                        configChanged = true;
                                    }
                                }
                                else
                                {
                                    // Surplus entries are removed from the end through
                                    // ChannelRemove, so each one is stopped and closed; 10 cameras
                                    // with 4 channels lose the last 2.
                                    while ((2 * resp_login.ChannelsCount) < Cameras.Count)
                                    {
                                        Nvr5kChn cam = (Nvr5kChn)Cameras.Last();
                                        ChannelRemove(cam);
                                        configChanged = true;
                                    }
                                }
                            }

                            // correct input count
                            if (DIO.Inputs.Count != (resp_login.InputsCount + resp_login.ChannelsCount))
                            {
                                if (DIO.Inputs.Count < (resp_login.InputsCount + resp_login.ChannelsCount))
                                {
                                    // New inputs continue from the current count, so each one's
                                    // index matches its position in the list.
                                    for (int i = DIO.Inputs.Count; i < (resp_login.InputsCount + resp_login.ChannelsCount); i++)
                                    {
                                        DIO.Inputs.Add(new Common.Base.DIO.DI(this, i));
                                        configChanged = true;
                                    }
                                }
                                else
                                {
                                    // Extra inputs are dropped from the end, so the lower indices
                                    // keep their entries.
                                    while ((resp_login.InputsCount + resp_login.ChannelsCount) < DIO.Inputs.Count)
                                    {
                                        DIO.Inputs.RemoveAt(DIO.Inputs.Count - 1);
                                        configChanged = true;
                                    }
                                }
                            }
                            // correct output count
                            if (DIO.Outputs.Count < resp_login.OutputsCount)
                            {
                                for (int i = DIO.Outputs.Count; i < resp_login.OutputsCount; i++)
                                {
                                    DIO.Outputs.Add(new Common.Base.DIO.DO(this, i));
                                    configChanged = true;
                                }
                            }
                            // ConfigStamp moves forward only when a list or channel index was
                            // changed.
                            if (configChanged)
                                ConfigStamp = DateTime.Now;
                        }

                        // configure the device inmain stream mode
                        Device.ConfigureStreamMode(this, DeviceStreamMode.MainStream);

                        // Input is a signal
                        foreach (Common.Base.DIO.DIO input in DIO.Inputs)
                        {
                            // A timeout of 0 is set on every input, which the comment above treats
                            // as a plain signal.
                            input.Timeout = 0;
                        }
                        // Must follow the channel correction above so that names go to the channel
                        // list that now exists.
                        GetChannelsInfo();

                        // enable alarm
                        resp = SendQuestion(new RequestArmingPolice(), 3 * 1000);
                        if (resp != null && resp.ReturnCode == MessageResponse.ERR_SUCCESSFUL)
                        {
                            OpenAlarmStream();
                            code = ReturnCode.ConfigNotLoaded;
                        }
                    }
                    else if (resp.ReturnCode == 8223)
                    {
                        code = ReturnCode.AuthorizationFailed;
                        State = DeviceIPState.Ready;
                    }
                }
            }

            // Every outcome except ConfigNotLoaded closes both links, so a failed or partial
            // connect leaves no sockets open.
            if (code != ReturnCode.ConfigNotLoaded)
            {   // disconnect
                CloseAlarmStream();
                CloseDataStream();
            }
            return code;
        }

        // close communication
        protected override ReturnCode DoDisconnect()
        {
            // The worker is stopped first so it no longer reads the links being closed; the logout
            // is sent without waiting for a reply, before the data link is closed.
            ReturnCode code = base.DoDisconnect();
            StopWorkerThread();
            CloseAlarmStream();
            // logout
            if (tcpclientData is not null)
            {
                RequestUserLogout request = new();
                _ = SendRequest(request);
                CloseDataStream();
            }
            return code;
        }

        /// <summary>
        /// Connects to PortData and sets a 3 s write timeout; any exception closes whatever part
        /// was already opened.
        /// </summary>
        private bool OpenDataStream()
        {
            try
            {
                tcpclientData = new TcpClient(Address.GetAddress(), PortData);
                streamData = tcpclientData.GetStream();
                streamData.WriteTimeout = 3 * 1000;
            }
            catch (Exception)
            {
                CloseDataStream();
            }
            return true;
        }

        /// <summary>
        /// The stream is closed before its client, and both are nulled so the null checks elsewhere
        /// treat the link as closed.
        /// </summary>
        private void CloseDataStream()
        {
            if (streamData is not null)
            {
                streamData.Close();
                streamData = null;
            }

            if (tcpclientData is not null)
            {
                tcpclientData.Close();
                tcpclientData = null;
            }
        }

        /// <summary>
        /// Same pattern as OpenDataStream, but on PortAlarm, filling the fields that WorkThread and
        /// ReadAlarmData read.
        /// </summary>
        private bool OpenAlarmStream()
        {
            try
            {
                tcpclientAlarm = new TcpClient(Address.GetAddress(), PortAlarm);
                streamAlarm = tcpclientAlarm.GetStream();
                streamAlarm.WriteTimeout = 3 * 1000;
            }
            catch (Exception)
            {
                CloseAlarmStream();
            }
            return true;
        }

        /// <summary>
        /// Nulls the alarm fields so the worker's null check skips alarm reading from then on.
        /// </summary>
        private void CloseAlarmStream()
        {
            if (streamAlarm is not null)
            {
                streamAlarm.Close();
                streamAlarm = null;
            }
            if (tcpclientAlarm is not null)
            {
                tcpclientAlarm.Close();
                tcpclientAlarm = null;
            }
        }

        /// <summary>
        /// Overridden with an empty body, so calling it on this device has no effect.
        /// </summary>
        public override void SetConnectionLostIfNoStreams()
        {
        }

        // Connection lost event
        protected override void OnConnectionLost(DeviceIPEventArgs e)
        {
            // Runs after the base handler; the worker is joined before the streams it reads are
            // closed.
            base.OnConnectionLost(e);
            StopWorkerThread();
            CloseAlarmStream();
            CloseDataStream();
        }

        // Authorization failed event
        protected override void OnAuthorizationFailed(DeviceIPEventArgs e)
        {
            // Adds nothing to the base handler.
            base.OnAuthorizationFailed(e);
        }

        // Connection established event
        protected override void OnConnected(DeviceEventArgs e)
        {
            // The worker starts only after the base handler, so background polling begins once the
            // connection is reported.
            base.OnConnected(e);
            StartWorkerThread();
        }

        /// <summary>
        /// Timeout for the single echo in IsHostAccessible.
        /// </summary>
        const int PING_TIMEOUT = 1000;  // ms
        const int delaySleepBeetweenSendAndReceive = 1000;  // ms

        /// <summary>
        /// Internal access to the PTZ command time; this class stores it but never reads it.
        /// </summary>
        internal DateTime TimestampPTZcommand
        {
            get { return timestampPTZcommand; }
            set { timestampPTZcommand = value; }
        }

        [NonSerialized]
        private DateTime timestampPTZcommand;
        /// <summary>
        /// Time of the last heartbeat written; WorkThread sends a new one once 4 s have passed
        /// since this value.
        /// </summary>
        [NonSerialized]
        private DateTime timestampKeepAlive;
        /// <summary>
        /// Time of the last working-status request, set before the reply arrives.
        /// </summary>
        [NonSerialized]
        private DateTime timestampWorkStatus;
        [NonSerialized]
        private ResponseWorkingStatus workStatus;

        ///////// keep alive comunnication

        public bool KeepAlive()
        {
            // The heartbeat is sent without waiting for a reply, and the timestamp moves only when
            // the write succeeds, so a failed send is retried on the worker's next pass.
            try
            {
                if (SendRequest(new RequestHeartbeat()))  // dev status
                    timestampKeepAlive = DateTime.Now;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        // Work status
        [XmlIgnore]
        public ResponseWorkingStatus WorkStatus
        {
            // Setting the status pushes the new input and output states straight into the DIO
            // lists through OnWorkStatusUpdated.
            get { return workStatus; }
            protected set
            {
                workStatus = value;
                OnWorkStatusUpdated();
            }
        }

        private void UpdateWorkStatus()
        {
            // At most one request per 1.0 s; the timestamp is set before asking, so a missing
            // reply still waits a full second before the next try.
            if (Common.Static.Time.IsTimeout(1.0, timestampWorkStatus))
            {
                timestampWorkStatus = DateTime.Now;
                // A null reply, or one of another type, leaves the previous status and DIO states
                // unchanged.
                if (SendQuestion(new RequestWorkingStatus(), 3 * 1000) is ResponseWorkingStatus response)
                {
                    WorkStatus = response;
                }
            }
        }

        /// <summary>
        /// Maps the polled status onto outputs 0 to OutputsCount-1 and inputs 0 to InputsCount-1;
        /// inputs raised by SignalAlarm in MakeAlarmFrame are overwritten here on the next poll.
        /// </summary>
        void OnWorkStatusUpdated()
        {
            // update DIO
            ResponseWorkingStatus rws = workStatus;
            if (rws is not null)
            {
                for (int i = 0; i < OutputsCount; i++)
                    UpdateOutputState(i, rws.GetOutputState(i));
                for (int i = 0; i < InputsCount; i++)
                    UpdateInputState(i, rws.GetInputState(i));
            }
        }

        #region channel video streaming - live view

        /// <summary>
        /// A nonzero HandleLive means the stream is already open, so the method returns false
        /// rather than opening a second one.
        /// </summary>
        internal bool ChannelLiveStart(Nvr5kChn channel)
        {
            try
            {
                if (channel.HandleLive != 0)
                    return false;

                // The request and its reply are exchanged under SyncNet, so the worker cannot read
                // the reply first.
                lock (SyncNet)
                {
                    RequestLivePreview request = new()
                    {
                        ConnectionMode = channel.IsDivisionStream ? StreamingMode.SubStream :
                        StreamingMode.MainStream,
                        Channel = channel.ChannelIndex
                    };
                    if (SendQuestion(request, 3 * 1000) is ResponseLivePreview resp &&
                        resp.ReturnCode == MessageResponse.ERR_SUCCESSFUL)
                    {
                        // The recorder's A0 value becomes the handle, which ChannelLiveStop later
                        // sends back to close the stream.
                        channel.HandleLive = resp.A0;
                        // The 100 ms pause happens while the lock is still held, so other senders
                        // and the worker wait through it too.
                        Thread.Sleep(100);
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached on a failed reply or on any exception, which is swallowed.
            return false;
        }

        internal bool ChannelLiveStop(Nvr5kChn channel)
        {
            try
            {
                // A zero handle means nothing is open, which counts as already stopped.
                if (channel.HandleLive == 0)
                    return true;
                RequestLivePreviewClose request = new()
                {
                    A0 = channel.HandleLive
                };
                // The handle is cleared before the close request is sent, so the channel counts as
                // stopped even when the send fails.
                channel.HandleLive = 0;
                _ = SendRequest(request);

                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        #endregion

        //---------------------------------------------

        void GetChannelsInfo()
        {
            // Only channels that are not division streams are asked, one at a time with 3 s
            // timeouts each; a channel with no reply keeps its old name.
            foreach (Nvr5kChn channel in Cameras)
            {
                if (!channel.IsDivisionStream)
                    if (SendQuestion(new RequestChannelInfo(channel.ChannelIndex), 3 * 1000) is ResponseChannelInfo resp)
                    {
                        // set channel name
                        channel.Name = resp.Name;
                    }
            }
        }

        //---------------------------------------------

        internal object SyncNet
        {
            get
            {
                // Creates the lock on demand because the field is NonSerialized. SendRequest,
                // GetResponse, SendQuestion, ChannelLiveStart and the worker all lock it, and
                // because Monitor locks are reentrant the nested locks in SendQuestion do not
                // block.
                if (syncNet == null)
                    syncNet = new object();
                return syncNet; }
        }

        void StartWorkerThread()
        {
            // A second call while a thread exists does nothing; runReadData is set before Start so
            // the loop condition holds from its first check.
            if (threadData is null)
            {
                threadData = new Thread(WorkThread);
                runReadData = true;
                threadData.Start();
            }
        }

        void StopWorkerThread()
        {
            if (threadData is not null)
            {
                // Join waits for the current pass of the loop to finish, which can include 1 s
                // reads and 3 s questions; calling this from the worker thread itself would make
                // the thread wait on itself.
                runReadData = false;
                threadData.Join();
                threadData = null;
            }
        }

        [NonSerialized]
        private Thread threadData;
        [NonSerialized]
        private bool runReadData;

        /// <summary>
        /// 1,048,576 bytes is both the size of the alarm payload buffer and the upper bound for
        /// message sizes.
        /// </summary>
        public const int MAXDATASIZE = 1024 * 1024;

        /// <summary>
        /// Loops until runReadData is cleared or the device is no longer connected, and on each
        /// pass runs housekeeping, the data link and then the alarm link. Exceptions only pause the
        /// loop for 100 ms.
        /// </summary>
        public void WorkThread()
        {
            // Every alarm packet starts with a 12-byte header, which is decoded into
            // AlarmPacketHeader.
            byte[] bytes_header = new byte[12];
            byte[] bytesAlarmer = new byte[Marshal.SizeOf(typeof(I8_NET_DVR_ALARMER))];
            byte[] bytesAlarmInfoV1 = new byte[Marshal.SizeOf(typeof(I8_NET_DVR_ALARMINFO))];
            byte[] bytesAlarmInfoV2 = new byte[Marshal.SizeOf(typeof(I8_NET_DVR_ALARMINFO_V2))];
            byte[] bytesAlarmInfoV3 = new byte[Marshal.SizeOf(typeof(I8_NET_DVR_ALARMINFO_V3))];
            // One buffer is reused for every alarm payload, so a parsed structure must be copied
            // out before the next packet is read.
            byte[] bytes_payload = new byte[MAXDATASIZE];
            object alarmInfo = null;
            MessageResponse response = null;
            DateTime timeSync = DateTime.Now;

            while (runReadData && IsConnected)
            {
                try
                {
                    // A heartbeat is due once 4 s have passed since the last successful one.
                    if (Common.Static.Time.IsTimeout(4.0, timestampKeepAlive))
                        KeepAlive();
                    UpdateWorkStatus();

                    // Receive DVR main stream
                    lock (SyncNet)
                    {
                        // Under the lock, one pending message on the data link is read so an
                        // unsolicited reply does not sit in front of the next SendQuestion's
                        // answer.
                        if (streamData is not null)
                        {
                            if (streamData.DataAvailable)
                            {
                                response = GetResponse(1000);
                            }
                        }
                    }

                    // Receive from Alarm server
                    if (streamAlarm is not null)
                        if (streamAlarm.DataAvailable)
                        {
                            // read to memory
                            if (ReadAlarmData(bytes_header, 0, bytes_header.Length))
                            {
                                // convert array to structure *messageHeader*
                                AlarmPacketHeader hd = ByteArrayToAlarmPacketHeader(bytes_header);
                                // Packets whose header fails IsValid are skipped without reading a
                                // payload.
                                if (hd.IsValid)
                                {
                                    // The length must be strictly below MAXDATASIZE, so a
                                    // 1,048,576-byte payload is rejected.
                                    if (hd.DataLenght < MAXDATASIZE)
                                    {
                                        // read next block
                                        if (ReadAlarmData(bytes_payload, 0, hd.DataLenght))
                                        {
                                            // check
                                            if (hd.ContentFormat == 0x20)
                                            {
                                                // A wrong start code is only logged; parsing goes on
                                                // from offset 4 regardless.
                                                uint startCode = BitConverter.ToUInt32(bytes_payload, 0);
                                                if (startCode != 0x1100)
                                                {
                                                    Utils.LogOutput($"Incorrect start code 0x20: 0x{startCode:X}");
                                                }
                                                // In format 0x20 the layout is a 4-byte start code,
                                                // the alarmer structure, a 4-byte length, then the
                                                // alarm info; that length picks the info structure
                                                // by matching the size of one of the three versions.
                                                int idx = sizeof(uint);
                                                I8_NET_DVR_ALARMER alarmer = Utils.ByteArrayToStruct<I8_NET_DVR_ALARMER>(bytes_payload, idx);
                                                idx += Marshal.SizeOf(alarmer);
                                                UInt32 len = BitConverter.ToUInt32(bytes_payload, idx);
                                                idx += sizeof(UInt32);
                                                // A length that matches none of the three sizes
                                                // leaves alarmInfo null, so nothing is raised for
                                                // this packet.
                                                if (len == Marshal.SizeOf(typeof(I8_NET_DVR_ALARMINFO)))
                                                {
                                                    alarmInfo = Utils.ByteArrayToStruct<I8_NET_DVR_ALARMINFO>(bytes_payload, idx);
                                                }
                                                else if (len == Marshal.SizeOf(typeof(I8_NET_DVR_ALARMINFO_V2)))
                                                {
                                                    alarmInfo = Utils.ByteArrayToStruct<I8_NET_DVR_ALARMINFO_V2>(bytes_payload, idx);
                                                }
                                                else if (len == Marshal.SizeOf(typeof(I8_NET_DVR_ALARMINFO_V3)))
                                                {
                                                    alarmInfo = Utils.ByteArrayToStruct<I8_NET_DVR_ALARMINFO_V3>(bytes_payload, idx);
                                                }
                                            }
                                            else if (hd.ContentFormat == 0x00)
                                            {
                                                uint startCode = BitConverter.ToUInt32(bytes_payload, 0);
                                                if (startCode != 0x1100)
                                                {
                                                    Utils.LogOutput($"Incorrect start code 0x00: 0x{startCode:X}");
                                                }
                                                int idx = sizeof(uint);
                                                I8_NET_DVR_ALARMER alarmer = Utils.ByteArrayToStruct<I8_NET_DVR_ALARMER>(bytes_payload, idx);
                                                idx += Marshal.SizeOf(alarmer);
                                                // Format 0x00 has no length field, so the size is
                                                // whatever sits between the alarmer and the 4-byte
                                                // end code: with a 120-byte payload and a 40-byte
                                                // alarmer, idx is 44 and len is 120 - 44 - 4 = 72.
                                                int len = hd.DataLenght - idx - sizeof(UInt32);
                                                if (len == Marshal.SizeOf(typeof(I8_NET_DVR_ALARMINFO)))
                                                {
                                                    alarmInfo = Utils.ByteArrayToStruct<I8_NET_DVR_ALARMINFO>(bytes_payload, idx);

                                                }
                                                else if (len == Marshal.SizeOf(typeof(I8_NET_DVR_ALARMINFO_V2)))
                                                {
                                                    alarmInfo = Utils.ByteArrayToStruct<I8_NET_DVR_ALARMINFO_V2>(bytes_payload, idx);

                                                }
                                                else if (len == Marshal.SizeOf(typeof(I8_NET_DVR_ALARMINFO_V3)))
                                                {
                                                    alarmInfo = Utils.ByteArrayToStruct<I8_NET_DVR_ALARMINFO_V3>(bytes_payload, idx);
                                                }
                                            }
                                            else
                                            {
                                                Utils.LogOutput("Unknown content data");
                                                // Jumps straight to the next pass, skipping the
                                                // end-code check, dispatch and the 1 ms pause.
                                                continue;
                                            }
                                            // The last 4 bytes of the payload must be the end
                                            // code; a mismatch is logged but any parsed alarm is
                                            // still dispatched.
                                            UInt32 endCode = BitConverter.ToUInt32(bytes_payload, hd.DataLenght - sizeof(UInt32));
                                            if (endCode != 0xAB010000)
                                            {
                                                Utils.LogOutput($"Incorrect termination code {endCode}");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An oversize length is only logged and no payload is read
                                        // for it.
                                        Utils.LogOutput($"Wrong data size {hd.DataLenght}");
                                    }
                                }
                            }

                        }
                    // Dispatch happens outside the lock, and the variable is reset so each parsed
                    // alarm is raised once.
                    if (alarmInfo is not null)
                    {
                        MakeAlarmFrame(alarmInfo);
                        alarmInfo = null;
                    }
                }
                catch (Exception)
                {
                    // Any exception in the pass, from network reads to parsing, only pauses the
                    // loop for 100 ms; the loop ends only through its condition.
                    Thread.Sleep(100);
                }

                // Yields 1 ms between passes so the polling does not spin.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Version 1 and 2 structures are converted to version 3 so that a single switch handles
        /// them all; any other object is ignored.
        /// </summary>
        void MakeAlarmFrame(object alarmInfo)
        {
            I8_NET_DVR_ALARMINFO_V3 info;
            if (alarmInfo is I8_NET_DVR_ALARMINFO)
            {
                info = I8_NET_DVR_ALARMINFO_V3.FromV1((I8_NET_DVR_ALARMINFO)alarmInfo);
            }
            else if (alarmInfo is I8_NET_DVR_ALARMINFO_V2)
            {
                info = I8_NET_DVR_ALARMINFO_V3.FromV2((I8_NET_DVR_ALARMINFO_V2)alarmInfo);
            }
            else if (alarmInfo is I8_NET_DVR_ALARMINFO_V3)
            {
                info = (I8_NET_DVR_ALARMINFO_V3)alarmInfo;
            }
            else return;

            switch (info.dwAlarmType)
            {
                case AlarmType.MotionDetection:
                    // Recorder channel i in byChannel maps to its main-stream camera at index 2i.
                    // Only entries whose camera index is below Cameras.Count get a motion frame,
                    // and the first flagged channel past the end stops the scan.
                    for (int i = 0; i < info.byChannel.Length; i++)
                    {
                        if (info.byChannel[i] > 0)
                        {
                            // Index 2*i must be inside Cameras; with 8 cameras, flagged channels 0
                            // to 3 get frames and a flagged channel 4 ends the loop.
                            if (2 * i < Cameras.Count)
                            {
                                ((Nvr5kChn)Cameras[2 * i]).AddFrame(CreateMotionFrame());
                            }
                            else
                                break;
                        }
                    }
                    break;
                case AlarmType.SignalAlarm:
                    // The alarm input number is used directly as the input index and set active;
                    // the next working-status poll may set it back.
                    UpdateInputState((int)info.dwAlarmInputNumber, true);
                    break;
                default:
                    // Other alarm types are written to the device log as warnings and to the debug
                    // output by name, and trigger nothing else.
                    Root.LogDevice(LogType.CALSAVEX_EVENT, Priority.Warning, Confirm.NotRequired, this, this,
                        info.dwAlarmType.ToString());
                    Utils.LogOutput("Event not implemented: " + info.dwAlarmType.ToString());
                    break;
            }
        }

        Common.Base.DataStream.DataFrame CreateMotionFrame()
        {
            // A motion frame is an event header of type MOTION followed by the serialized bytes of
            // an empty DataEventMotion.
            Common.Base.DataStream.HeadFrameEvent frame = new();
            frame.FrameType = FrameType.MOTION;
            return new Common.Base.DataStream.DataFrame(frame,
                                                        new Common.Base.DataStream.DataEventMotion().ToArray());
        }

        AlarmPacketHeader ByteArrayToAlarmPacketHeader(byte[] bytes)
        {
            // The array is pinned so the marshaller can copy from a fixed address; it must hold at
            // least the size of AlarmPacketHeader, and the pin is freed once the copy is made.
            GCHandle pinnedPacket = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            AlarmPacketHeader packet = (AlarmPacketHeader)Marshal.PtrToStructure(
                pinnedPacket.AddrOfPinnedObject(),
                typeof(AlarmPacketHeader));
            pinnedPacket.Free();
            return packet;
        }

        I8_NET_DVR_ALARMER ByteArrayToAlarmer(byte[] bytes)
        {
            // Same pinned-copy pattern as ByteArrayToAlarmPacketHeader, for the alarmer structure.
            GCHandle pinnedPacket = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            I8_NET_DVR_ALARMER packet = (I8_NET_DVR_ALARMER)Marshal.PtrToStructure(
                pinnedPacket.AddrOfPinnedObject(),
                typeof(I8_NET_DVR_ALARMER));
            pinnedPacket.Free();
            return packet;
        }

        // Reads data from TCP stream. Number of bytes to be read = ToRead
        // returns true, if the operation is performed within the specified time.
        private bool ReadAlarmData(byte[] buffer, int offset, int size, int timeout = 1000)
        {
            // Read is called only when DataAvailable is true, so it never blocks. The timeout
            // covers the whole call, not each read: 12 bytes arriving as 5 and then 7 within 1 s
            // return true. A timeout or an unreadable stream returns false and leaves any partial
            // data in the buffer.
            if (streamAlarm is null)
                return false;
            int nbrRead = 0;
            DateTime timeStart = DateTime.Now;
            streamAlarm.ReadTimeout = timeout;
            // read bytes until enough data has been received
            while (nbrRead < size)
            {
                if (!streamAlarm.CanRead)
                    return false;
                int rd = 0;
                if (streamAlarm.DataAvailable)
                {
                    rd = streamAlarm.Read(buffer, (nbrRead + offset), (size - nbrRead));

                    nbrRead += rd;
                }

                if (rd == 0)
                {
                    if (Time.IsTimeout(timeout / 1000.0, timeStart))
                        return false;
                    Thread.Sleep(1);
                }
            }
            return true;
        }

        // Reads data from TCP stream. Number of bytes to be read = ToRead
        // returns true, if the operation is performed within the specified time.
        private bool ReadDataMessage(byte[] buffer, int offset, int size, int timeout = 1000)
        {
            // Same loop as ReadAlarmData on the data link, used by GetResponse for both the header
            // and the body.
            if (streamData is null)
                return false;
            int nbrRead = 0;
            DateTime timeStart = DateTime.Now;
            streamData.ReadTimeout = timeout;
            // read bytes until enough data has been received
            while (nbrRead < size)
            {
                if (!streamData.CanRead)
                    return false;
                int rd = 0;
                if (streamData.DataAvailable)
                {
                    rd = streamData.Read(buffer, (nbrRead + offset), (size - nbrRead));

                    nbrRead += rd;
                }

                if (rd == 0)
                {
                    if (Time.IsTimeout(timeout / 1000.0, timeStart))
                        return false;
                    Thread.Sleep(1);
                }
            }
            return true;
        }

        internal bool SendRequest(MessageRequest request)
        {
            // Serializes the request with ToXml and sends it through the framing overload below.
            return SendRequest(request.ToXml());
        }

        // Connection request or Keepalive
        internal bool SendRequest(string request)
        {
            lock (SyncNet)
            {
                try
                {
                    // A closed or unwritable link returns false without touching State.
                    if (streamData is null)
                        return false;
                    if (!streamData.CanWrite)
                        return false;
                    // add message header
                    byte[] message = Utils.GetBytes(request);
                    // The frame is the MessageHeader, then the XML bytes, then a 4-byte end
                    // marker. The header's length counts the body plus the marker, so 100 XML
                    // bytes give a length of 104 and a frame of header size + 104, which is
                    // exactly what GetResponse reads back.
                    byte[] header = Utils.StructureToByteArray(new MessageHeader(message.Length + 4));
                    byte[] messageBytes = new byte[message.Length + header.Length + 4];
                    Array.Copy(header, messageBytes, header.Length);
                    Array.Copy(message, 0, messageBytes, header.Length, message.Length);
                    Array.Copy(BitConverter.GetBytes(0xAB010000u), 0, messageBytes, messageBytes.Length - 4, 4);

                    // send payload
                    streamData.Write(messageBytes, 0, messageBytes.Length);
                    streamData.Flush();
                }
                catch (Exception)
                {
                    // Any write failure marks the device NotAvailable, which lets the connection
                    // logic notice the broken link.
                    State = DeviceIPState.NotAvailable;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Gets the response message.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        internal MessageResponse GetResponse(int timeout = 3 * 1000)
        {
            // Reads the 12-byte header, then DataLength bytes, checks that the last 4 are the end
            // marker and parses the text before them as XML. Each of the two reads may take the
            // full timeout.
            lock (SyncNet)
            {
                List<string> messageAsXml = new();
                try
                {
                    // A null streamData throws here; the catch below then marks the device
                    // NotAvailable and null is returned.
                    if (!streamData.CanRead)
                        return null;
                    // read header
                    byte[] headerBytes = new byte[12];
                    // Each read waits at most the given timeout.
                    if (ReadDataMessage(headerBytes, 0, headerBytes.Length, timeout))
                    {
                        MessageHeader hd = headerBytes.ByteArrayToStruct<MessageHeader>();
                        // A body must hold at least the 4-byte marker and at most MAXDATASIZE
                        // bytes; anything else, like a timeout or a missing marker, returns null
                        // without changing State.
                        if (hd.IsValid && hd.DataLength >= sizeof(uint) && hd.DataLength <= MAXDATASIZE)
                        {
                            headerBytes = new byte[hd.DataLength];
                            if (ReadDataMessage(headerBytes, 0, headerBytes.Length, timeout))
                            {
                                if (BitConverter.ToUInt32(headerBytes, headerBytes.Length - 4) == 0xAB010000u)
                                {
                                    // Encoding.Default decodes the body, and malformed XML throws
                                    // into the catch, which marks the device NotAvailable.
                                    string s = Encoding.Default.GetString(headerBytes, 0, headerBytes.Length - 4);
                                    var xml = XElement.Parse(s);
                                    return MessageResponse.Create(xml);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    State = DeviceIPState.NotAvailable;
                }
                return null;
            }
        }

        internal MessageResponse SendQuestion(MessageRequest request, int timeout = 3 * 1000)
        {
            MessageResponse resp = null;
            // The lock covers both the send and every read, so no other thread can take this
            // request's reply.
            lock (SyncNet)
            {
                if (SendRequest(request))
                {
                    do
                    {
                        // Replies whose header type does not match the request under IsRespnseOK
                        // are discarded, and the loop stops on the first match or the first null;
                        // each read can wait the full timeout, so the total wait may exceed it.
                        resp = GetResponse(timeout);
                    } while (resp is not null && !MessageResponse.IsRespnseOK(request.HeaderType, resp.HeaderType));
                }
            }
            return resp;
        }

        [XmlIgnore]
        public List<ICamera> Cameras
        {
            get
            {
                // Created on first use so that code reading Cameras never sees null.
                if (cameras == null)
                    cameras = new List<ICamera>();
                return cameras;
            }
        }

        /// <summary>
        /// Counts camera entries, which come two per recorder channel, so a 4-channel recorder
        /// reports 8.
        /// </summary>
        public override int ChannelsCount => Cameras.Count;

        /// <summary>
        /// Always reports true; assignments are ignored.
        /// </summary>
        public bool VideoOnDemand { get => true; set { } }

        /// <summary>
        /// Fixed at false whatever VideoOnDemand reports.
        /// </summary>
        public bool IsVODsupported => false;

        int licznik;
        /// <summary>
        /// The data and alarm links are each a client plus its stream, opened and closed together
        /// by the Open and Close methods above.
        /// </summary>
        [NonSerialized]
        private TcpClient tcpclientData;
        [NonSerialized]
        private NetworkStream streamData;
        [NonSerialized]
        private TcpClient tcpclientAlarm;
        [NonSerialized]
        private NetworkStream streamAlarm;

        // Array of cameras
        List<ICamera> cameras;

        /// <summary>
        /// Returns the position of the exact object in Cameras, compared by reference, or -1 if it
        /// is absent; each use of Channels here builds a new copy.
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
    }
}
