/*
 * Holds the runtime and saved state of one video window: its layout rectangle, border, text
 * overlay, bound camera and a DecoderBuffer that is built on first use. Fields marked
 * NonSerialized and properties marked XmlIgnore exist only at runtime, while the window rectangle
 * is saved through four float properties. Assigning Icamera stops the fisheye joystick worker,
 * releases a replaced virtual camera and records the new device and camera ids. Fisheye navigation
 * keeps a FisheyePosition whose limits are refreshed from the camera mount before each move.
 * FisheyeMoveJoy feeds joystick axes to a background thread that turns them into relative moves
 * about every 10 ms.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;

namespace Quasaren.Video
{
    [Serializable]
    public class CamParams : IVideoParams, IConfigurationSave
    {
        /// <summary>
        /// Last settings timestamp seen by IsCameraSettingsChanged. It starts at MinValue, so the
        /// first check against a camera with any other timestamp reports a change.
        /// </summary>
        [NonSerialized]
        private DateTime lastTimestampsettingsChanged = DateTime.MinValue;
        private bool isFocused = false;
        private bool isActive = false;
        [NonSerialized]
        private DecoderBuffer buffer = null;

        private PlayBack playBackControl = new PlayBack();
        private int deviceId = -1;
        private int cameraId = -1;
        private int index = -1;
        private float borderSize;
        private Color borderFirstColor = Color.Green;
        private Color borderSecondColor = Color.Gray;

        [NonSerialized]
        private ICamera icamera = null;
        [NonSerialized]
        private OsdTextList osdText;

        private RectangleF windowF = new RectangleF();
        private VideoText textVideo = new VideoText();

        private FisheyePosition fisheyePosition;

        /// <summary>
        /// Loop flag for FishWorker. StopFishPtz clears it, and the worker checks it once per tick.
        /// </summary>
        [NonSerialized]
        private bool runPtz = false;
        /// <summary>
        /// Non-null while a worker runs. FishWorker sets it to null on exit so that StartFishPtz
        /// can launch another.
        /// </summary>
        [NonSerialized]
        private Thread thrFishPtz;
        /// <summary>
        /// Time of the latest FisheyeMoveJoy call; FishWorker quits once 10 s pass without a new
        /// one.
        /// </summary>
        [NonSerialized]
        private DateTime lastPtzCommand;
        /// <summary>
        /// Number of seconds that IgnoreVideoBuffering stays true after PTZ activity is stamped.
        /// </summary>
        public const double PTZ_CONTROLLED_BY_USER_TIMEOUT_SECS = 3;
        
        [XmlIgnore]
        public DecoderBuffer Buffer
        {
            // The buffer is created on first read, so it is rebuilt when the field was skipped
            // during serialization. It starts with overload flushing off and audio timed against
            // Delay.
            get
            {
                if (buffer == null)
                    buffer = new DecoderBuffer() { FlushOverloadingOn = false, UseAudioDelay = true};
                return buffer;
            }
        }

        [XmlIgnore]
        public bool IgnoreVideoBuffering
        {
            // Stays true until Time.IsTimeout reports 3 s elapsed since
            // textVideo.timeLastPtzSpeed. Setting true stamps the current time; setting false
            // stores MinValue, which puts the window long in the past.
            get { return !Time.IsTimeout(PTZ_CONTROLLED_BY_USER_TIMEOUT_SECS, textVideo.timeLastPtzSpeed); }
            set { if (value) textVideo.timeLastPtzSpeed = DateTime.Now; else textVideo.timeLastPtzSpeed = DateTime.MinValue; ; }
        }

        [XmlIgnore]
        public bool IsFocused
        {
            get { return isFocused; }
            set { isFocused = value; }
        }

        [XmlIgnore]
        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        [XmlIgnore]
        public PlayBack PlayBackControl
        {
            get
            {
                // A null field, whether set through the setter or left by deserialization, is
                // replaced by a fresh PlayBack on the next read.
                if (playBackControl == null)
                    playBackControl = new PlayBack();
                return playBackControl;
            }
            set
            {
                playBackControl = value;
            }
        }

        public CamParams()
        {

        }

        public int DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        public int CameraId
        {
            get { return cameraId; }
            set { cameraId = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        [XmlIgnore]
        public VideoText TextVideo
        {
            get { return textVideo; }
            set { textVideo = value; }
        }

        [XmlIgnore]
        public OsdTextList OsdText
        {
            get { return osdText; }
            set { osdText = value; }
        }

        public float BorderSize
        {
            get { return borderSize; }
            set { borderSize = value; }
        }

        [XmlIgnore]
        public Colour BorderFirstColor
        {
            get { return borderFirstColor; }
            set { borderFirstColor = value; }
        }

        [XmlIgnore]
        public Colour BorderSecondColor
        {
            get { return borderSecondColor; }
            set { borderSecondColor = value; }
        }

        [XmlIgnore]
        public ICamera Icamera
        {
            get
            {
                // A camera that is a disposed QuasarenObject is dropped here, so callers get null
                // instead of a dead object, and later reads also return null.
                if (icamera is QuasarenObject obj)
                    if (obj.IsDisposed)
                        icamera = null;
                return icamera;
            }
            set
            {
                // Work happens only on a real change; assigning the same camera again leaves the
                // worker and the buffer untouched.
                if (icamera != value)
                {
                    // The joystick worker is told to stop before the camera changes under it.
                    StopFishPtz();
                    // The flush mode follows the camera being replaced. Releasing a virtual camera
                    // turns overload flushing off; any other previous camera, including none,
                    // turns it on.
                    if (icamera is IVirtualCamera)
                    {
                        PlaybackContainer.ReleaseVirtualCamera((IVirtualCamera)icamera);
                        Buffer.FlushOverloadingOn = false;
                    }
                    else
                        Buffer.FlushOverloadingOn = true;

                    icamera = value;
                    // Ids are copied only for a non-null camera; assigning null keeps the previous
                    // ids.
                    if (value != null)
                    {
                        deviceId = (icamera.Device as IDevice).QuasarenId;
                        cameraId = icamera.QuasarenId;
                    }
                }
            }
        }

        [XmlIgnore]
        public IVirtualCamera VirtualCamera
        {
            get { return icamera as IVirtualCamera; }
        }

        [XmlIgnore]
        public RectangleF WindowF
        {
            get { return windowF; }
            set { windowF = value; }
        }

        // For XML serialization
        public float WindowX
        {
            // Writes go straight to the windowF field because RectangleF is a struct; writing
            // through WindowF would change only a copy.
            get { return windowF.X; }
            set { windowF.X = value; }
        }

        public float WindowY
        {
            get { return windowF.Y; }
            set { windowF.Y = value; }
        }

        public float WindowWidth
        {
            get { return windowF.Width; }
            set { windowF.Width = value; }
        }

        public float WindowHeight
        {
            get { return windowF.Height; }
            set { windowF.Height = value; }
        }

        public void SetCamParams(float x, float y, float width, float height, float borderWidth, Color firstColor, Color secondColor, int index)
        {
            WindowF = new RectangleF(x, y, width, height);
            BorderSize = borderWidth;
            BorderFirstColor = firstColor;
            BorderSecondColor = secondColor;
            Index = index;
        }

        public bool IsCameraSettingsChanged()
        {
            // Returns true once per change. The camera's TimeStampSettingsChanged is compared with
            // the last value seen and then stored, so a repeat call with no new change returns
            // false. A missing or disposed camera gives false.
            if (this.Icamera == null)
                return false;
            if (icamera.CameraStats.TimeStampSettingsChanged != lastTimestampsettingsChanged)
            {
                lastTimestampsettingsChanged = icamera.CameraStats.TimeStampSettingsChanged;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// DSFilter - camera captured from directshow
        /// </summary>
        public bool IsDsCaptureFilter
        {
            get
            {
                return Icamera is IVideoCaptureDSFilter;
            }
        }

        public bool IsFileReader
        {
            get
            {
                return Icamera is IFilePlayerChannel;
            }
        }

        public override string ToString()
        {
            return $"{Index}: {Icamera}";
        }

        public void SetPosition(CamParams tmp)
        {
            // Copies only the window rectangle; the border, index, camera and overlay stay as they
            // are.
            windowF = tmp.windowF;
        }

        public FisheyePosition FisheyePosition
        {
            get
            {
                if (fisheyePosition == null)
                    fisheyePosition = new FisheyePosition();
                return fisheyePosition;
            }
            set
            {
                fisheyePosition = value;
            }
        }

        public FisheyeParameters FisheyeParams
        {
            get
            {
                // Only cameras implementing IFisheye supply parameters. Others give null, which
                // the mount-dependent code treats as having no mount.
                if (icamera is IFisheye fish)
                    return fish.FisheyeParams;
                return null;
            }
        }

        public void FisheyeMoveRelative(double rotationAngle, double tiltAngle, double zoom)
        {
            // Zoom is applied first, and the rotation and tilt deltas are then scaled by the new
            // zoom; rotation is mirrored on ceiling mounts. Example: zoom 2 plus 0.5 becomes 2.5,
            // and a rotation delta of 0.1 on a ceiling mount adds -0.25 rad.
            UpdateMountParameters();
            FisheyePosition.Zoom += zoom;
            FisheyePosition.RotationAngle += rotationAngle * FisheyePosition.Zoom * RotateDirection;
            FisheyePosition.TiltAngle += tiltAngle * FisheyePosition.Zoom;
        }

        public void FisheyeMoveAbsolute(double rotationAngle, double tiltAngle, double zoom)
        {
            // Absolute values replace the current ones; only rotation is mirrored by
            // RotateDirection.
            UpdateMountParameters();
            FisheyePosition.RotationAngle = rotationAngle * RotateDirection;
            FisheyePosition.TiltAngle = tiltAngle;
            FisheyePosition.Zoom = zoom;
        }

        private int RotateDirection
        {
            // Gives -1 on ceiling mounts so that rotation runs the other way, and 1 for every
            // other mount or when there are no fisheye parameters.
            get { return FisheyeParams?.Mount == FisheyeMount.Ceiling ? -1 : 1; }
        }

        public bool IsFisheye
        {
            get
            {
                // Reads the flag from ICameraPTZ, which is a separate check from the IFisheye cast
                // used by FisheyeParams.
                if (icamera is ICameraPTZ ptz)
                    return ptz.IsFisheye;
                return false;
            }
        }

        public void FisheyeSetDefaultLocation()
        {
            UpdateMountParameters();

            // A new FisheyePosition replaces the old one. Tilt 0 and zoom 2 are set explicitly,
            // and everything else keeps the type's defaults.
            FisheyePosition = new FisheyePosition();
            FisheyePosition.TiltAngle = 0;
            FisheyePosition.Zoom = 2;
        }
        /// <summary>
        /// Sets angle limits in radians from the mount. Table: tilt 0 to π/2, rotation 0 to 2π.
        /// Anti-ceiling: tilt ±π/2, rotation -π/2 to π/2. Ceiling: tilt -π/2 to 0, full rotation.
        /// With no parameters or another mount, the limits stay unchanged.
        /// </summary>
        private void UpdateMountParameters()
        {
            var port = FisheyeParams;
            if (port != null)
            {
                switch (port.Mount)
                {
                    case FisheyeMount.Table:
                        FisheyePosition.TiltAngleMax = Math.PI * 0.5;
                        FisheyePosition.TiltAngleMin = 0;
                        FisheyePosition.RotationAngleFrom = 0;
                        FisheyePosition.RotationAngleTo = Math.PI * 2;
                        break;

                    case FisheyeMount.AntiCeiling:
                        FisheyePosition.TiltAngleMax = Math.PI * 0.5;
                        FisheyePosition.TiltAngleMin = -Math.PI * 0.5;
                        FisheyePosition.RotationAngleFrom = -Math.PI * 0.5;
                        FisheyePosition.RotationAngleTo = Math.PI * 0.5;
                        break;

                    case FisheyeMount.Ceiling:
                        FisheyePosition.TiltAngleMax = 0;
                        FisheyePosition.TiltAngleMin = -Math.PI * 0.5;
                        FisheyePosition.RotationAngleFrom = 0;
                        FisheyePosition.RotationAngleTo = Math.PI * 2;
                        break;
                }
            }
        }
        /// <summary>
        /// Latest joystick axes, written by FisheyeMoveJoy on the caller's thread and read each
        /// tick by FishWorker.
        /// </summary>
        [NonSerialized]
        double lx, ly, lz;

        public void FisheyeMoveJoy(double x, double y, double z)
        {
            // Only the axes and the command time are stored; the worker does the moving. Calls
            // must keep coming, because the worker quits 10 s after the last one even while an
            // axis is held.
            lastPtzCommand = DateTime.Now;
            
            lx = x;
            ly = y;
            lz = z;

            StartFishPtz();
        }

        private void StartFishPtz()
        {
            // A running worker simply picks up the new axes, so repeated joystick calls never
            // start a second thread. The thread is a background one and does not keep the process
            // alive.
            if (thrFishPtz == null)
            {
                thrFishPtz = new Thread(FishWorker);
                thrFishPtz.IsBackground = true;
                runPtz = true;
                thrFishPtz.Start();
            }
        }

        private void StopFishPtz()
        {
            runPtz = false;
        }

        private void FishWorker()
        {
            // On each tick, every axis either takes the joystick value directly or, when the
            // joystick reads zero, decays its previous speed at rate 8 through CalculateStop, so
            // motion eases out instead of stopping dead. The speeds then become steps scaled by
            // elapsed milliseconds and go to FisheyeMoveRelative.
            double h, v, z;
            h = 0;
            v = 0;
            z = 0;

            DateTime tlast = DateTime.Now;
            DateTime tnow;
            double tx = 0, ty = 0, tz = 0;
            double accel = 8;
            while (runPtz == true)
            {
                try
                {
                    tnow = DateTime.Now;
                    // Time since the last successful tick, truncated to whole milliseconds; tlast
                    // advances only after a move completes.
                    int deltaTimeInMs = (int)(tnow - tlast).TotalMilliseconds;
                    if (lx != 0)
                        tx = lx;
                    else
                        tx = CalculateStop(tx, accel, deltaTimeInMs);
                    if (ly != 0)
                        ty = ly;
                    else
                        ty = CalculateStop(ty, accel, deltaTimeInMs);
                    if (lz != 0)
                        tz = lz;
                    else
                        tz = CalculateStop(tz, accel, deltaTimeInMs);

                    h = CalculateRotateAngle(tx, deltaTimeInMs);
                    v = CalculateTiltAngle(ty, deltaTimeInMs);
                    z = CalculateZoomStep(tz, deltaTimeInMs);

                    // The timeout is checked before moving, so the tick that crosses the 10 s
                    // limit applies no step.
                    if (lastPtzCommand.AddSeconds(10) < DateTime.Now)
                    {
                        StopFishPtz();
                        break;
                    }
                    FisheyeMoveRelative(h, v, z);

                    tlast = tnow;
                }
                catch (Exception)
                {
                }
                // This pause is reached after failing ticks too, because exceptions are swallowed
                // above; the 10 ms sleep sets the tick rate.
                Thread.Sleep(10);
            }
            // Cleared on exit so that the next FisheyeMoveJoy starts a fresh thread.
            thrFishPtz = null;
        }

        private double CalculateRotateAngle(double speed, int timeInMs)
        {
            // Speed 1 turns π rad per second; over 10 ms that is about 0.0314 rad before zoom
            // scaling.
            return CalculateStep(speed, Math.PI, timeInMs);
        }

        private double CalculateTiltAngle(double speed, int timeInMs)
        {
            // Speed 1 tilts π/2 rad per second, doubled to π on ceiling mounts.
            var tiltangle = Math.PI * 0.5;
            var port = FisheyeParams;
            if (port != null)
                if (port.Mount == FisheyeMount.Ceiling)
                    tiltangle = Math.PI;

            return CalculateStep(speed, tiltangle, timeInMs);
        }

        private double CalculateZoomStep(double speed, int timeInMs)
        {
            // Speed 1 changes zoom by 2/3 per second.
            return CalculateStep(speed, 2.0 / 3, timeInMs);
        }

        private double CalculateStep(double speed, double valOnSec, int timeInMs)
        {
            // Step = speed × elapsed ms × per-second rate / 1000. Magnitudes under 0.001 become 0,
            // so a slowly decaying speed stops nudging the view.
            double retval = speed * (timeInMs * valOnSec / 1000);
            if (retval != 0 && Math.Abs(retval) < 0.001)
                retval = 0;
            return retval;
        }

        private double CalculateStop(double speed, double valOnSec, int timeInMs)
        {
            // Shrinks the speed's magnitude by the fraction timeInMs × rate / 1000 of itself and
            // clamps at zero, so the sign never flips. Example: speed 1, 10 ms and rate 8 give
            // 0.92; with rate 8, a gap of 125 ms or more stops it at once.
            if (speed > 0)
            {
                speed -= timeInMs * valOnSec / 1000 * Math.Abs(speed);
                if (speed < 0)
                    speed = 0;
            }
            else if (speed < 0)
            {
                speed += timeInMs * valOnSec / 1000 * Math.Abs(speed);
                if (speed > 0)
                    speed = 0;
            }
            return speed;
        }

        public void CopyDataFrom(CamParams cam)
        {
            // References are assigned, so both CamParams share the same FisheyePosition and
            // VideoText objects afterwards.
            FisheyePosition = cam.FisheyePosition;
            textVideo = cam.textVideo;
        }

        [Serializable]
        public class VideoText : IConfigurationSave
        {
            float x;
            float y;
            Color color = System.Drawing.Color.White;
            string text;


            public float X
            {
                get { return x; }
                set { x = value; }
            }

            public float Y
            {
                get { return y; }
                set { y = value; }
            }

            public Colour Color
            {
                get { return color; }
                set { color = value; }
            }

            public string Text
            {
                get { return text; }
                set { text = value; }
            }

            /// <summary>
            /// Stamped by the IgnoreVideoBuffering setter and excluded from binary serialization.
            /// </summary>
            [NonSerialized]
            internal DateTime timeLastPtzSpeed;
        }
    }
}
