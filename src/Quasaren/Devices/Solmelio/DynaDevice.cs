/*
 * Drives a family of network cameras on top of the ONVIF device base. A factory maps each
 * supported device type to a concrete subclass, and the class adds HTTP CGI calls for profile
 * setup, output control and a MAC check during connect. Once connected, a background thread reads
 * binary metadata from a TCP events port, turns motion, alarm and tamper records into event
 * frames, and pushes each frame into the buffers of running cameras. Connection events start and
 * stop that thread. A separate path builds a network setup record, XOR-masks and Base64-encodes
 * it, and broadcasts it by UDP.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Vss.DataStream;
using Quasaren.Vss.Devices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Serialization;

namespace Quasaren.Devices.Solmelio
{
    [Serializable]
    public abstract class DynaDevice : OnvifDevice.OnvifDevice, IDynamicStreams, IChangeIP
    {
        public DynaDevice(Quasaren.Common.Base.QuasarenObject owner, int channels)
            : 

base(owner, channels)
        {
            // Calling the virtual InputsMax and OutputsMax here runs the subclass overrides before
            // the subclass constructor body; the DIO set is rebuilt only when its input or output
            // count differs from them.
            this.RtspPort = 554;
            if (this.DIO == null || this.DIO.Inputs.Count != this.InputsMax || this.DIO.Outputs.Count != this.OutputsMax)
                this.CreateDIO(this.InputsMax, this.OutputsMax);
        }

        /// <summary>
        /// The unchecked cast to int means a uint above int.MaxValue arrives as a negative channel
        /// count.
        /// </summary>
        public DynaDevice(Quasaren.Common.Base.QuasarenObject owner, uint channels)
            : this(owner, (int)channels)
        {
        }

        private int portEvents;

        /// <summary>
        /// Port of the TCP connection that MetadataStream opens; a stored zero is replaced by 5656
        /// on first read, so assigning 0 restores that default.
        /// </summary>
        public int EventsPort
        {
            get 
            {
                if (this.portEvents == 0)
                    this.portEvents = 5656;

                return this.portEvents;
            }
            set { this.portEvents = value; }
        }
        [NonSerialized]
        private DateTime lastBackAudioStamp = DateTime.Now;

        /// <summary>
        /// Time of the last output command that got a non-empty reply; its default
        /// DateTime.MinValue keeps IsSetOutput false until an output is set.
        /// </summary>
        [NonSerialized]
        private DateTime timeLastDOSet;
        [NonSerialized]
        private Thread thMetadata;
        /// <summary>
        /// Loop flag for the metadata thread: InitDynaMetadataStream sets it,
        /// CloseDynaMetadataStrem clears it before joining, and MetadataStream checks it once per
        /// pass.
        /// </summary>
        [NonSerialized]
        private bool bReceiveMetadata;
        /// <summary>
        /// Motion sensitivity from the latest motion record whose value was above -1; reset to 0
        /// when a metadata session starts and passed to IsMotion in CreateFrame.
        /// </summary>
        [NonSerialized]
        private int senitivity;
        /// <summary>
        /// Previous alarm record, the baseline for input change detection; null until the first
        /// alarm record arrives.
        /// </summary>
        [NonSerialized]
        private MetadataAlarm lastAlarmInfo;
        /// <summary>
        /// Time of the last emitted motion frame, used to limit motion frames to one per second.
        /// </summary>
        [NonSerialized]
        private DateTime lastMotionInfo;

        [NonSerialized]
        private System.IO.Stream streamBackAudio;
        [XmlIgnore]
        public System.IO.Stream StreamBackAudio
        {
            get { return this.streamBackAudio; }
            set { this.streamBackAudio = value; }
        }

        [NonSerialized]
        private TcpClient tcpClientBackAudio;
        [XmlIgnore]
        public TcpClient TcpClientBackAudio
        {
            get { return this.tcpClientBackAudio; }
            set { this.tcpClientBackAudio = value; }
        }
        [XmlIgnore]
        public DateTime LastBackAudioStamp
        {
            get { return this.lastBackAudioStamp; }
            set { this.lastBackAudioStamp = value; }
        }
        
    
        /// <summary>
        /// Returns null for any device type not listed; the address is set only on a created
        /// device, from the result of Clone with port 0 replaced by 80.
        /// </summary>
        public static DynaDevice CreateDevice(AddressIP address, DeviceType devType)
        {
            AddressIP addr = address.Clone();
            if (addr.Port == 0)
                addr.Port = 80;

            DynaDevice dev = null;
            switch (devType)
            {
                case DeviceType.NVIP_2C2011D: dev = new NVIP_2C2011D(); break;
                case DeviceType.NVIP_2DN2001D: dev = new NVIP_2DN2001D(); break;
                case DeviceType.NVIP_2DN3001HR: dev = new NVIP_2DN3001HR(); break;
                case DeviceType.NVIP_2DN4001VIRH: dev = new NVIP_2DN4001VIRH(); break;
                case DeviceType.NVIP_2DN5001C: dev = new NVIP_2DN5001C(); break;
                case DeviceType.NVIP_2DN5018CZ2P: dev = new NVIP_2DN5018CZ2P(); break;
                case DeviceType.NVIP_5DN5001C1P: dev = new NVIP_5DN5001C1P(); break;
                case DeviceType.NVIP_2DN6020SD2P: dev = new NVIP_2DN6020SD2P(); break;
                case DeviceType.NVIP_5DN2021DIR2P: dev = new NVIP_5DN2021DIR2P(); break;
                case DeviceType.NVIP_2DN2002DIR2P: dev = new NVIP_2DN2002DIR2P(); break;
                case DeviceType.NVIP_2DN5001C_RS: dev = new NVIP_2DN5001C_RS(); break;
                case DeviceType.NVIP_5C2011DP: dev = new NVIP_5C2011DP(); break;
                case DeviceType.NVIP_2DN3002HIR2P: dev = new NVIP_2DN3002HIR2P(); break;
                case DeviceType.NVIP_2DN3003HIR2P: dev = new NVIP_2DN3003HIR2P(); break;
                case DeviceType.NVIP_2DN3004HIR2P: dev = new NVIP_2DN3004HIR2P(); break;
                case DeviceType.NVIP_5DN3001HIRH2P: dev = new NVIP_5DN3001HIRH2P(); break;
                case DeviceType.NVIP_5DN4001VIRH2P: dev = new NVIP_5DN4001VIRH2P(); break;
                case DeviceType.NVIP_3C7000DP: dev = new NVIP_3C7000DP(); break;
                case DeviceType.NVIP_3DN7000C1P: dev = new NVIP_3DN7000C1P(); break;
                case DeviceType.NVIP_3DN7000VIRH2P: dev = new NVIP_3DN7000VIRH2P(); break;
                case DeviceType.NVIP_3DN7020DIR2P: dev = new NVIP_3DN7020DIR2P(); break;
                case DeviceType.NVIP_2DN7120SD2P: dev = new NVIP_2DN7120SD2P(); break;
                case DeviceType.NVIP_3DN7500VIRH2P: dev = new NVIP_3DN7500VIRH2P(); break;
                case DeviceType.NVIP_5DN7500VIRH2P: dev = new NVIP_5DN7500VIRH2P(); break;
                case DeviceType.NVIP_3DN7560HIRH2P: dev = new NVIP_3DN7560HIRH2P(); break;
                case DeviceType.NVIP_5DN7560HIRH2P: dev = new NVIP_5DN7560HIRH2P(); break;
                case DeviceType.NVIP_3DN7540DIRH2P: dev = new NVIP_3DN7540DIRH2P(); break;
                case DeviceType.NVIP_2DN7030SD2P: dev = new NVIP_2DN7030SD2P(); break;
                case DeviceType.NVIP_3DN7040HIRH2P: dev = new NVIP_3DN7040HIRH2P(); break;
                case DeviceType.NVIP_3DN7540HIRH2P: dev = new NVIP_3DN7540HIRH2P(); break;
                case DeviceType.NVIP_3C7520VP: dev = new NVIP_3C7520VP(); break;
                case DeviceType.NVIP_3DN7030SD2P: dev = new NVIP_3DN7030SD2P(); break;
                case DeviceType.NVIP_6DN7000C1P: dev = new NVIP_6DN7000C1P(); break;
                case DeviceType.NVIP_8DN7560HIRH2P: dev = new NVIP_8DN7560HIRH2P(); break;
                case DeviceType.NVIP_2DN7400C1P: dev = new NVIP_2DN7400C1P(); break;
                case DeviceType.NVIP_2DN7460HIR2P: dev = new NVIP_2DN7460HIR2P(); break;
                case DeviceType.NVIP_4DN7000C1P: dev = new NVIP_4DN7000C1P(); break;
                case DeviceType.NVIP_12DN7021VIR1P: dev = new NVIP_12DN7021VIR1P(); break;
                case DeviceType.NVIP_12DN7023VIR1P: dev = new NVIP_12DN7023VIR1P(); break;
                case DeviceType.NVIP_12DN7560VIRH2P: dev = new NVIP_12DN7560VIRH2P(); break;
                case DeviceType.NVIP_3DN7030SDIRH2P: dev = new NVIP_3DN7030SDIRH2P(); break;
                case DeviceType.NVIP_8DN7560VIRH2P: dev = new NVIP_8DN7560VIRH2P(); break;
                case DeviceType.NVIP_4DN7540DIR2P: dev = new NVIP_4DN7540DIR2P(); break;
            }
            if (dev != null)
                dev.Address = addr;
            return dev;
        }

        #region DynaDevice

        /// <summary>
        /// Digital input and output counts for a model; both are 0 here and subclasses override
        /// them, which drives CreateDIO in the constructor and in UpdateDeviceInfo.
        /// </summary>
        protected virtual int InputsMax { get { return 0; } }
        protected virtual int OutputsMax { get { return 0; } }
        /// <summary>
        /// True for two seconds after an output command got a reply; e.g. an output set at 10:00:00
        /// keeps device-reported output states out of alarm handling until 10:00:02.
        /// </summary>
        internal bool IsSetOutput { get { return (DateTime.Now - this.timeLastDOSet).TotalSeconds <= 2; } }

        protected override bool UpdateProfiles()
        {
            // The reply and any failure of this parameter update are ignored; base.UpdateProfiles
            // runs regardless and the method reports true whatever the base returns.
            HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(this.Address.GetIP(), (uint)this.WWWPort) + "/cgi-bin/admin/param.cgi?action=update&Image.I0.TriggerData.IOStatus=2", new NetworkCredential(this.Login, this.Password), 2000, this, null);
            
            base.UpdateProfiles();
            return true;
        }

        protected override bool UpdateDeviceInfo()
        {
            // Only recreates the DIO set when its counts differ from the model's; the base
            // UpdateDeviceInfo is not called and true is always returned.
            if (this.DIO == null || this.DIO.Inputs.Count != this.InputsMax || this.DIO.Outputs.Count != this.OutputsMax)
                this.CreateDIO(this.InputsMax, this.OutputsMax);

            return true;
        }

        protected override ReturnCode DoConnect()
        {
            // Chosen before base.DoConnect runs; AvailableEventSubscribtions holds only Tcp, so
            // Tcp is selected.
            this.EventsNotificationMethod = this.AvailableEventSubscribtions.FirstOrDefault();

            ReturnCode retCode = base.DoConnect();
            if (retCode != ReturnCode.NoError)
                return retCode;

            // After the base connect succeeds, the MAC address is read and checked; a non-empty
            // reply whose MAC fails the check turns the result into DeviceNotFound, while an empty
            // reply, such as after the 4000 ms timeout, keeps the base result.
            string responce = HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(this.Address.GetIP(), (uint)this.WWWPort) + "/cgi-bin/admin/param.cgi?action=list&group=Network.eth0.MACAddress", new NetworkCredential(this.Login, this.Password), 4000, this, null);
            if (!String.IsNullOrEmpty(responce) && !CalsavexMACs.IsCalsavexMAC(HttpAPI.ParseValue("MACAddress", responce)))
                return ReturnCode.DeviceNotFound;

            return retCode;
        }

        protected override void OnConnected(DeviceEventArgs e)
        {
            base.OnConnected(e);
            // Closing first stops and joins any earlier metadata thread, so at most one reader
            // runs after a reconnect.
            this.CloseDynaMetadataStrem();
            this.InitDynaMetadataStream();
        }

        protected override void OnDisconnected(DeviceEventArgs e)
        {
            base.OnDisconnected(e);
            this.CloseDynaMetadataStrem();
        }

        protected override void OnConnectionLost(DeviceIPEventArgs e)
        {
            base.OnConnectionLost(e);
            this.CloseDynaMetadataStrem();
        }

        public override bool SetOutputOnDevice(int ch, bool state)
        {
            StringBuilder request = new StringBuilder(HttpAPI.MakeAddressUrl(this.Address.GetIP(), (uint)this.WWWPort));
            // Channels are zero-based here and one-based on the device, and the state is sent as
            // '/' for on and '\\' for off; e.g. ch 0 and true build action=1:/.
            request.Append(String.Format("/cgi-bin/io/output.cgi?action={0}:{1}", ch + 1, state ? '/' : '\\'));

            string responce;
            // Any non-empty reply stamps timeLastDOSet, even one without OK; success is reported
            // only when the reply contains OK.
            if (!String.IsNullOrEmpty(responce = HttpAPI.SendRequest(request.ToString(), new NetworkCredential(this.Login, this.Password), 2000, this, null)))
            {
                this.timeLastDOSet = DateTime.Now;
                return responce.Contains("OK");
            }

            return false;
        }

        protected override ICamera CreateDefaultCamera()
        {
            // Receives Count, the number of existing cameras, e.g. 1 when one stream already
            // exists.
            return new DynaCamera(this, this.Count);
        }

        protected override void Dispose(bool disposing)
        {
            // Stops and joins the metadata thread before base disposal, so the reader has ended
            // before the base releases its state.
            this.CloseDynaMetadataStrem();
            base.Dispose(disposing);
        }
        #endregion

        #region IDynamicStreams
        /// <summary>
        /// Upper bound on cameras; AddStream refuses a third stream and MaxCount reports this
        /// value.
        /// </summary>
        const int MAX_STREAMS = 2;

        public int Count { get { return this.Cameras.Count; } }
        public int MaxCount { get { return MAX_STREAMS; } }

        public bool AddStream(string name)
        {
            if (this.Count >= MAX_STREAMS)
                return false;

            // The call goes through the virtual override, so a subclass may return something
            // other than DynaCamera; that case is refused.
            ICamera newCamera = this.CreateDefaultCamera();
            if (newCamera is DynaCamera)
            {
                this.ChannelAdd(newCamera);
                return true;
            }

            return false;
        }

        public void RemoveStream(ICameraStream stream)
        {
            this.ChannelRemove(stream);
        }

        #endregion

        #region DynaMetadataStream
        private void InitDynaMetadataStream()
        {
            this.bReceiveMetadata = true;
            // Background thread, so it does not keep the process alive; it runs until
            // bReceiveMetadata is cleared, the stream stops being readable, or connecting fails.
            this.thMetadata = new Thread(new ThreadStart(this.MetadataStream));
            this.thMetadata.IsBackground = true;
            this.thMetadata.Name = "Dyna metadata";
            this.thMetadata.Start();
        }

        private void CloseDynaMetadataStrem()
        {
            this.bReceiveMetadata = false;
            if (thMetadata != null)
            {
                // Blocks the caller until the thread notices the cleared flag and leaves its loop.
                this.thMetadata.Join();
                this.thMetadata = null;
            }
        }

        private void MetadataStream()
        {
            TcpClient tcpClient = null;
            NetworkStream tcpStream = null;
            // Frame id counter local to this thread, so ids start again at 0 for each metadata
            // session.
            UInt32 lastFrame = 0;
            try
            {
                this.senitivity = 0;
                
                long counter = 0;
                
                // A connection failure here ends the thread through the outer catch; the finally
                // closes whatever was opened.
                tcpClient = new TcpClient(this.Address.GetAddress(), this.EventsPort);
                tcpStream = tcpClient.GetStream();
                while (bReceiveMetadata && tcpStream.CanRead)
                {
                    try
                    {
                        // Polls instead of blocking: with no data waiting it sleeps 100 ms and
                        // rechecks the flag.
                        if (tcpStream.DataAvailable)
                        {
                            Metadata metadata;
                            // The byte count is summed into counter; a null record produces no
                            // frame.
                            int byteReadCount = Metadata.Deserialize(tcpStream, out metadata);
                            counter += byteReadCount;
                            if (metadata != null)
                            {
                                // A sensitivity of -1 or below leaves the previous value in place.
                                if (metadata.DataType == Metadata.MetadataType.Motion && ((MetadataMotion)metadata).Sensitivity > -1)
                                    this.senitivity = ((MetadataMotion)metadata).Sensitivity;



                                DataFrame dataAll = this.CreateFrame(metadata);
                                if (dataAll != null)
                                {
                                    // Each emitted frame takes the next id, e.g. 0, 1, 2 in order;
                                    // records that yield no frame do not consume an id.
                                    dataAll.head.Id=lastFrame++;

                                    // The same DataFrame instance goes to every camera in Run
                                    // state; the loop casts each camera to DynaCamera, and any
                                    // other type throws InvalidCastException into the inner catch.
                                    foreach (DynaCamera c in this.Cameras)
                                        if (c.State == ECameraState.Run)
                                            c.DataBuffer.AddFrame(dataAll);
                                }
                            }
                        }
                        else
                            Thread.Sleep(100);
                    }
                    catch (Exception)
                    {
                        // Errors while reading or dispatching are absorbed and the loop retries
                        // after 500 ms, as long as the flag stays set and the stream is readable.
                        Thread.Sleep(500);
                    }
                }

            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                if (tcpStream != null)
                    tcpStream.Close();
                if (tcpClient != null)
                    tcpClient.Close();
            }
        }

        /// <summary>
        /// Maps one metadata record to an event frame or null; alarm and tamper records also update
        /// device state as side effects.
        /// </summary>
        private DataFrame CreateFrame(Metadata metadata)
        {
            DataFrame frame = null;
            switch (metadata.DataType)
            {
                case Metadata.MetadataType.Motion:
                    {
                        MetadataMotion motion = (MetadataMotion)metadata;
                        // Uses the sensitivity stored from earlier motion records.
                        if (motion.IsMotionEnabled && motion.IsMotion(this.senitivity))
                        {
                            DateTime curTime = DateTime.Now;
                            // A last time later than now, as after a clock change, is reset so the
                            // next motion is not suppressed.
                            if (this.lastMotionInfo > curTime)
                                this.lastMotionInfo = DateTime.MinValue;
                            // Throttles to one frame per second: motion at 12:00:00.3 emits, at
                            // 12:00:00.9 is dropped, at 12:00:01.3 emits again.
                            if ((curTime - this.lastMotionInfo).TotalSeconds >= 1)
                            {
                                HeadFrameEvent head = new HeadFrameEvent();
                                head.FrameType = FrameType.VMotion;
                                head.TimeStamp = curTime;

                                this.lastMotionInfo = curTime;
                                DataEventMotion data = new DataEventMotion();
                                frame = new DataFrame(head, data.ToArray());
                            }
                        }
                    }
                    break;
                case Metadata.MetadataType.Alarm:
                    {
                        MetadataAlarm alarm = (MetadataAlarm)metadata;
                        // The first alarm record only becomes the baseline; frames and state
                        // updates start with the second.
                        if (this.lastAlarmInfo != null)
                        {
                            for (int i = 0; i < this.lastAlarmInfo.Inputs.Length; i++)
                            {
                                // A frame is built for an enabled input whose state differs from
                                // the previous record, with ChannelId set to the input index.
                                if (alarm.Inputs[i].isEnabled && !alarm.Inputs[i].Equals(this.lastAlarmInfo.Inputs[i]))
                                {
                                    HeadFrameEvent head = new HeadFrameEvent();
                                    head.FrameType = FrameType.VInputIo;
                                    head.TimeStamp = DateTime.Now;
                                    head.ChannelId = (sbyte)i;

                                    DataEventIO data = new DataEventIO();
                                    bool active = alarm.Inputs[i].active;
                                    data.IOs.Add(new DataEventIO.DescIO(DIOType.DIO, active));

                                    frame = new DataFrame(head, data.ToArray());
                                }

                                //Уставка состояний DO
                                UpdateInputState(i, alarm.Inputs[i].active);
                                // Output states from the record are applied only when no output
                                // command got a reply in the last two seconds, so a state just set
                                // by SetOutputOnDevice is not overwritten by this record.
                                if(!IsSetOutput)
                                    UpdateOutputState(i, alarm.Outputs[i].active);                               
                            }
                        }

                        // Stored even when no frame was produced, so the next record is compared
                        // with this one.
                        lastAlarmInfo = alarm;
                    }
                    break;
                case Metadata.MetadataType.Tamper:
                    {
                        MetadataTamper tamper = (MetadataTamper)metadata;
                        // Tamper raises OnTamperDetected instead of building a frame, so this case
                        // always returns null.
                        if (tamper.IsActivated && tamper.Alarm && Time.IsTimeout(1, this.Stats.TimestampLastTamper))
                            this.OnTamperDetected();
                    }
                    break;
            }

            return frame;
        }

        #endregion

        public override List<EventsSubscriptionType> AvailableEventSubscribtions
        {
            // A new list on each read, holding only Tcp.
            get { return new List<EventsSubscriptionType> { EventsSubscriptionType.Tcp }; }
        }

        /// <summary>
        /// XORs each of the first len chars with 0xFF in place and returns the same array, e.g. 'A'
        /// (0x41) becomes 0xBE; null is returned unchanged, and a len beyond the array length
        /// throws IndexOutOfRangeException.
        /// </summary>
        public char[] COM_XorBuffer(char[] buf, int len)
        {
            int i = 0;

            if (buf != null)
            {
                for (i = 0; i < len; i++)
                {
                    buf[i] = (char)(buf[i] ^ 0xFF);
                }
            }
            return buf;
        }
        /// <summary>
        /// Sends one datagram per local IPv4 address, each from a UdpClient bound to that address
        /// on an ephemeral port; a failure on one interface is swallowed and the rest are still
        /// tried, while an unparsable Address throws FormatException before any send.
        /// </summary>
        public void SendToNetwork(string Address, int udpPort, byte[] msg)
        {
            IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Parse(Address), udpPort);
            IPAddress[] localIPs = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            for (int i = 0; i < localIPs.Length; i++)
            {
                if (localIPs[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    IPEndPoint localEndPoint = new IPEndPoint(new IPAddress(localIPs[i].GetAddressBytes()), 0);
                    UdpClient uc = null;

                    try
                    {
                        uc = new UdpClient(localEndPoint);
                        IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(Address), udpPort);
                        uc.Send(msg, msg.Length, remoteEP);
                    }
                    catch (Exception)
                    {

                    }

                    if (uc != null)
                        uc.Close();
                }
            }
        }
        // Changeip

        public void ChangeIP(string mac,
            bool setIP, string ip, string mask,
            bool setGate, string gate,
            bool setDHCP, bool NewDHCP, string DHCP,
            bool setDNS, string DNS, string DNS2,
            string model, string proj, string name,
            string trigport, string slaveIP, string setLogin,
            string setPassword, bool setPort, string httpPort,
            string serial, string oldIP, UInt64 devULL, char WHATCAM, string deviceId)
        {

                
            // The record starts with a fixed prefix and a 03 field, followed by comma-terminated
            // fields; e.g. model M1 and proj P contribute M1,P, to the string.
            String encodeString = "DynaColor,", tempBString = "03,";


            tComUnitInfo comInfo = new tComUnitInfo();
            

            // The name argument is replaced by a fixed label before it is encoded.
            name = "Calsavex IP Camera";

            comInfo.model = new char[32];
            comInfo.proj = new char[32];
            comInfo.name = new char[64];
            comInfo.ip = new char[16];
            comInfo.trigger_port = new char[8];
            comInfo.netmask = new char[16];
            comInfo.gateway = new char[16];
            comInfo.dns = new char[16];
            comInfo.mac = new char[24];
            comInfo.dev = new char[16];
            comInfo.note = new char[48];


            // Each field gets a trailing comma so the fields can be split on commas; these
            // assignments replace the arrays allocated above, so those lengths do not limit the
            // fields.
            comInfo.model = (model + ",").ToCharArray();
            comInfo.proj = (proj + ",").ToCharArray();
            comInfo.name = (name + ",").ToCharArray();
            comInfo.ip = (ip + ",").ToCharArray();
            comInfo.trigger_port = (trigport + ",").ToCharArray();
            comInfo.netmask = (mask + ",").ToCharArray();
            comInfo.gateway = (gate + ",").ToCharArray();
            comInfo.dns = (DNS + ",").ToCharArray();
            comInfo.mac = (mac + ",").ToCharArray();
            comInfo.dev = ("eth0,").ToCharArray();

            // The last field is dhcp when setDHCP is true and static otherwise; it has no trailing
            // comma, and the string then ends with a NUL char.
            if (setDHCP == false)
            { comInfo.note = "static".ToCharArray(); }
            else
            { comInfo.note = "dhcp".ToCharArray(); }
            String temp, temp1, temp2, temp3, temp4, temp5, temp6, temp7, temp8, temp9, temp10;
            temp = new String(comInfo.model);
            temp1 = new String(comInfo.proj);
            temp2 = new String(comInfo.name);
            temp3 = new String(comInfo.ip);
            temp4 = new String(comInfo.trigger_port);
            temp5 = new String(comInfo.netmask);
            temp6 = new String(comInfo.gateway);
            temp7 = new String(comInfo.dns);
            temp8 = new String(comInfo.mac);
            temp9 = new String(comInfo.dev);
            temp10 = new String(comInfo.note);
            
            // Field order: model, proj, name, ip, trigger port, netmask, gateway, DNS, MAC,
            // interface, mode.
            encodeString = encodeString + tempBString + temp + temp1 + temp2 + temp3 + temp4 + temp5 + temp6 + temp7 + temp8 + temp9 + temp10 + "\0";

            char[] sendtoc = new char[encodeString.Length];
            for (int i = 0; i < encodeString.Length; i++)
            {
                sendtoc[i] = encodeString[i];
            }
            // Masks every char, including the closing NUL, which becomes 0xFF.
            COM_XorBuffer(sendtoc, sendtoc.Length);

            byte[] bytes = new byte[sendtoc.Length];
            for (int i = 0; i < sendtoc.Length; i++)
            {
                // Convert.ToByte throws OverflowException for a char above 255, which happens when
                // any input holds a char outside the Latin-1 range, even after masking.
                bytes[i] = System.Convert.ToByte(sendtoc[i]);
            }

            // The masked bytes are Base64-encoded, and the ASCII chars of that text are what is
            // sent.
            String t =System.Convert.ToBase64String(bytes);
            byte[] base64Bytes = new byte[t.Length];
            for (int i = 0; i < t.Length; i++)
            {
                base64Bytes[i] = System.Convert.ToByte(t[i]);
            }
            // Broadcast to UDP port 6666 through every local IPv4 interface.
            SendToNetwork("255.255.255.255", 6666, base64Bytes);
        }
     
        /// <summary>
        /// Holds the per-field char arrays that ChangeIP joins into the comma-separated record; mtu
        /// and dummy do not enter the record.
        /// </summary>
        private struct tComUnitInfo
        {
            public char[] model;
            public char[] proj;
            public char[] name;
            public char[] ip;
            public char[] trigger_port;
            public char[] netmask;
            public char[] gateway;
            public char[] dns;
            public char[] mac;
            public char[] dev;    // default: eth0  
            public char[] note;
            public UInt32 mtu;
            public int dummy;

        };
    }
}
