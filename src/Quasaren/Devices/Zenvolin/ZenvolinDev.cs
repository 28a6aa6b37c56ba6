/*
 * Shared base for devices controlled over an RTSP control client (ZenvolinClient) that carries
 * configuration requests and replies. DoConnect opens that client, accepts the device only if its
 * MAC passes the vendor check and hardware info can be read, sizes the digital I/O from that info,
 * and starts a background control thread. The control thread ticks about every second to re-check
 * which playing channel supplies events and to reload I/O states, and about every five seconds to
 * reopen the control client if it has left PLAY. Runtime objects live in ZenvolinDevVariables as
 * NonSerialized fields and are created again in InitVar, which also converts older
 * SZenvolinChannel entries into SZenvolinCamera. Incoming event frames go to the base class first
 * and reach the OnEvent handlers only if the base does not return OK.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Devices.Zenvolin.Channel;
using Quasaren.Devices.Zenvolin.Rtsp;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Net.RtspClient;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

namespace Quasaren.Devices.Zenvolin
{
    [Serializable]
    public abstract class ZenvolinDev : VideoEncoderIP
    {
        [NonSerialized]
        bool work = false;

        #region Support Classes
        /// <summary>
        /// Holds the per-device runtime state behind the properties below; only
        /// captureEventsChannel is serialized.
        /// </summary>
        [Serializable]
        protected class ZenvolinDevVariables
        {
            /// <summary>
            /// Номер канала для захвата событий. Фактически, канал, по которому сейчас открыт поток
            /// </summary>
            public int captureEventsChannel;

            /// <summary>
            /// Основной видеопоток для захвата событий
            /// </summary>
            [NonSerialized]
            public ZenvolinCamera cameraPrimary;

            /// <summary>
            /// Управляющий клиент
            /// </summary>
            [NonSerialized]
            public ZenvolinClient controlZenvolin;

            /// <summary>
            /// Управляющий поток для связи с устройством по RTSP
            /// </summary>
            [NonSerialized]
            public Thread thrControl;

            /// <summary>
            /// Если после успешного подключения не смогли получить информацию об устройстве, то кричим ошибку
            /// </summary>
            [NonSerialized]
            public CfgHardwareInfo hwInfo;

            /// <summary>
            /// Текущее состояние устройства. Запрашивается после успешного подключения
            /// </summary>
            [NonSerialized]
            public CfgSystemMgr systemMgr;

            /// <summary>
            /// Бренд устройства
            /// </summary>
            [NonSerialized]
            public CfgBrand brand;

            [NonSerialized]
            public string mac;
        }
        #endregion

        #region Variables
        /// <summary>
        /// Created here and recreated in InitVar when it is null.
        /// </summary>
        protected ZenvolinDevVariables varZenvolinDev = new ZenvolinDevVariables();
        #endregion Variables

        #region Constructors

        public ZenvolinDev(Common.Base.QuasarenObject owner, int channelCount) : base(owner, channelCount)
        {
        }
        #endregion
        public override string WWWSetupPath
        {
            get { return "setup.html"; }
        }

        #region Properties

        /// <summary>
        /// Если после успешного подключения не смогли получить информацию об устройстве, то кричим ошибку
        /// </summary>
        [XmlIgnore]
        public CfgHardwareInfo HardwareInfo
        { get { return varZenvolinDev.hwInfo; } protected set { varZenvolinDev.hwInfo = value; } }
        /// <summary>
        /// Текущее состояние устройства. Запрашивается после успешного подключения
        /// </summary>
        [XmlIgnore]
        public CfgSystemMgr SystemMgr
        { get { return varZenvolinDev.systemMgr; } protected set { varZenvolinDev.systemMgr = value; } }
        /// <summary>
        /// Бренд устройства
        /// </summary>
        [XmlIgnore]
        public CfgBrand Brand
        { get { return varZenvolinDev.brand; } protected set { varZenvolinDev.brand = value; } }

        /// <summary>
        /// Управляющий клиент
        /// </summary>
        [XmlIgnore]
        protected ZenvolinClient DevControl
        { get { return varZenvolinDev.controlZenvolin; } }

        /// <summary>
        /// Основной видеопоток для захвата событий
        /// </summary>
        [XmlIgnore]
        internal ZenvolinCamera CameraPrimary
        {
            get { return varZenvolinDev.cameraPrimary; }
            set { varZenvolinDev.cameraPrimary = value; }
        }

        /// <summary>
        /// Управляющий поток для связи с устройством по RTSP
        /// </summary>
        [XmlIgnore]
        protected Thread ThrControl
        { get { return varZenvolinDev.thrControl; } set { varZenvolinDev.thrControl = value; } }

        /// <summary>
        /// Номер канала для захвата событий. Фактически, канал, по которому сейчас открыт поток
        /// </summary>
        [XmlIgnore]
        public int CaptureEventsChannel
        {
            get { return varZenvolinDev.captureEventsChannel; }
            protected set { varZenvolinDev.captureEventsChannel = value; }
        }

        /// <summary>
        /// Находит открытый канал и с него принимает события от устройства
        /// </summary>
        /// <returns></returns>
        public int UpdateEventChannel()
        {
            // Reset before the scan so readers never see a channel that has stopped playing.
            CaptureEventsChannel = -1;

            lock (LockObject)
            {
                foreach (ICamera item in Cameras)
                {
                    if (item.State == ECameraState.PLAY)
                    {
                        // On1SecElapsed later indexes Cameras with this number, so a camera's
                        // Number must match its position in Cameras.
                        CaptureEventsChannel = item.Number;
                        // The cast throws if a playing camera is not an ZenvolinCamera.
                        CameraPrimary = (ZenvolinCamera)item;
                        return CaptureEventsChannel;
                    }
                }
            }
            CameraPrimary = null;
            return -1;
        }

        #endregion Properties
        /// <summary>
        /// Replaces any existing DIO with a new set of the given input and output counts.
        /// </summary>
        protected void CreateDIO(int cntInputs, int cntOutputs)
        {
            DIO = new DInOut(this, cntInputs, cntOutputs);
        }

        /// <summary>
        /// Обработчик событий для устройства
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override ReturnCode ProcessEventFrame(object sender, DataFlowEventArgs e)
        {
            // The base class gets the first chance; only frames it does not report as handled
            // reach the device-specific handlers.
            var result = base.ProcessEventFrame(sender, e);
            if (result == ReturnCode.OK)
                return result;

            switch (e.Data.head.FrameType)
            {
                case FrameType.eConnection: OnEventConnection(e); break;
                case FrameType.eDigitalInput: OnEventDigitalInput(e); break;
                case FrameType.eMotionDetected: OnEventMotionDetected(e); break;
                case FrameType.ePropertyChanged: OnEventPropertyChanged(e); break;
                case FrameType.eSerialDataReceived: OnEventSerialDataReceived(e); break;
                case FrameType.eUnstableConnection: OnEventUnstableConnection(e); break;
                case FrameType.eCameraPlayStop: OnCameraPlayStop(e); break;
            }
            // Reported as handled even when the frame type has no case here.
            result = ReturnCode.OK;
            return result;
        }

        /// <summary>
        /// Обновляет режим получения потока с камер: TCP, UDP или HTTP
        /// </summary>
        protected void UpdateStreamsConnectionType()
        {
            // Any connection type other than UDP, TCP or HTTP falls back to UDP streaming.
            var ct = ConnectionType;
            StreamingMode si = StreamingMode.Udp;
            if (ct == ConnectionType.UDP)
                si = StreamingMode.Udp;
            else if (ct == ConnectionType.TCP)
                si = StreamingMode.Tcp;
            else if (ct == ConnectionType.HTTP)
                si = StreamingMode.Http;

            lock (LockObject)
            {
                // Every camera is cast to RtspCamera, so each entry in Cameras must be one.
                foreach (ICamera item in Cameras)
                {
                    ((RtspCamera)item).SetStreamingMode(si);
                }
            }
        }

        protected override void OnConnectionTypeChanged(ConnectionType ct)
        {
            base.OnConnectionTypeChanged(ct);
            UpdateStreamsConnectionType();
        }
        #region Methods IDeviceIP Members
        /// <summary>
        /// The order matters: streaming mode is set before anything opens, the control client is
        /// closed before Init so a stale session is never reused, and the MAC check comes before
        /// any other configuration is read.
        /// </summary>
        protected override ReturnCode DoConnect()
        {
            UpdateStreamsConnectionType();
            DevControl.Close(true);
            if (!DevControl.Init(Address.ToString()))
            {
                DevControl.Close(true);
                return ReturnCode.RtspClient_Control_Connection_Is_Break;
            }
            //проверим mac-адрес устройства. Если его нет в списке - значит это не ZENVOLIN устройство
            varZenvolinDev.mac = GetMAC();

            // An empty MAC means GetMAC got no usable reply, which is treated as a broken control
            // connection.
            if (string.IsNullOrEmpty(varZenvolinDev.mac))
            { 
                return ReturnCode.RtspClient_Control_Connection_Is_Break;
            }

            if (!Vss.Devices.CalsavexMACs.IsCalsavexMAC(varZenvolinDev.mac))
            { //никаким боком не то производство, должен был быть камерой или видеосервером
                DevControl.Close(true);
                return ReturnCode.Not_Calsavex_Device;
            }

            ReturnCode result = ReturnCode.OK;
            // Cleared before UpdateEventChannel sets it from the cameras that are currently
            // playing.
            CaptureEventsChannel = -1;
            if (!GetHardwareInfo())
            {
                return ReturnCode.RtspClient_Control_Connection_Is_Break;
            }
            //если устройство - прост камера с одним каналом, то обновится канал событий для захвата
            //если у этого канала доступны входы, то должны создасться для него
            UpdateEventChannel();
            // DIO is resized only for devices whose first channel is a ZenvolinCamera, and only
            // when the input or output count differs from the hardware info, so matching DIO
            // objects are kept as they are.
            if (_cameras[0] is ZenvolinCamera)
            {
                if (HardwareInfo != null)
                {
                    if (this.DIO == null
                        || this.DIO.Inputs.Count != HardwareInfo.max_di
                        || this.DIO.Outputs.Count != HardwareInfo.max_do)
                    {
                        CreateDIO(HardwareInfo.max_di, HardwareInfo.max_do);
                    }
                }
                else
                {
                    return ReturnCode.RtspClient_Control_Connection_Is_Break;
                }
            }
            // Reads initial I/O states once; after this the control thread refreshes them every
            // second.
            GetIOStates();
            StartControlThread();
            return result;
        }

        protected override ReturnCode DoDisconnect()
        {
            // The thread is stopped before the client closes so WorkerControl does not use the
            // client while it is closing.
            StopControlThread();
            DevControl.Close(true);
            return base.DoDisconnect();
        }


        protected override void OnConnectionLost(DeviceIPEventArgs e)
        {
            base.OnConnectionLost(e);
            StopControlThread();
        }

        #endregion
        #region ControlThread
        void StartControlThread()
        {
            // Does nothing when a thread already exists, so repeated connects never start a second
            // worker.
            if (ThrControl == null)
            {
                ThrControl = new Thread(WorkerControl);
                // As a background thread it does not keep the process alive on exit.
                ThrControl.IsBackground = true;
                ThrControl.Name = "Device control";
                work = true;
                ThrControl.Start();
            }
        }

        void StopControlThread()
        {
            work = false;
            if (ThrControl != null)
            {
                // Blocks until the current loop pass finishes, which can include one 100 ms sleep
                // and a pending tick.
                ThrControl.Join();
            }
            ThrControl = null;
        }

        /// <summary>
        /// Polls every 100 ms. A tick fires once more than the interval has passed since the last
        /// one, so the 1-second tick comes after about 1.1 s and the 5-second tick after about 5.1
        /// s.
        /// </summary>
        void WorkerControl()
        {
            DateTime dt5Sec = DateTime.Now;
            DateTime dt1Sec = DateTime.Now;
            bool d1Sec = false;
            bool d5Sec = false;
            while (work)
            {
                try
                {
                    DateTime dtNow = DateTime.Now;
                    if (dt1Sec.AddSeconds(1) < dtNow)
                    {
                        d1Sec = true;
                        dt1Sec = dtNow;
                    }
                    if (dt5Sec.AddSeconds(5) < dtNow)
                    {
                        d5Sec = true;
                        dt5Sec = dtNow;
                    }
                    if (d1Sec)
                    {
                        d1Sec = false;
                        On1SecElapsed();
                    }
                    if (d5Sec)
                    {
                        d5Sec = false;
                        On5SecElapsed();
                    }
                }
                catch (Exception)
                { }

                Thread.Sleep(100);
            }//End while(work)
        }

        protected void On1SecElapsed()
        {
            //Каждую секунду сверяем канал, с которого идет прием событий (это может вынести в ProcessEvents)
            if (CaptureEventsChannel > -1
                && this.Cameras[CaptureEventsChannel].State != ECameraState.PLAY
                )
            {
                UpdateEventChannel();
            }
            ReloadIO();
        }

        protected void On5SecElapsed()
        {
            // Reopens the control client only while the device counts as connected; the result of
            // Init is not checked, so a failed reopen is tried again on the next 5-second tick.
            if (IsConnected
                && DevControl.State != RtspClient.States.PLAY
                )
            {
                DevControl.Close(true);
                DevControl.Init(Address.ToString());
            }
        }
        #endregion

        protected override ICamera CreateDefaultCamera()
        {
            return new SZenvolinCamera(this, ChannelsCount);
        }

        /// <summary>
        /// Always reports OK, whatever GetAllIOState returns.
        /// </summary>
        internal ReturnCode ReloadIO()
        {
            GetAllIOState();
            return ReturnCode.OK;
        }
        /// <summary>
        /// Подгружиет состояния входов и выходов
        /// </summary>
        /// <returns></returns>
        ReturnCode GetIOStates()
        {
            if (DIO != null)
            {
                try
                {
                    for (int i = 0; i < DIO.Inputs.Count; i++)
                    {
                        DIO.Inputs[i].Value = GetDI(i);
                    }
                    for (int i = 0; i < DIO.Outputs.Count; i++)
                    {
                        DIO.Outputs[i].Value = GetDO(i);
                    }
                }
                catch { }
                return ReturnCode.OK;
            }
            return ReturnCode.Error;
        }

        protected override void OnWwwPortChanged(DeviceIPEventArgs e)
        {
            base.OnWwwPortChanged(e);
        }

        /// <summary>
        /// Инициализация переменных
        /// </summary>
        /// <returns></returns>
        protected override ReturnCode InitVar()
        {
            if (varZenvolinDev == null)
            {
                varZenvolinDev = new ZenvolinDevVariables();
            }
            if (varZenvolinDev.controlZenvolin == null)
            {
                varZenvolinDev.controlZenvolin = new ZenvolinClient();
                varZenvolinDev.controlZenvolin.Bye += new MediaStreamEventHandler(controlZenvolin_Bye);
            }
            
            if(DIO != null)
            {
                foreach (var item in DIO.Outputs)
                {
                    DO o = (DO)item;
                }
            }

            ReturnCode result = base.InitVar();

            //проверим внутренности камер
            for (int i = 0; i < _cameras.Count; i++)
            {
                if (_cameras[i] is Quasaren.Devices.Zenvolin.Channel.SZenvolinChannel)
                {
                    var oldCam = (Quasaren.Devices.Zenvolin.Channel.SZenvolinChannel)_cameras[i];
                    var oldRec = oldCam.Record;
                    // Record is detached from the old channel before it is disposed, so the record
                    // object is referenced only by the new camera and points back to it.
                    oldCam.Record = null;
                    var newCam = new SZenvolinCamera(this, i);
                    newCam.Record = oldRec;
                    oldRec.CameraChannel = newCam;
                    newCam.Name = oldCam.Name;
                    // The state is read before Dispose so the old channel's status can be carried
                    // over.
                    var fs = oldCam.State;
                    _cameras[i] = newCam;
                    oldCam.Dispose();
                    // A channel that was playing or locked restarts in ACQUISITION, and an Unknow
                    // device moves to OpenedNotConfigured.
                    if (fs == ECameraState.PLAY
                        || fs == ECameraState.LOCKED
                        || fs == ECameraState.VSS_LOCKED
                        )
                    {
                        if (State == DeviceIPState.Unknow)
                            State = DeviceIPState.OpenedNotConfigured;
                        newCam.SetState(ECameraState.ACQUISITION);
                    }
                }
            }
            return result;
        }

        void controlZenvolin_Bye(object sender, MediaStreamEventArgs e)
        {
            
        }

        /// <summary>
        /// The local output state changes only after the device confirms the command, so DIO never
        /// shows an output the device rejected.
        /// </summary>
        public override void SetOutput(int ch, bool state)
        {
            if (SetDO(ch, state))
                base.SetOutput(ch, state);
        }

        void dataEventSource_NewDataFrameReady(object sender, DataFlowEventArgs e)
        {
        }

        protected virtual void OnEventConnection(Quasaren.Common.Base.DataStream.DataFlowEventArgs e)
        {

            // The device is marked OpenedNotConfigured only when no camera is playing. Every
            // camera is cast to ZenvolinCamera here.
            bool isOpen = true;
            lock (LockObject)
            {
                foreach (ICamera item in Cameras)
                {
                    if(((ZenvolinCamera)item).State == ECameraState.PLAY)
                    { isOpen = false; break; }
                }
            }

            if (isOpen)
            {
                State = DeviceIPState.OpenedNotConfigured;
            }
        }
        protected override void OnEventDigitalInput(Quasaren.Common.Base.DataStream.DataFlowEventArgs e)
        {
            base.OnEventDigitalInput(e);
        }
        protected virtual void OnEventMotionDetected(Quasaren.Common.Base.DataStream.DataFlowEventArgs e)
        { }
        protected virtual void OnEventSerialDataReceived(Quasaren.Common.Base.DataStream.DataFlowEventArgs e)
        { }
        protected virtual void OnEventUnstableConnection(Quasaren.Common.Base.DataStream.DataFlowEventArgs e)
        { }
        protected virtual void OnEventPropertyChanged(Quasaren.Common.Base.DataStream.DataFlowEventArgs e)
        { }

        protected virtual void OnCameraPlayStop(Quasaren.Common.Base.DataStream.DataFlowEventArgs e)
        {
            //Если это запустился или остановился канал - надо его просмотреть и перенастроить
            if (e.Data.head is Quasaren.Common.Base.DataStream.HeadFrameEvent)
                UpdateEventChannel();
        }

        /// <summary>
        /// Подгружает информацию о устройстве, если это еще возможно
        /// </summary>
        /// <returns></returns>
        internal bool GetHardwareInfo()
        {
            Quasaren.Devices.Zenvolin.Rtsp.CfgHardwareInfo hwInfo = new CfgHardwareInfo();
            hwInfo.MakeGetRequestAll();

            Quasaren.Devices.Zenvolin.Rtsp.CfgSystemMgr systemMgr = new CfgSystemMgr();
            systemMgr.MakeGetRequestAll();

            Quasaren.Devices.Zenvolin.Rtsp.CfgBrand brand = new CfgBrand();
            brand.MakeGetRequestAll();


            Quasaren.Devices.Zenvolin.Rtsp.ZenvolinResponse resp;
            bool ok = DevControl.SendCommandToDevice(new IZenvolinConfig[] { hwInfo, systemMgr, brand }, out resp);
            if (ok && resp.HeaderZenvolinCommand != null)
            {
                HardwareInfo = (CfgHardwareInfo)resp.HeaderZenvolinCommand.FindConfig(typeof(CfgHardwareInfo));
                SystemMgr = (CfgSystemMgr)resp.HeaderZenvolinCommand.FindConfig(typeof(CfgSystemMgr));
                Brand = (CfgBrand)resp.HeaderZenvolinCommand.FindConfig(typeof(CfgBrand));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Посылает данные в последовательный порт. 
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public ReturnCode SendSerialData(byte[] cmd)
        {
            Quasaren.Devices.Zenvolin.Rtsp.CfgSerialData data = new Quasaren.Devices.Zenvolin.Rtsp.CfgSerialData();
            data.data = cmd;
            data.portid = 1;
            data.MakeSetRequest(Rtsp.CfgSerialData.SERIAL_DATA_CMD.portid | Rtsp.CfgSerialData.SERIAL_DATA_CMD.data);

            if (DevControl.SendCommandToDevice(data))
            {
                return ReturnCode.OK;
            }
            return ReturnCode.Error;
        }

        /// <summary>
        /// Returns true as soon as the command is sent successfully; the reply is not inspected.
        /// </summary>
        public bool SetDO(int chn, bool state)
        {
            Quasaren.Devices.Zenvolin.Rtsp.CfgDO data = new Quasaren.Devices.Zenvolin.Rtsp.CfgDO();
            data.Enable = state;
            data.ch = chn;
            data.MakeSetRequest(Rtsp.CfgDO.DO_CMD.ch | Rtsp.CfgDO.DO_CMD.enable);
            Quasaren.Devices.Zenvolin.Rtsp.ZenvolinResponse resp;
            if (DevControl.SendCommandToDevice(data, out resp, 2000))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when the request fails, the reply has no header or no CfgDO, so a read
        /// failure looks the same as an output that is off.
        /// </summary>
        public bool GetDO(int chn)
        {
            Quasaren.Devices.Zenvolin.Rtsp.CfgDO data = new Quasaren.Devices.Zenvolin.Rtsp.CfgDO();
            data.ch = chn;
            data.MakeGetRequest(Rtsp.CfgDO.DO_CMD.ch);
            Quasaren.Devices.Zenvolin.Rtsp.ZenvolinResponse resp;
            if (DevControl.SendCommandToDevice(data, out resp, 2000))
            {
                if (resp.HeaderZenvolinCommand == null)
                    return false;
                data = resp.HeaderZenvolinCommand.FindConfig(typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgDO)) as Quasaren.Devices.Zenvolin.Rtsp.CfgDO;

                if (data != null)
                {
                    return data.Enable;
                }
            }
            return false;
        }

        /// <summary>
        /// Same reply handling as GetDO: a failed read reads as an inactive input.
        /// </summary>
        public bool GetDI(int chn)
        {
            Quasaren.Devices.Zenvolin.Rtsp.CfgDI data = new Quasaren.Devices.Zenvolin.Rtsp.CfgDI();
            data.ch = chn;
            data.MakeGetRequest(Rtsp.CfgDI.DI_CMD.ch);
            Quasaren.Devices.Zenvolin.Rtsp.ZenvolinResponse resp;
            if (DevControl.SendCommandToDevice(data, out resp, 2000))
            {
                if (resp.HeaderZenvolinCommand == null)
                    return false;
                data = resp.HeaderZenvolinCommand.FindConfig(typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgDI)) as Quasaren.Devices.Zenvolin.Rtsp.CfgDI;

                if (data != null)
                {
                    return data.Enable;
                }
            }
            return false;
        }

        /// <summary>
        /// Asks for all inputs and then all outputs in one batched request, and applies each CfgDI
        /// or CfgDO in the reply by its own ch rather than by its position in the reply. Exceptions
        /// are swallowed.
        /// </summary>
        internal bool GetAllIOState()
        {

            if (DIO != null)
            {
                try
                {
                    List<IZenvolinConfig> comms = new List<IZenvolinConfig>();

                    Quasaren.Devices.Zenvolin.Rtsp.ZenvolinResponse resp;
                    for (int i = 0; i < DIO.Inputs.Count; i++)
                    {
                        CfgDI cfg = new CfgDI();
                        cfg.ch = i;
                        cfg.MakeGetRequest(Rtsp.CfgDI.DI_CMD.ch);
                        comms.Add(cfg);
                    }

                    for (int i = 0; i < DIO.Outputs.Count; i++)
                    {
                        CfgDO cfg = new CfgDO();
                        cfg.ch = i;
                        cfg.MakeGetRequest(Rtsp.CfgDO.DO_CMD.ch);
                        comms.Add(cfg);
                    }

                    if (DevControl.SendCommandToDevice(comms.ToArray(), out resp, 2000))
                    {
                        if (resp.HeaderZenvolinCommand == null)
                            return false;
                        var diItems = resp.HeaderZenvolinCommand.Commands.Where(i => i is Quasaren.Devices.Zenvolin.Rtsp.CfgDI);

                        foreach (Quasaren.Devices.Zenvolin.Rtsp.CfgDI item in diItems)
                        {
                            UpdateInputState(item.ch, item.Enable);
                        }

                        var doItems = resp.HeaderZenvolinCommand.Commands.Where(i => i is Quasaren.Devices.Zenvolin.Rtsp.CfgDO);

                        foreach (Quasaren.Devices.Zenvolin.Rtsp.CfgDO item in doItems)
                        {
                            UpdateOutputState(item.ch, item.Enable);
                        }
                    }
                }
                catch { }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns an empty string on any failure; DoConnect treats that as a broken connection.
        /// </summary>
        internal string GetMAC()
        {
            Quasaren.Devices.Zenvolin.Rtsp.CfgNetwork cfg = new CfgNetwork();
            cfg.MakeGetRequest(CfgNetwork.NETWORK_CMD.mac);
            Quasaren.Devices.Zenvolin.Rtsp.ZenvolinResponse resp;
            if (DevControl.SendCommandToDevice(cfg, out resp))
            {
                if (resp.HeaderZenvolinCommand == null)
                    return "";
                cfg = resp.HeaderZenvolinCommand.FindConfig(typeof(CfgNetwork)) as CfgNetwork;

                if (cfg != null)
                {
                    return cfg.mac;
                }
            }
            return "";
        }

        /// <summary>
        /// Reads and writes the port of the device address directly, with no default applied.
        /// </summary>
        public int RtspPort
        {
            get { return Address.Port; }
            set { Address.Port = value; }
        }
    }
}
