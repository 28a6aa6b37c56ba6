/*
 * Drives one video channel of an ONVIF device through the vendor's HTTP CGI interface, adding pan,
 * tilt, zoom, focus, iris, preset and tour commands, talk-back audio and compression settings on
 * top of the ONVIF base camera. Control commands become URLs sent with the parent device's login,
 * password and a fixed timeout. Per-camera flags remember the last move vector, focus and iris
 * activity and the autofocus state, so each stop call only sends the stop requests for the motions
 * that were started. Talk-back audio writes encoded samples to a raw TCP connection and stream
 * that are kept on the parent device, and a once-a-second check closes that connection when idle.
 * Stream compression queries and changes go through a lazily connected configurator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Serialization;
using Quasaren.Audio.G711;
using Quasaren.Common;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Net;
using Quasaren.Devices;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Net.Onvif;
using Quasaren.Net.Onvif.media;

namespace Quasaren.Devices.Solmelio
{
    [Serializable]
    [XmlType("Camera7000")]
    public class DynaCamera : OnvifCamera, ICameraSpeaker, ICameraAdvancedSetup
    {
        /// <summary>
        /// Set only when an iris move was sent through the ONVIF imaging service, so IrisStop sends
        /// an ONVIF stop only after such a move.
        /// </summary>
        [NonSerialized] private bool irisSent;
        
        [NonSerialized]
        float ptzZoom;

        /// <summary>
        /// Passed as the timeout on every HTTP request this class sends.
        /// </summary>
        const int HTTP_TIMEOUT = 5000;

        /// <summary>
        /// Last move vector passed to ContinuousMove, which ContinuousStop reads to decide which
        /// stop requests to send.
        /// </summary>
        [NonSerialized]
        float lfx, lfy, lfz;
        /// <summary>
        /// True while the last continuous-move zoom request was non-zero, so the next call with no
        /// zoom component still sends one zero request to halt the zoom.
        /// </summary>
        [NonSerialized]
        bool stopZoom;
        /// <summary>
        /// Counterpart of stopZoom for pan and tilt: the next call without a move component sends a
        /// single "0,0" request.
        /// </summary>
        [NonSerialized]
        bool stopMove;
        /// <summary>
        /// Set by HttpContinuousFocus and cleared by HttpContinuousFocusStop, so a focus stop
        /// request goes out only after a focus move was started.
        /// </summary>
        [NonSerialized]
        bool bFocusMove;
        static readonly int[] ZOOM_TABLE = {0,
            488, 697, 821, 907, 973, 1025, 1068, 1105, 1136, 1164, 1188, 1208, 1225, 1240, 1252, 1262, 1270, 1277,
            1281};

        [NonSerialized]
        readonly List<string> streams = new List<string>();
        [NonSerialized]
        double zoomAbsolute = 0.5;
        /// <summary>
        /// Tracks whether autofocus was last switched on, so a manual focus command turns it off
        /// only once rather than on every step.
        /// </summary>
        [NonSerialized]
        bool bAutofocus = true;

        /// <summary>
        /// Created here and recreated by the Configurator property if it is null.
        /// </summary>
        [NonSerialized]
        SolmelioStreamConfigurator configurator = new SolmelioStreamConfigurator();

        /// <summary>
        /// Picks the first entry of AvailablePaths that no other camera on the same device already
        /// uses. AvailablePaths builds a new list on each call, so removing the taken paths does
        /// not change what other cameras see. If every path is taken, Path keeps whatever the base
        /// constructor set.
        /// </summary>
        public DynaCamera(DynaDevice device, int id) : base(device, id)
        {
            var paths = AvailablePaths;
            if (paths != null && device != null)
            {
                // Locks the device so its camera list is not changed while the used paths are
                // being collected.
                lock (device)
                {
                    foreach (DynaCamera camera in device.Cameras)
                    {
                        paths.Remove(camera.Path);
                    }
                }

                if (paths.Count > 0)
                {
                    Path = paths[0];
                }
            }
        }

        public DynaCamera() : this(null, 0)
        {
        }

        protected override bool AllowMetadata => false;

        /// <summary>
        /// Clears IsDisabled before each live request, so a camera that was disabled after a
        /// missing stream gets another try. DoPlayLive sets the flag again if the path is still not
        /// found.
        /// </summary>
        public override ReturnCode PlayLive()
        {
            IsDisabled = false;
            return base.PlayLive();
        }

        protected override ReturnCode DoPlayLive()
        {
            var r = base.DoPlayLive();
            if(r == ReturnCode.OK)
            {
                if(!IsOnvifMetadataStream)
                {
                }
            }
            else if(r == ReturnCode.RequestedObjectNotFound)
            {
                // The requested stream path does not exist on the device, so the camera is flagged
                // as disabled.
                IsDisabled = true;
            }
            return r;
        }

        protected override ReturnCode DoStopLive()
        {
            return base.DoStopLive();
        }

        int GetMotionSensitivity()
        {
            return 0;
        }

        [XmlIgnore]
        public override List<string> AvailablePaths 
            => new List<string> {"h264", "h264_2", "h264_3", "h264_4", "jpeg"};

        [Newtonsoft.Json.JsonIgnore]
        public DynaDevice Device => (DynaDevice) base.Device;

        /// <summary>
        /// Three stages. D5501 devices drive the iris through the ONVIF imaging service. Their
        /// focus commands first stop any ONVIF iris move and then fall through to the HTTP handling
        /// below. An exception in that stage returns false. D5501_V3 devices handle motor-zoom
        /// preset call and set through preset.cgi. All other commands, and the ones the model
        /// branches do not handle, use the shared HTTP switch. Anything left over goes to the base
        /// class.
        /// </summary>
        protected override bool OnPtzFunction(PTZcameraFunction function, int num)
        {
            if (Device.Type == DeviceType.D5501) 
            {
                try
                {
                    switch (function)
                    {
                        case PTZcameraFunction.iris_close:
                            Device.Services.Imaging.MoveIris(VideoSource.token, "CLOSE");
                            irisSent = true;
                            return true;
                        case PTZcameraFunction.iris_open:
                            Device.Services.Imaging.MoveIris(VideoSource.token, "OPEN");
                            irisSent = true;
                            return true;
                        case PTZcameraFunction.focus_near:
                        case PTZcameraFunction.focus_far:
                            // Leaving the switch, rather than returning, lets the shared switch
                            // below send the HTTP focus request.
                            IrisStop();
                            break;
                    }
                }
                catch
                {
                    return false;
                }
            }
            else switch (Device.Type) 
            {
                case DeviceType.D5501_V3:
                    switch (function) 
                    {
                        case PTZcameraFunction.preset_motor_zoom_call:
                            HttpPresetMotorZoom(num);
                            return true;
                        case PTZcameraFunction.preset_motor_zoom_set:
                            HttpPresetSetMotorZoom(num);
                            return true;
                    }
                    break;
            }

            switch (function)
            {
                case PTZcameraFunction.pattern_start:
                    HttpPattern(num);
                    return true;
                case PTZcameraFunction.tour_start:
                    HttpTour(num);
                    return true;
                case PTZcameraFunction.autopan_start:
                    HttpAutopan(num);
                    return true;

                // Manual focus needs autofocus off first. Far focus sends the speed negated and
                // near focus sends it as given, so num 3 becomes continuousfocusmove=-3 for far.
                case PTZcameraFunction.focus_far:
                    if (bAutofocus) 
                    {
                        HttpAutofocus(false);
                    }
                    HttpContinuousFocus(-num);
                    return true;
                case PTZcameraFunction.focus_near:
                    if (bAutofocus) 
                    {
                        HttpAutofocus(false);
                    }
                    HttpContinuousFocus(num);
                    return true;
                case PTZcameraFunction.focus_auto:
                    HttpAutofocus(true);
                    return true;
                // The sign carries the direction: close sends -num and open sends num on the iris
                // parameter.
                case PTZcameraFunction.iris_close:
                    HttpIrisMove(-num);
                    return true;
                case PTZcameraFunction.iris_open:
                    HttpIrisMove(num);
                    return true;
                default:
                    return base.OnPtzFunction(function, num);
            }
        }

        /// <summary>
        /// Clears the flag before the stop request, so a failing request is not repeated by the
        /// next stop. Exceptions are swallowed because this runs inside the other stop paths.
        /// </summary>
        void IrisStop()
        {
            try 
            {
                if (irisSent) 
                {
                    irisSent = false;
                    Device.Services.Imaging.MoveIris(VideoSource.token, "stop");
                }
            }
            catch 
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Focus is halted only when the base stop succeeded. It sends a request only if a focus
        /// move is still flagged.
        /// </summary>
        protected override bool OnPtzStop()
        {
            if (base.OnPtzStop())
            {
                HttpContinuousFocusStop();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clamps any assigned value into the range 0 to 1. For example, 1.3 is stored as 1 and
        /// -0.2 as 0.
        /// </summary>
        protected float PtzZoom
        {
            get => ptzZoom;
            set
            {
                if (value > 1.0f)
                {
                    value = 1.0f;
                }
                else if (value < 0.0f)
                {
                    value = 0.0f;
                }

                ptzZoom = value;
            }
        }

        /// <summary>
        /// Builds a ptz.cgi query with one parameter, e.g. parameter "zoom" and value "5" give
        /// ".../cgi-bin/com/ptz.cgi?zoom=5". The value is inserted exactly as passed.
        /// </summary>
        protected string GetPtzCgiRequest(string parameter, string value)
        {
            var camUrl = HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint) Device.WWWPort);
            return $"{camUrl}{"/cgi-bin/com/ptz.cgi?"}{parameter}={value}";
        }


        /// <summary>
        /// Same as GetPtzCgiRequest but targets ptzconfig.cgi, which is used for storing presets
        /// rather than moving.
        /// </summary>
        protected string SetPtzconfigCgiRequest(string parameter, string value)
        {
            var camUrl = HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint) Device.WWWPort);
            return $"{camUrl}{"/cgi-bin/com/ptzconfig.cgi?"}{parameter}={value}";
        }

        double ZoomAbsolute
        {
            get => zoomAbsolute;
            set
            {
                if (value > 1.0d)
                {
                    value = 1.0d;
                }
                if (value < 0.0d)
                {
                    value = 0.0d;
                }

                zoomAbsolute = value;
            }
        }

        /// <summary>
        /// Saves the vector for ContinuousStop, then sends a pan/tilt request and a zoom request.
        /// Each is sent when the vector has that component, or once more after it drops to zero, so
        /// the camera gets an explicit stop. Pan and tilt are scaled by 100 and truncated: X 0.5
        /// and Y -0.25 give "50,-25".
        /// </summary>
        protected override bool ContinuousMove(VectorXYZ MoveVector)
        {
            bool bMove = MoveVector.IsMoveComponent;
            bool bZoom = MoveVector.IsZoomComponent;

            lfx = MoveVector.X;
            lfy = MoveVector.Y;
            lfz = MoveVector.Z;

            const int ptzMaxMoveSpeed = 100;
            if (bMove || stopMove)
            {
                stopMove = bMove;
                var x = (int)(MoveVector.X * ptzMaxMoveSpeed);
                var y = (int)(MoveVector.Y * ptzMaxMoveSpeed);
                var request = GetPtzCgiRequest("continuouspantiltmove", $"{x},{y}");
                HttpAPI.SendRequest(request, new NetworkCredential(Device.Login, Device.Password), HTTP_TIMEOUT);
            }

            if (bZoom || stopZoom)
            {
                stopZoom = bZoom;
                var z = 0;
                // The magnitude is scaled by GetContinuousZoomStep and the sign put back, so Z 0.3
                // gives 30 and Z -0.3 gives -30. A zero Z during a pending stop gives 0.
                if (MoveVector.Z > 0)
                {
                    z = +GetContinuousZoomStep(MoveVector.Z);
                }
                else
                {
                    z = -GetContinuousZoomStep(-MoveVector.Z);
                }

                // On the RS models only the sign of the value is used, because that API has just
                // zoom in, zoom out and stop commands.
                HttpContinuousZoomPosition(z);
            }

            return true;
        }

        /// <summary>
        /// Sends zoom and pan/tilt stops only for components that were non-zero in the last move.
        /// Only the zoom value is reset here; the saved X and Y stay, so a later stop without a new
        /// move sends the pan/tilt stop again. Focus and iris stops are always tried, but each one
        /// sends a request only if its flag is set.
        /// </summary>
        protected override void ContinuousStop()
        {
            bool bMove = false;
            bool bZoom = (lfz != 0.0f);
            lfz = 0.0f;

            if (lfx != 0.0f || lfy != 0.0f)
            {
                bMove = true;
            }

            if (bZoom)
            {
                HttpContinuousZoomStop();
            }

            if (bMove)
            {
                HttpContinuousMoveStop();
            }

            HttpContinuousFocusStop();

            IrisStop();
        }

        double GetZoomStep(double zoomFactor)
        {
            const double minZoomStep = 0.5;
            const int zoomCoeff = 8;
            var value = zoomFactor * zoomCoeff;
            return (value < minZoomStep) ? minZoomStep : value;
        }

        int GetRelativeZoomStep(double zoomFactor)
        {
            const double minZoomStep = 10;
            const int zoomCoeff = 100;
            var value = zoomFactor * zoomCoeff;
            return (int)((value < minZoomStep) ? minZoomStep : value);
        }

        /// <summary>
        /// Scales the factor by 100, sets negative results to 0 and truncates, so 0.456 gives 45
        /// and -0.2 gives 0.
        /// </summary>
        int GetContinuousZoomStep(double zoomFactor)
        {
            const double minZoomStep = 0;
            const int zoomCoeff = 100;
            var value = zoomFactor * zoomCoeff;
            return (int)((value < minZoomStep) ? minZoomStep : value);
        }

        double ZoomToNormalizedZoom(double zoom)
        {
            return zoom / ZOOM_TABLE.Length;
        }

        double ZoomNormalizedToZoom(double normalizedZoom)
        {
            return normalizedZoom * ZOOM_TABLE.Length;
        }

        int ZoomNormalizedToParameter(double zoomNormal)
        {
            var zoom = ZoomNormalizedToZoom(zoomNormal);
            return ZoomToParameter(zoom);
        }

        double ParameterToZoomNormalized(int zoomValue)
        {
            var zoom = ParameterToZoom(zoomValue);
            return ZoomToNormalizedZoom(zoom);
        }

        int ZoomToParameter(double zoom)
        {
            var length = ZOOM_TABLE.Length;
            if (zoom > length)
            {
                zoom = length;
            }
            if (zoom < 1.0d)
            {
                zoom = 1.0d;
            }

            var result = 0;
            var intPart = (int)zoom;
            result = ZOOM_TABLE[intPart - 1];

            var floatPart = zoom - intPart;
            if (floatPart > 0.01 && intPart < length)
            {
                result += (int)((ZOOM_TABLE[intPart] - result) * floatPart);
            }

            return result;
        }

        /// <summary>
        /// Finds the first table entry that is not below the value and turns its index into a
        /// 1-based zoom, then adds the offset divided by the gap to the next entry. For example,
        /// 697 matches index 2 and gives 3.0. A value above every entry leaves the index at the
        /// table length and adds no offset.
        /// </summary>
        double ParameterToZoom(int zoomValue)
        {
            var result = 0.0d;
            int i;
            for (i=0; i<ZOOM_TABLE.Length; i++)
            {
                if (ZOOM_TABLE[i] >= zoomValue)
                {
                    break;
                }
            }

            result = (i + 1);
            if (i < ZOOM_TABLE.Length - 1)
            {
                var step = (ZOOM_TABLE[i + 1] - ZOOM_TABLE[i]);
                result += (zoomValue - ZOOM_TABLE[i]) * 1.0d / step;
            }
            return result;
        }

        /// <summary>
        /// The request is sent with the device credentials. Its result is not checked, so PTZ
        /// commands report success no matter how the camera answers.
        /// </summary>
        void SendHttpCommand(string request) 
        {
            HttpAPI.SendRequest(request, new NetworkCredential(Device.Login, Device.Password), HTTP_TIMEOUT);
        }

        void HttpContinuousMoveStop()
        {
            var request = GetPtzCgiRequest("continuouspantiltmove", "0,0");
            SendHttpCommand(request);
        }

        /// <summary>
        /// RS models stop zoom with centercontrol code 0. All other models send
        /// continuouszoommove=0.
        /// </summary>
        void HttpContinuousZoomStop()
        {
            var request = "";
            if (IsNVIP_2DN5001C_RS)
            {
                request = GetPtzCgiRequestRS_ZoomStop();
            }
            else
            {
                request = GetPtzCgiRequest("continuouszoommove", "0");
            }

            SendHttpCommand(request);
        }

        void HttpContinuousZoomPosition(int zoomValue) 
        {
            var request = "";
            if (IsNVIP_2DN5001C_RS)
            {
                request = GetPtzCgiRequestRS_Zoom(zoomValue);
            }
            else
            {
                request = GetPtzCgiRequest("continuouszoommove", zoomValue.ToString());
            }

            SendHttpCommand(request);
        }

        void HttpAbsoluteZoomPosition(int zoomValue)
        {
            var request = GetPtzCgiRequest("zoom", zoomValue.ToString());
            SendHttpCommand(request);
        }

        void HttpRelativeZoomPosition(int zoomValue)
        {
            var request = GetPtzCgiRequest("rzoom", zoomValue.ToString());
            SendHttpCommand(request);
        }

        void HttpPresetMove(int id)
        {
            var request = GetPtzCgiRequest("gotoserverpresetno", id.ToString());
            SendHttpCommand(request);
        }

        void HttpPresetSet(int id)
        {
            var request = SetPtzconfigCgiRequest("setserverpresetno", id.ToString());
            SendHttpCommand(request);
        }

        void HttpPattern(int id)
        {
            var request = GetPtzCgiRequest("gotoservercruiseno", id.ToString());
            SendHttpCommand(request);
        }

        void HttpTour(int id)
        {
            var request = GetPtzCgiRequest("gotoserversequenceno", id.ToString());
            SendHttpCommand(request);
        }

        void HttpAutopan(int id)
        {
            var request = GetPtzCgiRequest("gotoserverautopanno", id.ToString());
            SendHttpCommand(request);
        }

        /// <summary>
        /// Sets the focus-move flag after sending, so a stop request follows even if the camera
        /// ignored the move.
        /// </summary>
        void HttpContinuousFocus(int value)
        {
            var request = "";
            if (IsNVIP_2DN5001C_RS)
            {
                request = GetPtzCgiRequestRS_Focus(value);
            }
            else
            {
                request = GetPtzCgiRequest("continuousfocusmove", value.ToString());
            }

            SendHttpCommand(request);
            bFocusMove = true;
        }

        /// <summary>
        /// The flag is cleared before the request is built, so repeated stop calls send at most one
        /// stop per focus move.
        /// </summary>
        void HttpContinuousFocusStop()
        {
            if (bFocusMove)
            {
                bFocusMove = false;
                var request = "";
                if (IsNVIP_2DN5001C_RS)
                {
                    request = GetPtzCgiRequestRS_FocusStop();
                }
                else
                {
                    request = GetPtzCgiRequest("continuousfocusmove", "0");
                }
                SendHttpCommand(request);
            }
        }

        /// <summary>
        /// Always sets autofocus on or off through ptz.cgi. The D5501 family also sends a zoomaf
        /// autofocus request to ptz_3x.cgi, in both the on and off cases. Other models send a
        /// caliaf request to ptz_mot.cgi, but only when autofocus is turned on.
        /// </summary>
        void HttpAutofocus(bool enabled)
        {
            bAutofocus = enabled;
            var request = GetPtzCgiRequest("autofocus", enabled ? "on" : "off");
            SendHttpCommand(request);
            if (Device.Type == DeviceType.D5501 || Device.Type == DeviceType.D5501_V3 ||
                Device.Type == DeviceType.D5501_V4 || Device.Type == DeviceType.D5501_V2)
            {
                request = HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort);
                request = $"{request}{"/cgi-bin/ptz_3x.cgi?"}{"autofocus"}={"zoomaf"}";
                SendHttpCommand(request);
            }
            else if (enabled) 
            {
                request = HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort);
                request = $"{request}{"/cgi-bin/ptz_mot.cgi?"}{"autofocus"}={"caliaf"}";
                SendHttpCommand(request);
            }
        }

        void HttpIrisMove(int value)
        {
            var request = GetPtzCgiRequest("iris", value.ToString());
            SendHttpCommand(request);
        }

        /// <summary>
        /// Calls a stored motor-zoom preset through preset.cgi with function=go. The set variant
        /// below uses function=set with the same number.
        /// </summary>
        void HttpPresetMotorZoom(int id)
        {
            var request = HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort);
            request = $"{request}{"/cgi-bin/preset.cgi?"}{"function=go&num"}={id}";
            SendHttpCommand(request);
        }

        void HttpPresetSetMotorZoom(int id)
        {
            var request = HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort);
            request = $"{request}{"/cgi-bin/preset.cgi?"}{"function=set&num"}={id}";
            SendHttpCommand(request);
        }

        /// <summary>
        /// Assumes autofocus is on after each open, so the first manual focus command sends an
        /// explicit autofocus off.
        /// </summary>
        public override string OpenInit(ICmd cmd)
        {
            bAutofocus = true;
            return base.OpenInit(cmd);
        }

        /// <summary>
        /// True for two device types that use single-code centercontrol.cgi commands instead of the
        /// ptz.cgi speed parameters for zoom and focus.
        /// </summary>
        protected bool IsNVIP_2DN5001C_RS =>
            Device.Type == DeviceType.NVIP_2DN5001C_RS || Device.Type == DeviceType.D5508_RS;

        /// <summary>
        /// All RS zoom and focus requests share this URL with one command code. The helpers below
        /// use 0 to 2 for zoom stop, in and out, and 3 to 5 for focus stop, in and out.
        /// </summary>
        protected string GetPtzCgiRequestRS(int value)
        {
            var camUrl = HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort);
            return $"{camUrl}{"/cgi-bin/centercontrol.cgi?"}{"value"}={value}";
        }
        protected string GetPtzCgiRequestRS_ZoomStop()
        {
            return GetPtzCgiRequestRS(0);
        }

        protected string GetPtzCgiRequestRS_ZoomIn()
        {
            return GetPtzCgiRequestRS(1);
        }

        protected string GetPtzCgiRequestRS_ZoomOut()
        {
            return GetPtzCgiRequestRS(2);
        }

        /// <summary>
        /// Maps any positive value to zoom in, any negative value to zoom out and zero to stop, so
        /// the speed is ignored.
        /// </summary>
        protected string GetPtzCgiRequestRS_Zoom(int value)
        {
            if (value > 0)
            {
                return GetPtzCgiRequestRS_ZoomIn();
            }
            else if (value < 0)
            {
                return GetPtzCgiRequestRS_ZoomOut();
            }

            return GetPtzCgiRequestRS_ZoomStop();
        }

        protected string GetPtzCgiRequestRS_FocusStop()
        {
            return GetPtzCgiRequestRS(3);
        }

        protected string GetPtzCgiRequestRS_FocusIn()
        {
            return GetPtzCgiRequestRS(4);
        }

        protected string GetPtzCgiRequestRS_FocusOut()
        {
            return GetPtzCgiRequestRS(5);
        }

        /// <summary>
        /// Same sign-only mapping as the zoom helper: a positive value means focus in, a negative
        /// value means focus out and zero means stop.
        /// </summary>
        protected string GetPtzCgiRequestRS_Focus(int value)
        {
            if (value > 0)
            {
                return GetPtzCgiRequestRS_FocusIn();
            }
            else if (value < 0)
            {
                return GetPtzCgiRequestRS_FocusOut();
            }

            return GetPtzCgiRequestRS_FocusStop();
        }

        /// <summary>
        /// The getter always reports the device's speaker capability, so a value stored through the
        /// setter is not what callers read.
        /// </summary>
        [XmlIgnore]
        public override bool IsAudioOut
        {
            get => Device.IsCameraCanSpeak;
            protected set => base.IsAudioOut = value;
        }

        /// <summary>
        /// Closes the talk-back connection once more than two seconds have passed since the last
        /// audio frame. Talk-back therefore reconnects after each pause. Exceptions are swallowed
        /// so that base.OnEverySecond still runs.
        /// </summary>
        protected override void OnEverySecond()
        {
            try
            {
                if (DateTime.Now.Ticks - Device.LastBackAudioStamp.Ticks >
                    TimeSpan.FromSeconds(2).Ticks)
                {
                    if (Device.TcpClientBackAudio != null && Device.TcpClientBackAudio.Connected)
                    {
                        DisconnectBackAudio();
                    }
                }
            }
            catch
            {
            }
            base.OnEverySecond();
        }

        /// <summary>
        /// Opens the TCP connection on the first sample, or after the previous one closed, and
        /// writes the HTTP header once per new stream. Samples are encoded as mu-law or A-law to
        /// match the audio frame type the camera reports. An unknown type writes a console message
        /// and drops the sample but still returns true. Any exception returns false. The connection
        /// lives on the device, so all cameras of one device share it.
        /// </summary>
        public bool PlayAudioSampleOnCamera(short[] data)
        {
            try
            {
                if (!Device.IsCameraCanSpeak)
                {
                    return false;
                }
                if (Device.TcpClientBackAudio == null || !Device.TcpClientBackAudio.Connected)
                {
                    // connect to camera tcp 7878
                    Device.TcpClientBackAudio = new TcpClient();
                    Device.TcpClientBackAudio.Connect(Device.Address.GetIP(), 7878);

                    Device.StreamBackAudio = Device.TcpClientBackAudio.GetStream();
                    Init2WayAudio(Device.StreamBackAudio);
                }
                // Gets the stream again from the existing client and resends the header when the
                // stored stream is missing or can no longer be written to.
                if(Device.StreamBackAudio == null || !Device.StreamBackAudio.CanWrite)
                {
                    Device.StreamBackAudio = Device.TcpClientBackAudio.GetStream();
                    Init2WayAudio(Device.StreamBackAudio);
                }

                if (!Device.IsConnected)
                {
                    return false;
                }

                switch (CameraStats?.AudioInfo?.FrameType)
                {
                    case FrameType.AudioFrame_Raw_PCMU_8000_Mono:
                        SendAudioFrame(Device.StreamBackAudio, MuLawEncoder.MuLawEncode(data));
                        break;
                    case FrameType.AudioFrame_Raw_8000_Mono:
                        SendAudioFrame(Device.StreamBackAudio, ALawEncoder.ALawEncode(data));
                        break;
                    default:
                        Console.WriteLine("Unsupported codec");
                        break;
                }
                return true;
            }
            catch 
            {
            }
            return false;
        }

        /// <summary>
        /// Writes a POST header with a large Content-Length, so each later frame is sent as part of
        /// one long request body. No response is read.
        /// </summary>
        bool Init2WayAudio(Stream CamHandle)
        {
            try
            {
                var audio = "POST /cgi-bin/audio/transmit.cgi HTTP/1.1\r\nUser-Agent: Audio client\r\nContent-Length: 9999360\r\nContent-Type: audio/basic\r\n\r\n";
                var enc = new ASCIIEncoding();
                CamHandle.Write(enc.GetBytes(audio), 0, enc.GetBytes(audio).Length);
                return true;
            }
            catch
            {
                return false;
            }
        }

        byte[] GetBytes(string bitString)
        {
            bitString = bitString.Replace(" ", "");
            var byteArray = Enumerable.Range(0, bitString.Length / 8)
                .Select(pos => Convert.ToByte(bitString.Substring(pos * 8, 8), 2))
                .ToArray();

            var reversed = new List<byte>();
            for(var i = byteArray.Length-1; i >= 0; i--)
            {
                reversed.Add(byteArray[i]);
            }
            return reversed.ToArray();
        }

        /// <summary>
        /// The timestamp is updated before the write, so the idle check counts from the last
        /// attempt even when the write throws.
        /// </summary>
        bool SendAudioFrame(Stream CamHandle, byte[] Data)
        {
            try
            {
                Device.LastBackAudioStamp = DateTime.Now;
                CamHandle.Write(Data, 0, Data.Length);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a block of 512 zero bytes before closing the client and stream, then clears both
        /// on the device so the next sample reconnects. Returns false when the camera cannot speak
        /// or when closing throws.
        /// </summary>
        public bool DisconnectBackAudio()
        {
            try
            {
                if (!Device.IsCameraCanSpeak)
                {
                    return false;
                }
                if(Device.TcpClientBackAudio != null || Device.StreamBackAudio != null)
                {
                    // Close the stream.
                    var bytes = new byte[512];
                    Device.StreamBackAudio.Write(bytes, 0, bytes.Length);
                    Device.TcpClientBackAudio.Close();
                    Device.StreamBackAudio.Close();
                    Device.StreamBackAudio.Dispose();
                    Device.TcpClientBackAudio = null;
                    Device.StreamBackAudio = null;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        protected override bool IsOnvifBackAudio => false;

        /// <summary>
        /// The setter ignores its value, so this always reports the device's speaker capability.
        /// </summary>
        public bool CanSpeak { get => Device.IsCameraCanSpeak; set { } }

        /// <summary>
        /// Creates the configurator if needed and tries to connect it on every access until it has
        /// a stream, so each caller gets one that has at least tried to connect.
        /// </summary>
        public SolmelioStreamConfigurator Configurator
        {
            get
            {
                if (configurator == null)
                {
                    configurator = new SolmelioStreamConfigurator();
                }
                if (configurator != null && configurator.Stream == null)
                {
                    configurator.Connect(this);
                }
                return configurator;
            }
        }

        /// <summary>
        /// Both calls always run because their results are stored before being combined. The
        /// compression type is applied even when the base settings fail, and the result is true
        /// only if both succeed.
        /// </summary>
        public override bool SetCamera(string resolution, string fps, string compressionType, string compressionValue, string bitrate, string quality)
        {
            var b1 = base.SetCamera(resolution, fps, compressionType, compressionValue, bitrate, quality);
            var b2 = SetCompressionType(compressionType);
            return b1 && b2;
        }

        public StreamConfiguration GetStreamConfiguration()
        {
            return Configurator.GetStreamConfiguration();
        }

        public override string GetCurrentCompressionType => Configurator.GetCurrentCompressionType;

        public bool SetCompressionType(string CType)
        {
            return Configurator.SetCompressionType(CType);
        }
    }
}
