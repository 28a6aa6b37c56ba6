/*
 * Implements an RTSP camera for this device family on top of RtspCamera. It builds the stream URL
 * from the owning device's address plus a per-camera port offset. It throttles PTZ moves and
 * repeats the last one from a timer, and turns vendor event packets into event frames. After an
 * RTSP setup reply or a property-change event it queries audio, motion and video settings over the
 * RTSP client. Runtime state lives in varZenvolinCam, which InitVar must create before any config
 * accessor is used, and events are forwarded to the owning ZenvolinDev.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Quasaren.Common.Base.Motion;
using System.Threading;
using System.Xml.Serialization;
using System.Resources;
using System.Text;
using System.Net.Sockets;
using System.Timers;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;
using Quasaren.Devices.Camera;
using Quasaren.Globalizator;
using Quasaren.Net;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Net.TorreTo.Sdp;
using Quasaren.Net.RtspClient;
using Quasaren.Vss.Enums;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    using Root = global::Quasaren.Common.Root;
    [Serializable]
    public class ZenvolinCamera : RtspCamera, IMotion
    {

        /// <summary>
        /// Holds per-instance runtime state: the camera's audio and video configs as last read from
        /// the device, and the motion debounce time.
        /// </summary>
        [Serializable]
        protected class ZenvolinCameraVar
        {
            [NonSerialized]
            public CfgAudioIn audioIn;

            [NonSerialized]
            public CfgAudioOut audioOut;

            [NonSerialized]
            public CfgVideoFormat videoFormat;

            /// <summary>
            /// Whole-second timestamp of the last accepted motion-start event; CreateEventFrame
            /// drops motion starts less than one second after it.
            /// </summary>
            [NonSerialized]
            public DateTime timeLastMotion = DateTime.MinValue;

            public ZenvolinCameraVar()
            {

            }
        }


        /// <summary>
        /// Created only in InitVar; the config properties dereference it without a null check, so
        /// they throw if used before InitVar has run.
        /// </summary>
        protected ZenvolinCameraVar varZenvolinCam;
        /// <summary>
        /// Created lazily by Timer1, which also attaches the elapsed handler that repeats the last
        /// PTZ move.
        /// </summary>
        [NonSerialized]
        private System.Timers.Timer timer1;


        [XmlIgnore]
        public int PtzTimeout { get; set; }

        /// <summary>
        /// Last move vector given to OnPtzMove, replayed by the timer so a held move keeps being
        /// sent.
        /// </summary>
        private int xLast, yLast, zLast, aLast;
        bool turboLast;
        /// <summary>
        /// Time the last move packet was actually sent; it starts as DateTime.MinValue, so the
        /// first move is sent at once.
        /// </summary>
        private DateTime lastCommand;


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenvolinCamera"/> class.
        /// </summary>
        public ZenvolinCamera()
            : this(null, 0)
        {

        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ZenvolinCamera"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="id">The id.</param>
        public ZenvolinCamera(ZenvolinDev owner, int id)
            : base(owner, id)
        {            
        }

        #endregion Constructors

        [XmlIgnore]
        public ZenvolinDev Device
        {
            get
            {
                // Null when the parent is not a ZenvolinDev; callers below check this before using
                // the device.
                return parent as ZenvolinDev;
            }
        }


        #region Var

        [XmlIgnore]
        public CfgAudioIn AudioInConfig
        {
            get { return varZenvolinCam.audioIn; }
            // Besides storing the config, keeps IsAudioIn in step with it: the config's Enable
            // flag, or false when the device returned no audio-in config.
            internal set
            {
                varZenvolinCam.audioIn = value;
                if (AudioInConfig != null)
                    IsAudioIn = AudioInConfig.Enable;
                else
                    IsAudioIn = false;

            }
        }

        [XmlIgnore]
        public CfgAudioOut AudioOutConfig
        {
            get { return varZenvolinCam.audioOut; }
            protected set { varZenvolinCam.audioOut = value; }
        }

        #endregion 


        #region PTZ

        [XmlIgnore]
        public System.Timers.Timer Timer1
        {
            // Lazily builds a 100 ms System.Timers.Timer; its AutoReset defaults to true, so once
            // started it fires repeatedly until Stop is called.
            get
            {
                if (timer1 == null)
                {
                    timer1 = new System.Timers.Timer();
                    timer1.Interval = 100;
                    timer1.Elapsed += new ElapsedEventHandler(timer1_Elapsed);
                }
                return timer1;
            }
            set { timer1 = value; }
        }

        /// <summary>
        /// Runs on a timer thread and re-enters OnPtzMove with the stored vector, so a move is
        /// repeated about every 100 ms until a stop or PTZ function stops the timer.
        /// </summary>
        void timer1_Elapsed(object sender, ElapsedEventArgs e)
        {
            OnPtzMove(xLast, yLast, zLast);
        }

        /// <summary>
        /// For IP, QUASAREN and PELCO_D, moves are rate-limited: calls at 0, 30 and 60 ms send only
        /// the first vector, but each call stores its vector and restarts the timer, so the 60 ms
        /// vector is sent when the timer fires 100 ms later. SANYO sends every call directly and
        /// does not repeat it. Other protocols send nothing, and the method returns true in every
        /// case.
        /// </summary>
        protected override bool OnPtzMove(int x, int y, int z)
        {
            switch (PtzProtocol)
            {

                 case PTZprotocolType.IP:
                 case PTZprotocolType.QUASAREN:
                 case PTZprotocolType.PELCO_D:
                {
                    Timer1.Stop();

                    xLast = x; yLast = y; zLast = z;
                    
                    // The strict greater-than means at most one move packet per 100 ms from this
                    // path; skipped vectors are still held in xLast, yLast and zLast for the
                    // timer.
                    if ((DateTime.Now - lastCommand).TotalMilliseconds > 100)
                    {
                        PTZsendCommand(x,y,z, PTZfunctionMain.PTZ_MOVE, PTZcameraFunction.FUNC_PTZ_BEGIN_INDEX, null);
                        lastCommand = DateTime.Now;
                    }

                    Timer1.Start();
                         
            }
                    break;

                case PTZprotocolType.SANYO:
                    {
                        Timer1.Stop();
                        PTZsendCommand(x, y, z, PTZfunctionMain.PTZ_MOVE, PTZcameraFunction.FUNC_PTZ_BEGIN_INDEX, null);
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// The timer is stopped before the zero-vector packet so no queued repeat can restart
        /// motion after the stop. For SANYO the stop is sent three times 80 ms apart, blocking the
        /// caller for about 160 ms.
        /// </summary>
        protected override bool OnPtzStop()
        {
            switch (PtzProtocol)
            {

                case PTZprotocolType.IP:
                case PTZprotocolType.QUASAREN:
                case PTZprotocolType.PELCO_D:
                    {
                        Timer1.Stop();
                        PTZsendCommand(0, 0, 0, PTZfunctionMain.PTZ_MOVE, PTZcameraFunction.FUNC_PTZ_MOVE, null);
                    }
                    break;

                case PTZprotocolType.SANYO:
                    {
                        Timer1.Stop();

                        PTZsendCommand(0, 0, 0, PTZfunctionMain.PTZ_MOVE, PTZcameraFunction.FUNC_PTZ_MOVE, null);

                        Thread.Sleep(80);

                        PTZsendCommand(0, 0, 0, PTZfunctionMain.PTZ_MOVE, PTZcameraFunction.FUNC_PTZ_MOVE, null);

                        Thread.Sleep(80);

                        PTZsendCommand(0, 0, 0, PTZfunctionMain.PTZ_MOVE, PTZcameraFunction.FUNC_PTZ_MOVE, null);
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Stops any repeating move, then sends the requested function with num as its single
        /// parameter; protocols not listed do nothing.
        /// </summary>
        protected override bool OnRunPtzFunction(PTZcameraFunction function, int num)
        {
            switch (PtzProtocol)
            {
                case PTZprotocolType.IP:
                case PTZprotocolType.QUASAREN:
                case PTZprotocolType.PELCO_D:
                case PTZprotocolType.SANYO:
                    {
                        Timer1.Stop();
                        PTZsendCommand(0, 0, 0, PTZfunctionMain.PTZ_MOVE, function, num);
                    }

                    break;
            }

            return true;
        }

        /// <summary>
        /// The last-command timestamp is updated before the packet is built, so it moves even when
        /// building or sending fails. A null packet, a send result other than OK_OR_YES, or any
        /// exception all give FAIL.
        /// </summary>
        private ReturnCode PTZsendCommand(int X, int Y, int Z, PTZfunctionMain functionMain, PTZcameraFunction function, params int[] param)
        {
            DateTime now = DateTime.Now;
            try
            {
                timestampLastPtzCommand = now;

                byte[] packet = ptzPacketMaker.Packet((byte)PtzProtocol, PtzId, X, Y, Z, (byte)functionMain, (byte)function, param);

                if (packet != null && SendPtzData(packet) == ReturnCode.OK_OR_YES)
                    return ReturnCode.OK_OR_YES;

                return ReturnCode.FAIL;
            }
            catch
            {
                return ReturnCode.FAIL;
            }
        }

        #endregion PTZ

        #region added

        protected override string MakeUrl()
        {
            if (Device == null)
                return null;

            if (Device.Address == null)
                return null;

            AddressIP address = Device.Address;
            StringBuilder sb = new StringBuilder();

            if (string.IsNullOrEmpty(address.TypeUrl))
                sb.Append("rtsp://");
            else 
                sb.Append(String.Format("{0}://", address.TypeUrl.Replace("://", "")));

            sb.Append(String.Format("{0}:{1}", address.GetAddress(), Device.RtspPort + Number));

            if (!string.IsNullOrEmpty(Path))
                sb.Append("/" + Path);
            else if (!string.IsNullOrEmpty(address.Path))
                sb.Append("/" + address.Path);

            return sb.ToString();
        }

        [XmlIgnore]
        public override string FullPath
        {
            // Works on a clone so the device's address is not changed, and offsets Address.Port
            // rather than RtspPort by Number. Returns an empty string when there is no ZenvolinDev
            // parent.
            get
            {
                IDeviceIP device = Device;
                if (device == null)
                    return "";
                AddressIP address = device.Address.Clone();
                address.Path = this.Path;
                address.Port = device.Address.Port + Number;
                return String.Format("{0}", address.ToStringNoTypeUrl());
            }
        }
        #endregion

        #region Rtsp

        [XmlIgnore]
        internal ZenvolinClient RtspClient
        {
            get
            {
                // The cast holds because CreateRtspClient creates a ZenvolinClient for this
                // camera.
                return (ZenvolinClient)varRtsp.rtsp;
            }
        }

        protected override Quasaren.Net.RtspClient.RtspClient CreateRtspClient()
        {
            return new ZenvolinClient();
        }

        [XmlIgnore]
        public CfgVideoFormat VideoFormat
        {
            get { return varZenvolinCam.videoFormat; }
            set { varZenvolinCam.videoFormat = value; }
        }

        protected override void ReadRtpMediaTracks()
        {
            // After the base tracks are read, the client's vendor event track is added to the
            // buffered media as well.
            base.ReadRtpMediaTracks();

            FillBufferMedia(RtspClient.EventZenvolinTrack);
        }

        /// <summary>
        /// Expected packet layout: byte 0 is the motion channel, byte 1 the event type, bytes 2 and
        /// 3 the input mask and state bits (byte 3 is also the video flag), bytes 4 and 8 start two
        /// Int32 time fields in machine byte order. Packets of 10 bytes or fewer are dropped.
        /// </summary>
        protected override DataFrame CreateEventFrame(Quasaren.Net.TorreTo.Common.MediaFrame frame, byte[] data)
        {
            #region ---- create created event frame

            if (data == null || data.Length <= 10)
                return null;

            int sec = BitConverter.ToInt32(data, 4);
            int millisec = BitConverter.ToInt32(data, 8);

            int ch = 0;

            int zenvolinType = data[1];
            FrameType eventType = FrameType.None;

            // Only types 1, 2, 3 and 11 reach a case in the next switch that builds a frame; type
            // 12 and unknown types fall to default there and return null.
            switch (zenvolinType)
            {
                case 1:
                    eventType = FrameType.MotionStart;
                    break;
                case 2:
                    eventType = FrameType.AlarmInput;
                    break;
                case 3:
                    eventType = FrameType.EventVideo;
                    break;
                case 11:
                    eventType = FrameType.PtzPosition;
                    break;
                case 12:
                    eventType = FrameType.MotionStop;
                    break;
            }

            DataEvent dataEvent = null;

            switch (eventType)
            {
                case FrameType.MotionStart:
                    {
                        dataEvent = new DataEventMotion();
                        ch = data[0];
                    }
                    break;
                case FrameType.AlarmInput:
                    {
                        DataEventIO ioEvent = new DataEventIO();

                        // Reports only the lowest set input bit, with its channel index and the
                        // same bit of the state byte. For example inputs 0b0100 and states 0b0100
                        // shift twice, giving channel 2 and state true. With no bits set, no IO is
                        // added and the channel stays 0.
                        byte inputs = data[2];
                        byte states = data[3];

                        ch = 0;
                        while (inputs > 0)
                        {
                            if ((inputs & 1) > 0)
                            {
                                ioEvent.IOs.Add(new DataEventIO.DescIO(DIOType.Input, Convert.ToBoolean(states & 1)));
                                break;
                            }

                            inputs >>= 1;
                            states >>= 1;
                            ch++;
                        }

                        dataEvent = ioEvent;
                    }
                    break;
                case FrameType.PtzPosition:
                    dataEvent = new DataEvent();
                    break;
                case FrameType.EventVideo:
                    {
                        dataEvent = new DataEvent();
                        AddLogEvent(data);
                    }
                    break;
                default:
                    return null;
            }

            HeadFrameEvent head = new HeadFrameEvent();
            head.FrameType = eventType;
            head.ChannelId = (sbyte)ch;
            // The second field is divided by 1000 before being used as milliseconds, so 250000
            // gives 250 ms. Seconds are added to DateTime.MinValue.
            head.TimeStamp = DateTime.MinValue + new TimeSpan(0, 0, 0, sec, millisec / 1000);

            DataFrame ret = new DataFrame(head, dataEvent.ToArray());

            #endregion

            if (eventType == FrameType.MotionStart)
            {
                // A stored time later than the new one is reset so the next motion start is
                // accepted. Example: a start at 10.400 s is stored as 10.000, one at 10.900 is
                // dropped (0.9 s), and one at 11.000 is accepted and stored as 11.000.
                if (varZenvolinCam.timeLastMotion > ret.DataTimeStamp)
                    varZenvolinCam.timeLastMotion = DateTime.MinValue;

                if ((ret.DataTimeStamp - varZenvolinCam.timeLastMotion).TotalSeconds >= 1)
                {
                    varZenvolinCam.timeLastMotion = ret.DataTimeStamp.AddMilliseconds(-ret.DataTimeStamp.Millisecond);
                }
                else
                {
                    // не создаем событие пока не пройдет нужное время
                    return null;
                }
            }

            // Ids come from the shared varRtsp counter and are consumed only by frames that are
            // returned, so dropped motion starts leave no gaps.
            if (ret != null)
                ret.head.Id = varRtsp.eventFrameId++;

            return ret;
        }

        #endregion

        #region

        /// <summary>
        /// A value of 1 in byte 3 logs video restored; any other value logs video lost.
        /// </summary>
        void AddLogEvent(byte[] data)
        {
             Root.LogDevice(
                    LogType.DEVICE_MESSAGE,
                    Priority.CRITIC,
                    Confirm.NOT_REQUIED,
                    Device,
                    this,
                    (data[3] == 1) ? StaticTexts.text_videoRestored : StaticTexts.text_videoLost
                );
        }
        #endregion

        #region Events

        /// <summary>
        /// Settings are read once the RTSP setup reply has arrived, because the queries go through
        /// the RTSP client.
        /// </summary>
        protected override void rtsp_ReplySetup(object sender, EventArgs e)
        {
            base.rtsp_ReplySetup(sender, e);
            
            ReloadSettings();
        }

        protected override void OnStartPlayLive(CameraEventArgs e)
        {
            // The frame type and channel are filled in by OnEventCameraPlayStop, and the frame is
            // forwarded with force, so it reaches the device from any camera.
            base.OnStartPlayLive(e);

            // при начале проигрывания, создаем фейковый фрейм события EventCameraPlayStop
            OnEventCameraPlayStop(new DataFrame(new HeadFrameEvent(), null));
        }

        protected override void OnStopPlayLive(CameraEventArgs e)
        {
            base.OnStopPlayLive(e);

            // при остановке проигрывания, создаем фейковый фрейм события EventCameraPlayStop
            OnEventCameraPlayStop(new DataFrame(new HeadFrameEvent(), null));
        }

        /// <summary>
        /// Only a playing camera is stopped and set back to READY; in other states nothing changes.
        /// </summary>
        protected virtual void OnConnectionEnded(CameraEventArgs e)
        {
            // останавливаем проигрывание
            if (State == ECameraState.PLAY)
            {
                StopLive();
                State = ECameraState.READY;


            }

        }
        /// <summary>
        /// Order matters: after logging and raising the stream-change event, the RTSP client is
        /// closed and recreated. Settings are then re-read through the new client, and playback is
        /// restarted asynchronously.
        /// </summary>
        protected virtual void OnPropertyChanged(CameraEventArgs e)
        {
            Root.LogDevice(
                    LogType.INFORMATION,
                    Priority.NORMAL,
                    Confirm.NOT_REQUIED,
                    Device,
                    this,
                    StaticTexts.text_LogCameraPropertyChanged
                );

            OnStreamConfigurationChanged(new EventArgs());

            RtspClient.Close(true);
            InitRtspClient();
            ReloadSettings();

            DeviceIP.AsyncCameraPlay(this, false);
        }

        /// <summary>
        /// Stops playback, then forwards the frame directly to the device, bypassing the
        /// capture-channel filter in RedirectEventToDevice.
        /// </summary>
        protected override ReturnCode OnEventConnection(DataFrame df)
        {
            base.OnEventConnection(df);
            OnConnectionEnded(new CameraEventArgs(this));

            // перенаправляем событие от камеры на сервер
            if (Device != null)
                Device.ProcessEventFrame(this, new DataFlowEventArgs(df));

            return ReturnCode.OK_OR_YES;
        }
        /// <summary>
        /// Forwarded only when this camera is the device's event capture channel.
        /// </summary>
        protected override ReturnCode OnEventDigitalInput(DataFrame df)
        {
            // перенаправляем событие от камеры на сервер
            return RedirectEventToDevice(df, false);
        }

        protected override ReturnCode OnEventPropertyChanged(DataFrame df)
        {
            OnPropertyChanged(new CameraEventArgs(this));

            return ReturnCode.OK_OR_YES;
        }

        /// <summary>
        /// Serial data and unstable-connection events are reported as not implemented rather than
        /// handled.
        /// </summary>
        protected override ReturnCode OnEventSerialDataReceived(DataFrame df)
        {
            return ReturnCode.UNREALIZED_FUNCTION;
        }

        protected override ReturnCode OnEventUnstableConnection(DataFrame df)
        {
            return ReturnCode.UNREALIZED_FUNCTION;
        }

        protected virtual ReturnCode OnEventCameraPlayStop(DataFrame df)
        {
            // The channel is set only when the header is a HeadFrameEvent; other header types keep
            // their channel.
            df.head.FrameType = FrameType.CameraIsPlay;
            if (df.head is HeadFrameEvent)
                ((HeadFrameEvent)df.head).ChannelId = (sbyte)Number;

            // перенаправляем событие от камеры на сервер
            return RedirectEventToDevice(df, true);
        }

        /// <summary>
        /// Without force, only the camera whose Number equals the device's CaptureEventsChannel
        /// forwards events, so a device with several cameras receives each such event once.
        /// </summary>
        protected virtual ReturnCode RedirectEventToDevice(DataFrame df, bool force)
        {
            ZenvolinDev device = Device;

            if (Number == device.CaptureEventsChannel || force)
            {
                return device.ProcessEventFrame(this, new DataFlowEventArgs(df));
            }
            else
                return ReturnCode.UNREALIZED_FUNCTION;
        }

        #endregion

        protected override void OnEvery5Second()
        {
            base.OnEvery5Second();
        }

        /// <summary>
        /// When a camera starts playing and the device has no capture channel yet (negative), the
        /// device is asked to choose one.
        /// </summary>
        protected override void OnStateChanged(CameraEventArgs e)
        {
            base.OnStateChanged(e);

            if (State == ECameraState.PLAY)
            {
                if (Device != null && Device.CaptureEventsChannel < 0)
                    Device.UpdateEventChannel();
            }
        }

        /// <summary>
        /// Maps both a non-OK base result and any exception to FAIL.
        /// </summary>
        public override ReturnCode InitCamera()
        {
            try
            {
                if (base.InitCamera() != ReturnCode.OK_OR_YES)
                    return ReturnCode.FAIL;
            }
            catch (Exception)
            {
                return ReturnCode.FAIL;
            }

            return ReturnCode.OK_OR_YES;
        }

        #region PTZ

        /// <summary>
        /// PTZ bytes go out through the owning device's serial data channel.
        /// </summary>
        protected ReturnCode SendPtzData(byte[] cmd)
        {
            return Device.SendSerialData(cmd);
        }

        #endregion

        /// <summary>
        /// Runs the three queries in sequence and ignores their results, so the settings-changed
        /// timestamp is updated even when some or all of them fail.
        /// </summary>
        internal void ReloadSettings()
        {
            GetAudioSettings();
            GetMotionSettings();
            GetVideoFormat();

            Stats.TimeStampSettingsChanged = DateTime.Now;
        }

        internal bool GetVideoFormat()
        {
            CfgVideoFormat v;
            if (GetVideoFormat(out v))
            {
                VideoFormat = v;
                    return true;                
            }
            return false;
        }

        /// <summary>
        /// Both configs go in one request. AudioInConfig is set through its property so IsAudioIn
        /// follows; a config missing from the reply becomes null and clears IsAudioIn.
        /// </summary>
        internal bool GetAudioSettings()
        {
            CfgAudioIn ai = new CfgAudioIn();
            ai.MakeGetRequestAll();

            CfgAudioOut ao = new CfgAudioOut();
            ao.MakeGetRequestAll();

            ZenvolinResponse resp;

            if (RtspClient.SendCommandToCamera(new IZenvolinConfig[] { ai, ao }, out resp) && resp.HeaderZenvolinCommand != null)
            {              
                AudioInConfig = resp.HeaderZenvolinCommand.FindConfig(ai.GetType()) as CfgAudioIn;
                AudioOutConfig = resp.HeaderZenvolinCommand.FindConfig(ao.GetType()) as CfgAudioOut;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the layer count first, then sends one request per layer. A failed send ends the
        /// loop but keeps the rectangles already gathered, so with three layers and a failure on
        /// layer 1 only layer 0's rectangles remain. MotionRegions is replaced only after the loop,
        /// and the result is true even when the loop stopped early.
        /// </summary>
        internal bool GetMotionSettings()
        {
            CfgMotionInfo cfg = new CfgMotionInfo();            
            cfg.MakeGetRequestAll();

            ZenvolinResponse resp;

            if (RtspClient.SendCommandToCamera(cfg, out resp) && resp.HeaderZenvolinCommand != null)
            {

                cfg = resp.HeaderZenvolinCommand.FindConfig(cfg.GetType()) as CfgMotionInfo;

                List<Rectangle> list = new List<Rectangle>();


                for (int i = 0; i < cfg.max_layer_count; i++)
                {
                    CfgMotion cm = new CfgMotion();
                    cm.MakeGetRect(i);

                    if (!RtspClient.SendCommandToCamera(cm, out resp))
                        break;

                    if (resp.HeaderZenvolinCommand != null)
                    {

                        cm = resp.HeaderZenvolinCommand.FindConfig(cm.GetType()) as CfgMotion;

                        list.AddRange(cm.listRect);
                    }
                }

                MotionRegions.Clear();

                foreach (Rectangle r in list)
                {
                    MotionRegions.Add(new MotionRect(r));
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true whenever the request succeeds with a command header, even if the reply
        /// lacks a video-format config and format is null.
        /// </summary>
        internal bool GetVideoFormat(out CfgVideoFormat format)
        {     
            CfgVideoFormat vf = new CfgVideoFormat();
            vf.MakeGetRequestAll();

            ZenvolinResponse resp;

            if (RtspClient.SendCommandToCamera(vf, out resp) && resp.HeaderZenvolinCommand != null)
            {
                format = resp.HeaderZenvolinCommand.FindConfig(vf.GetType()) as CfgVideoFormat;
                return true;
            }

            format = null;
            return false;
        }

        /// <summary>
        /// Creates the runtime state only once, so repeated calls keep the stored configs, then
        /// defers to the base initialisation.
        /// </summary>
        protected override ReturnCode InitVar()
        {
            if (varZenvolinCam == null)
                varZenvolinCam = new ZenvolinCameraVar();

            return base.InitVar();
        }

        internal void SetState(ECameraState state)
        {
            State = state;
        }

        /// <summary>
        /// For 8-bit GAudio1 frames, each byte of the caller's data array is rewritten in place as
        /// its signed value plus 127: 0x80 (-128) becomes 0xFF, 0x00 becomes 127 and 0x7F becomes
        /// 254.
        /// </summary>
        protected override DataFrame CreateAudioFrame(Quasaren.Net.TorreTo.Common.MediaFrame frame, byte[] data)
        {
            DataFrame ret = base.CreateAudioFrame(frame, data);

            if (ret != null)
            {
                HeadFrameAudio head = (HeadFrameAudio)ret.head;

                if (head.FrameType == FrameType.GAudio1 && head.BitsPerSample == 8)
                {
                    for (int i = 0; i < data.Length; i++)
                    {
                        Int16 val = (sbyte)data[i];
                        val += 127;
                        data[i] = (byte)val;
                    }
                }
            }

            return ret;
        }


    }

    /// <summary>
    /// Adds the IServerClass marker to ZenvolinCamera with no members of its own; both constructors
    /// forward to the base.
    /// </summary>
    [Serializable]
    public class SZenvolinCamera : ZenvolinCamera, IServerClass
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SZenvolinCamera"/> class.
        /// </summary>
        public SZenvolinCamera()
            : this(null, 0)
        {

        }


        /// <summary>
        /// Initializes a new instance of the <see cref="SZenvolinCamera"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="id">The id.</param>
        public SZenvolinCamera(ZenvolinDev owner, int id)
            : base(owner, id)
        {
        }

        #endregion Constructors
    }



}
