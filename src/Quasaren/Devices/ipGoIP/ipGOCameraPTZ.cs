/*
 * Drives zoom, focus, iris and one-shot autofocus on a networked camera by sending HTTP commands
 * to its owning device. The overridden PTZ entry points do no network work themselves: each lazily
 * starts one background Worker thread, stores a magnitude in PTZFunctionNum and posts a command
 * name in PtzCommand. Worker polls that string, clears it, turns the magnitude into a speed and
 * calls SetCameraParameter, which builds each request from the device's address, web port and
 * credentials. Callers and Worker share only these public fields, so a command posted before
 * Worker has taken the previous one replaces it.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Devices;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Xml.Serialization;

namespace Quasaren.Devices.ipGoIP
{
    [Serializable]
    public class ipGOCameraPTZ : ipGOCamera
    {
        #region ipGOCameraPTZ member variable

        /// <summary>
        /// Together with the fields below, this holds the last PTZ status; StatusPTZ compares this
        /// timestamp with the idle time to decide whether the status is still current.
        /// </summary>
        private DateTime ptzLastTimeStamp = DateTime.MinValue;
        private string statusPTZ = "";
        private int ptzLastPriority = 5;
        private int ptzLastId;

        /// <summary>
        /// Created by the first call to OnPtzMove, OnPtzStop or OnRunPtzFunction and never
        /// replaced; because it is a background thread it does not keep the process alive.
        /// </summary>
        [NonSerialized]
        private Thread TWorker;
        /// <summary>
        /// Mailbox between the PTZ entry points and Worker: an empty string means nothing to do,
        /// and Worker empties it before acting, so each posted command runs once.
        /// </summary>
        [NonSerialized] [XmlIgnore] public string PtzCommand = "";
        /// <summary>
        /// Only OnRunPtzFunction updates this stamp; moves and stops leave it as it was.
        /// </summary>
        [NonSerialized] [XmlIgnore] public DateTime TimeStampLastCommand = DateTime.Now;

        #endregion

        #region ipGOCameraPTZ property

        [XmlIgnore]
        public DateTime PtzLastTimeStamp
        {
            get { return ptzLastTimeStamp; }
            set { ptzLastTimeStamp = value; }
        }

        [XmlIgnore]
        public string StatusPTZ
        {
            get
            {
                // A status older than Version.PtzIdleTime seconds is treated as stale and wiped
                // here, so readers see an empty status once PTZ activity has been idle that long.
                if (PtzLastTimeStamp < DateTime.Now.AddSeconds(-Quasaren.Common.Static.Version.PtzIdleTime))
                    statusPTZ = "";

                return statusPTZ;
            }
            set { statusPTZ = value; }
        }

        [XmlIgnore]
        public int PtzLastPriority
        {
            get { return ptzLastPriority; }
            set { ptzLastPriority = value; }
        }

        [XmlIgnore]
        public int PtzLastId
        {
            get { return ptzLastId; }
            set { ptzLastId = value; }
        }

        public Quasaren.Common.Enums.PTZ.PTZprotocolType PtzProtocol
        {
            // The setters discard their value, so these three properties always report the
            // nameless protocol, id 1 and keyboard speed 1.
            get { return PTZprotocolType.ptNameLess; }
            set { }
        }

        public byte PtzId
        {
            get { return 1; }
            set { }
        }
        public byte PtzKeyboardSpeed
        {
            get { return 1; }
            set { }
        }

        #endregion

        #region ipGOCameraPTZ CONSTRUCTORS

        /// <summary>
        /// Chains with no device and id 0; every method below casts Device, so a real device must
        /// be set before any of them runs.
        /// </summary>
        public ipGOCameraPTZ() : this(null, 0) { }

        //парметризовнный конструктор
        public ipGOCameraPTZ(ipGODevice device, int id)
            : base(device, id)
        {
        }

        #endregion

        #region custom ipGOCameraPTZ methods

        // команды передаются через http

        [NonSerialized]
        [XmlIgnore]
        public int PTZFunctionNum = 0;
        [NonSerialized]
        [XmlIgnore]
        public PTZcameraFunction PTZFunctionFunction;

        //type - тип операции, _direction - направление, _speed - скорость
        public enum OperationType : int
        {
            Zoom,
            ZoomStop,
            Iris,
            IrisStop,
            Focus,
            FocusStop,
            Autofocus
        }

        // метод управления параметрами камеры
        public bool SetCameraParameter(OperationType type, int _direction, int _speed)
        {
            try
            {
                // The sign of _direction picks the way, "plus" above zero and "minus" for zero or
                // below; its size is never sent. Each branch returns true when the device call
                // gives a non-null answer, and an exception in the outer try or an unmatched type
                // gives false.
                if (type == OperationType.Iris)
                {
                    string iris = "";
                    if (_direction > 0)
                        iris = "plus";
                    else
                        iris = "minus";

                    string answer = "";
                    string speedLevel = _speed.ToString();
                    string apicmd1 = "/cgi-bin/action.fcgi?api=get_setup.video.af.capability";
                    // Two reads come first: the capability reply supplies piris_min and piris_max,
                    // the setup reply supplies the current piris value.
                    string apicmd_capability_Xml = HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(((DeviceIP)Device).Address.GetIP(), (UInt32)((DeviceIP)Device).WWWPort) + apicmd1, new NetworkCredential(((DeviceIP)Device).Login, ((DeviceIP)Device).Password), 1000, (IVssDevice)Device, null);
                    string apicmd2 = "/cgi-bin/action.fcgi?api=get_setup.video.af";
                    string apicmd_Answer_Xml = HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(((DeviceIP)Device).Address.GetIP(), (UInt32)((DeviceIP)Device).WWWPort) + apicmd2, new NetworkCredential(((DeviceIP)Device).Login, ((DeviceIP)Device).Password), 1000, (IVssDevice)Device, null);

                    try
                    {
                        // The step is a tenth of the maximum. With max 100, min 0 and current 95:
                        // step 10, plus gives 105, clamped to 100; minus gives 85.
                        Int32 piris_step = Convert.ToInt32(HttpAPI.ParseValue("piris_max", apicmd_capability_Xml)) / 10; // делим максимально возможное значение на 10 для получения шага
                        Int32 piris_value_now = Convert.ToInt32(HttpAPI.ParseValue("piris", apicmd_Answer_Xml));  // получаем текущее значение

                        Int32 piris_value_set = 0; // задаём переменную для целевого значения

                        if (iris == "plus")
                            piris_value_set = piris_value_now + piris_step;
                        else
                            piris_value_set = piris_value_now - piris_step;

                        // приводим в порядок полученное значение в соответствии с граничными значениями
                        Int32 piris_min = Convert.ToInt32(HttpAPI.ParseValue("piris_min", apicmd_capability_Xml));
                        Int32 piris_max = Convert.ToInt32(HttpAPI.ParseValue("piris_max", apicmd_capability_Xml));

                        if (piris_value_set < piris_min)
                            piris_value_set = piris_min;
                        if (piris_value_set > piris_max)
                            piris_value_set = piris_max;

                        apicmd2 = "action=set_setup&menu=video.af&af_cmd=piris&af_value=" + piris_value_set.ToString();

                        // Iris is set to an absolute target value rather than started and stopped,
                        // which is why IrisStop below sends nothing.
                        answer = HttpAPI.SendRequestExtended(HttpAPI.MakeAddressUrl(((DeviceIP)Device).Address.GetIP(), (UInt32)((DeviceIP)Device).WWWPort), new NetworkCredential(((DeviceIP)Device).Login, ((DeviceIP)Device).Password), 1000, apicmd2);
                    }
                    catch
                    {
                    }

                    // If a read or parse throws, the inner catch leaves answer as the empty
                    // string, which is not null, so this branch still returns true.
                    if (answer != null)
                    {
                        return true;
                    }
                    else return false;
                }
                else if (type == OperationType.IrisStop)
                {
                    return true;
                }
                else if (type == OperationType.Zoom)
                {
                    string zoom = "";
                    if (_direction > 0)
                        zoom = "plus";
                    else
                        zoom = "minus";

                    string underspeed = _speed.ToString();

                    // Zoom and focus use an af_start request with direction and speed; the
                    // ZoomStop and FocusStop branches send the matching af_stop.
                    string apicmd2 = "action=set_setup&menu=video.af_start&mode=zoom&dir=" + zoom + "&speed=" + underspeed;

                    string answer = HttpAPI.SendRequestExtended(HttpAPI.MakeAddressUrl(((DeviceIP)Device).Address.GetIP(), (UInt32)((DeviceIP)Device).WWWPort), new NetworkCredential(((DeviceIP)Device).Login, ((DeviceIP)Device).Password), 1000, apicmd2);

                    if (answer != null)
                    {
                        return true;
                    }
                    else return false;
                }
                else if (type == OperationType.ZoomStop)
                {
                    string apicmd2 = "action=set_setup&menu=video.af_stop&mode=zoom";
                    string answer = HttpAPI.SendRequestExtended(HttpAPI.MakeAddressUrl(((DeviceIP)Device).Address.GetIP(), (UInt32)((DeviceIP)Device).WWWPort), new NetworkCredential(((DeviceIP)Device).Login, ((DeviceIP)Device).Password), 1000, apicmd2);

                    if (answer != null)
                    {
                        return true;
                    }
                    else return false;
                }
                else if (type == OperationType.Focus)
                {
                    string focus = "";
                    if (_direction > 0)
                        focus = "plus";
                    else
                        focus = "minus";

                    string _underspeed = _speed.ToString();

                    string apicmd2 = "action=set_setup&menu=video.af_start&mode=focus&dir=" + focus + "&speed=" + _underspeed;
                    string answer = HttpAPI.SendRequestExtended(HttpAPI.MakeAddressUrl(((DeviceIP)Device).Address.GetIP(), (UInt32)((DeviceIP)Device).WWWPort), new NetworkCredential(((DeviceIP)Device).Login, ((DeviceIP)Device).Password), 1000, apicmd2);

                    if (answer != null)
                    {
                        return true;
                    }
                    else return false;
                }
                else if (type == OperationType.FocusStop)
                {
                    string apicmd2 = "action=set_setup&menu=video.af_stop&mode=focus";
                    string answer = HttpAPI.SendRequestExtended(HttpAPI.MakeAddressUrl(((DeviceIP)Device).Address.GetIP(), (UInt32)((DeviceIP)Device).WWWPort), new NetworkCredential(((DeviceIP)Device).Login, ((DeviceIP)Device).Password), 1000, apicmd2);

                    if (answer != null)
                    {
                        return true;
                    }
                    else return false;
                }
                else if (type == OperationType.Autofocus)
                {
                    // One-shot autofocus takes neither direction nor speed, so both arguments are
                    // ignored here.
                    string apicmd2 = "action=set_setup&menu=video.af&af_cmd=oneshot";
                    string answer = HttpAPI.SendRequestExtended(HttpAPI.MakeAddressUrl(((DeviceIP)Device).Address.GetIP(), (UInt32)((DeviceIP)Device).WWWPort), new NetworkCredential(((DeviceIP)Device).Login, ((DeviceIP)Device).Password), 1000, apicmd2);
                    if (answer != null)
                    {
                        return true;
                    }
                    else return false;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Only z drives anything: its sign picks the zoom command and its value becomes the
        /// magnitude. With z equal to 0 the magnitude is still stored but no command is posted.
        /// </summary>
        protected override bool OnPtzMove(int x, int y, int z)
        {
            if (TWorker == null)
            {
                TWorker = new Thread(Worker);
                TWorker.IsBackground = true;
                TWorker.Start();
            }

            PTZFunctionNum = z;
            // A negative z posts zoomPlus; Worker sends direction -z, which is then positive, so
            // the request carries dir=plus. A positive z ends as dir=minus.
            if (z < 0) PtzCommand = "zoomPlus";
            if (z > 0) PtzCommand = "zoomMinus";

            return true;
        }

        protected override bool OnPtzStop()
        {
            if (TWorker == null)
            {
                TWorker = new Thread(Worker);
                TWorker.IsBackground = true;
                TWorker.Start();
            }

            // Posts Stop and then holds the caller for 200 ms; Worker answers by stopping zoom and
            // focus, but not iris.
            PtzCommand = "Stop";
            Thread.Sleep(200);

            return true;
        }

        protected override bool OnRunPtzFunction(PTZcameraFunction function, int num)
        {
            TimeStampLastCommand = DateTime.Now;

            if (TWorker == null)
            {
                TWorker = new Thread(Worker);
                TWorker.IsBackground = true;
                TWorker.Start();
            }

            // For focusPlus, Worker passes num straight through as the direction, so a zero would
            // reach SetCameraParameter as 0 and be sent as minus; lifting it to 1 keeps far focus
            // moving plus.
            if (num == 0)
            {
                // для обратной совместимости, в acssis старый сборке и lite есть ошибки
                if (function == PTZcameraFunction.funcFocus_Far)
                {
                    num = 1;
                }
                if (function == PTZcameraFunction.funcFocus_Near)
                {
                    num = 1;
                }
            }

            if (function == PTZcameraFunction.funcFocus_Far)
            {
                PtzCommand = "focusPlus";
                PTZFunctionNum = num;
                Thread.Sleep(100);
            }
            if (function == PTZcameraFunction.funcFocus_Near)
            {

                PtzCommand = "focusMinus";
                PTZFunctionNum = num;
                Thread.Sleep(100);
            }

            // Autofocus leaves PTZFunctionNum as it is, since Worker uses a fixed value. A
            // function matched by none of these tests posts nothing, yet the method still returns
            // true.
            if (function == PTZcameraFunction.funcFocus_OneShoot)
            {
                PtzCommand = "focusAuto";
            }

            if (function == PTZcameraFunction.funcPosDiaphragm_Open)
            {
                PtzCommand = "irisPlus";
                PTZFunctionNum = num;
            }
            if (function == PTZcameraFunction.funcPosDiaphragm_Close)
            {
                PtzCommand = "irisMinus";
                PTZFunctionNum = num;
            }


            return true;

        }

        /// <summary>
        /// Runs forever on TWorker. Each pass rereads PTZFunctionNum, then checks PtzCommand; a
        /// matching branch clears the command before sending, and a pass with no command sleeps 2
        /// ms.
        /// </summary>
        public void Worker()
        {

            int num = PTZFunctionNum;

            while (true)
            {
                num = PTZFunctionNum;
                if (PtzCommand == "irisPlus")
                {
                    PtzCommand = "";
                    int Speed = num;
                    // Speed is ceil(0.140624 × num) with a floor of 1: num 64 gives ceil(8.999936)
                    // = 9, and num 0 gives 0, raised to 1. Only the sign of ±30 matters as the
                    // iris direction.
                    Int32 varSpeed = (int)Math.Ceiling(0.140624 * Speed);

                    if (varSpeed < 1)
                    {
                        varSpeed = 1;
                    }

                    SetCameraParameter(OperationType.Iris, 30, varSpeed);
                    Thread.Sleep(150);
                }
                else if (PtzCommand == "irisMinus")
                {
                    PtzCommand = "";

                    int Speed = num;
                    Int32 varSpeed = (int)Math.Ceiling(0.140624 * Speed);

                    if (varSpeed < 1)
                    {
                        varSpeed = 1;
                    }

                    SetCameraParameter(OperationType.Iris, -30, varSpeed);
                    Thread.Sleep(150);
                }
                else if (PtzCommand == "focusPlus")
                {
                    PtzCommand = "";

                    int Speed = num;
                    Int32 varSpeed = (int)Math.Ceiling(0.140624 * Speed);

                    if (varSpeed < 1)
                    {
                        varSpeed = 1;
                    }


                    // num itself is the direction here, so focusPlus moves plus only when num is
                    // above zero.
                    SetCameraParameter(OperationType.Focus, num, varSpeed);
                    Thread.Sleep(150);
                }
                else if (PtzCommand == "focusMinus")
                {
                    PtzCommand = "";

                    // бесконечный грузинский фокус
                    if (((ipGODevice)Device).Type == DeviceType.NVIP_2DN2001D_IR_2PG
                        || ((ipGODevice)Device).Type == DeviceType.NVIP_2DN3001HIRH_2PGO
                        || ((ipGODevice)Device).Type == DeviceType.NVIP_2DN4001VIRH_2PGO
                        )
                    {
                        // For these three device types the magnitude is forced to 64, giving speed
                        // 9, and the pass waits an extra 300 ms after sending.
                        num = 64;
                    }

                    int Speed = num;
                    Int32 varSpeed = (int)Math.Ceiling(0.140624 * Speed);

                    if (varSpeed < 1)
                    {
                        varSpeed = 1;
                    }

                    // The direction is -num, so a positive magnitude such as 64 is sent as minus.
                    SetCameraParameter(OperationType.Focus, -num, varSpeed);

                    // бесконечный грузинский фокус
                    if (((ipGODevice)Device).Type == DeviceType.NVIP_2DN2001D_IR_2PG
                        || ((ipGODevice)Device).Type == DeviceType.NVIP_2DN3001HIRH_2PGO
                        || ((ipGODevice)Device).Type == DeviceType.NVIP_2DN4001VIRH_2PGO
                        )
                    {
                        Thread.Sleep(300);
                    }

                    Thread.Sleep(150);
                }
                else if (PtzCommand == "focusAuto")
                {
                    PtzCommand = "";
                    int val = 5;

                    // The Autofocus branch ignores direction and speed; 5 only fills the
                    // arguments.
                    SetCameraParameter(OperationType.Autofocus, val, val);
                }

                else if (PtzCommand == "zoomPlus")
                {
                    PtzCommand = "";
                    int Speed = num;
                    Speed = Math.Abs(Speed);
                    // Zoom speed is 4 + ceil(0.078125 × |num|): num 64 gives 4 + 5 = 9, num 0
                    // gives 4.
                    Int32 varSpeed = 4 + (int)Math.Ceiling((float)0.078125 * Speed);
                    if (varSpeed < 1)
                    {
                        varSpeed = 1;
                    }

                    // These three device types always get speed 9 whatever num is; the others use
                    // the computed speed. Both send -num as the direction.
                    if (((ipGODevice)Device).Type == DeviceType.NVIP_2DN3001HIRH_2PGO ||
                        ((ipGODevice)Device).Type == DeviceType.NVIP_2DN2001D_IR_2PG ||
                        ((ipGODevice)Device).Type == DeviceType.NVIP_2DN4001VIRH_2PGO)
                    {
                        SetCameraParameter(OperationType.Zoom, -num, 9);
                    }
                    else
                        SetCameraParameter(OperationType.Zoom, -num, varSpeed);

                }

                else if (PtzCommand == "zoomMinus")
                {
                    PtzCommand = "";
                    int Speed = num;
                    Speed = Math.Abs(Speed);
                    Int32 varSpeed = 4 + (int)Math.Ceiling((float)0.078125 * Speed);
                    if (varSpeed < 1)
                    {
                        varSpeed = 1;
                    }

                    Console.WriteLine(varSpeed.ToString());
                    if (((ipGODevice)Device).Type == DeviceType.NVIP_2DN3001HIRH_2PGO ||
                        ((ipGODevice)Device).Type == DeviceType.NVIP_2DN2001D_IR_2PG ||
                        ((ipGODevice)Device).Type == DeviceType.NVIP_2DN4001VIRH_2PGO)
                    {
                        SetCameraParameter(OperationType.Zoom, -num, 9);
                    }

                    else
                        SetCameraParameter(OperationType.Zoom, -num, varSpeed);

                }
                else if (PtzCommand == "Stop")
                {
                    PtzCommand = "";
                    // Stop ends both zoom and focus motion in that order; the 5 and 10 are ignored
                    // by these branches.
                    SetCameraParameter(OperationType.ZoomStop, 5, 10);
                    SetCameraParameter(OperationType.FocusStop, 5, 10);
                    Console.WriteLine("STOOOOOOOOOOOOOP ");

                }


                else
                {
                    Thread.Sleep(2);
                }
            }

        }


        #endregion
    }
}
