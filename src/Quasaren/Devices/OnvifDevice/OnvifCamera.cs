/*
 * Drives an IP camera through ONVIF web services on top of an RTSP stream, adding encoder
 * settings, PTZ control, talkback and event handling. Settings getters query the device's media
 * service on every read, using the profile matched to Path, and writers apply changes on
 * background tasks. PTZ commands from the base callbacks only set shared request flags and a
 * vector, stamp _lastPtzCommand and wake one background worker, which makes the ONVIF move and
 * stop calls and exits after 60 seconds without commands. Motion and digital-input notifications
 * become data frames, and the motion timestamp they set drives IsMotion. A paired second PTZ
 * camera gets the same zoom and stop commands.
 */
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Net;
using Quasaren.Net;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.Onvif;
using Quasaren.Net.Onvif.imaging;
using Quasaren.Net.Onvif.media;
using Quasaren.Net.Onvif.ptz;
using Quasaren.Net.Onvif.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using StreamType = Quasaren.Net.Onvif.media.StreamType;


namespace Quasaren.Devices.OnvifDevice
{
    using VideoResolution = global::Quasaren.Net.Onvif.media.VideoResolution;
    /// <summary>
    /// Fields marked NonSerialized are runtime state such as caches, the worker thread and the
    /// lock, and are skipped by binary serialization. Properties marked XmlIgnore or JsonIgnore are
    /// left out of XML and JSON output.
    /// </summary>
    [Serializable]
    public class OnvifCamera : RtspCamera, IServerClass, IMotion, ICameraSetup, ICameraSpeaker
    {
        /// <summary>
        /// realtime
        /// </summary>
        [XmlIgnore]
        public DateTime TimeMotionRealTime { get { return _timeMotionRealTime; } set { _timeMotionRealTime = value; } }
        /// <summary>
        /// Caches the first video source reported by the media service. Focus and imaging calls use
        /// its token.
        /// </summary>
        [NonSerialized()]
        private VideoSource _videoSource = null;
        /// <summary>
        /// Loaded lazily. While the device returns null or an empty array the field stays null, so
        /// the next read asks the device again.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public VideoSource VideoSource
        {
            get
            {
                if (_videoSource == null)
                {
                    VideoSource[] videoSources = this.Device.Services.Media.GetVideoSources();
                    if (videoSources != null && videoSources.Length > 0)
                        _videoSource = videoSources[0];
                }
                return _videoSource;
            }
        }

        /// <summary>
        /// Not cached: each read looks Path up in the device's profile dictionary and falls back to
        /// the device's first profile, so a profile reload shows up at once. The result is null
        /// when there is no device or no profile.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public Profile Profile
        {
            get
            {
                // Comparing the nullable result with true sends a null Device to the fallback line
                // instead of throwing.
                if (this.Device?.ProfilesDict.TryGetValue(this.Path, out Profile profile) == true)
                    return profile;
                return this.Device?.Profiles?.FirstOrDefault();
            }
        }

        /// <summary>
        /// PTZ calls go through this profile. When this stream's profile has no PTZ configuration,
        /// the main stream's profile is used. If StreamMain is not an OnvifCamera the result is
        /// null, and every PTZ helper then does nothing.
        /// </summary>
        Profile PtzProfile
        {
            get
            {
                Profile profile = this.Profile;
                if (profile.PTZConfiguration == null)
                    profile = (this.StreamMain as OnvifCamera)?.Profile;
                return profile;
            }
        }

        /// <summary>
        /// Set to the current time by a motion-true notification and reset to MinValue by a
        /// motion-false one.
        /// </summary>
        [NonSerialized()]
        private DateTime _timeMotion = DateTime.MinValue;
        [NonSerialized()]
        private DateTime _timeMotionRealTime = DateTime.MinValue;
        /// <summary>
        /// With an ONVIF metadata stream, motion holds for 10 seconds after the last motion-true
        /// event. For example, an event at 12:00:00 keeps this true until 12:00:10, while a
        /// motion-false event resets the time to MinValue and makes it false at once. Without that
        /// stream the base class decides.
        /// </summary>
        public override bool IsMotion
        {
            get
            {
                if (IsOnvifMetadataStream)
                    return (_timeMotion.AddSeconds(10) > DateTime.Now);

                return base.IsMotion;
            }
        }

        /// <summary>
        /// Hides the base Device with a typed view. It is null when the owner is not an
        /// OnvifDevice.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public new OnvifDevice Device { get { return base.Device as OnvifDevice; } }

        #region PTZ
        /// <summary>
        /// Null means the PTZ configuration options have not been read. StopLive clears it so that
        /// the next InitCamera reads them again, and the move helpers also reload it on demand.
        /// </summary>
        [NonSerialized()]
        private PTZConfigurationOptions _ptzOptions = null;
        private DateTime _ptzLastTimeStamp = DateTime.MinValue;
        private int _ptzLastPriority = 5;
        [NonSerialized()]
        private DateTime _lastPtzCommand = DateTime.MinValue;
        /// <summary>
        /// The single PTZ worker thread. It is null while no worker runs, and the worker sets it
        /// back to null as it exits.
        /// </summary>
        [NonSerialized()]
        private Thread _thrPtz = null;
        private string _statusPTZ = "";
        private int _ptzLastId = 0;


        /// <summary>
        /// Selects which ONVIF move (continuous, relative or absolute) the worker uses for each
        /// move request.
        /// </summary>
        private PtzOnvifMode _ptzMode;
        [XmlIgnore]
        public virtual PtzOnvifMode PtzMode
        {
            get { return _ptzMode; }
            set
            {
                _ptzMode = value;
            }
        }

        /// <summary>
        /// Builds "WIDTHxHEIGHT CODEC" entries from the encoder options of the current profile,
        /// grouped MPEG4, then JPEG, then H264. For example, H264 resolutions [640x480, 1920x1080]
        /// give "640x480 H264" and "1920x1080 H264". The same text is what SetCamera parses and
        /// what GetCurrentResolution returns. The result is null when the device is disconnected or
        /// returns no options.
        /// </summary>
        [XmlIgnore]
        public virtual List<string> GetResolutionAndCodecList
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return null;

                List<string> resAndCodecList = new List<string>();

                VideoEncoderConfigurationOptions options = this.Device.Services.Media.GetVideoEncoderConfigurationOptions(this.Profile.VideoEncoderConfiguration.token, this.Profile.token);
                if (options == null)
                    return null;

                // For the device types listed here, each codec's resolutions are added in reverse
                // of the device's order, so 1920x1080 would come before 640x480 in the example
                // above.
                if (this.Device.Type == Common.Enums.DeviceType.CanonVB150 || this.Device.Type == Common.Enums.DeviceType.CanonVB150WeatherProof4x || this.Device.Type == Common.Enums.DeviceType.CanonVB150MI || this.Device.Type == Common.Enums.DeviceType.CanonVB150Applied || this.Device.Type == Common.Enums.DeviceType.AXIS)
                {
                    if (options.MPEG4 != null)
                    {
                        foreach (VideoResolution res in options.MPEG4.ResolutionsAvailable.AsEnumerable().Reverse())
                            resAndCodecList.Add(res.Width + "x" + res.Height + " MPEG4");
                    }

                    if (options.JPEG != null)
                    {
                        foreach (VideoResolution res in options.JPEG.ResolutionsAvailable.AsEnumerable().Reverse())
                            resAndCodecList.Add(res.Width + "x" + res.Height + " JPEG");
                    }

                    if (options.H264 != null)
                    {
                        foreach (VideoResolution res in options.H264.ResolutionsAvailable.AsEnumerable().Reverse())
                            resAndCodecList.Add(res.Width + "x" + res.Height + " H264");
                    }
                }
                else
                {
                    if (options.MPEG4 != null)
                    {
                        foreach (VideoResolution res in options.MPEG4.ResolutionsAvailable)
                            resAndCodecList.Add(res.Width + "x" + res.Height + " MPEG4");
                    }

                    if (options.JPEG != null)
                    {
                        foreach (VideoResolution res in options.JPEG.ResolutionsAvailable)
                            resAndCodecList.Add(res.Width + "x" + res.Height + " JPEG");
                    }

                    if (options.H264 != null)
                    {
                        foreach (VideoResolution res in options.H264.ResolutionsAvailable)
                            resAndCodecList.Add(res.Width + "x" + res.Height + " H264");
                    }
                }

                return resAndCodecList;
            }
        }
        /// <summary>
        /// Counts down from the maximum to the minimum frame rate of the profile's current
        /// encoding. For example, a range of 1 to 30 gives "30", "29", … "1", which is 30 entries.
        /// Any other encoding gives an empty list.
        /// </summary>
        [XmlIgnore]
        public virtual List<string> GetFPSList
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return null;

                List<string> FPSList = new List<string>();

                VideoEncoderConfigurationOptions options = this.Device.Services.Media.GetVideoEncoderConfigurationOptions(this.Profile.VideoEncoderConfiguration.token, this.Profile.token);
                if (options == null)
                    return null;

                if (this.Profile.VideoEncoderConfiguration.Encoding == VideoEncoding.H264)
                {
                    for (int i = options.H264.FrameRateRange.Max; i >= options.H264.FrameRateRange.Min; i--)
                        FPSList.Add(i.ToString());
                }

                if (this.Profile.VideoEncoderConfiguration.Encoding == VideoEncoding.MPEG4)
                {
                    for (int i = options.MPEG4.FrameRateRange.Max; i >= options.MPEG4.FrameRateRange.Min; i--)
                        FPSList.Add(i.ToString());
                }

                if (this.Profile.VideoEncoderConfiguration.Encoding == VideoEncoding.JPEG)
                {
                    for (int i = options.JPEG.FrameRateRange.Max; i >= options.JPEG.FrameRateRange.Min; i--)
                        FPSList.Add(i.ToString());
                }

                return FPSList;
            }
        }

        /// <summary>
        /// Only the connection is checked. The list always holds the single entry "CBR", which
        /// matches GetCurrentCompressionType.
        /// </summary>
        [XmlIgnore]
        public virtual List<string> GetCompressionTypeList
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return null;

                List<string> ctList = new List<string>();
                ctList.Add("CBR");

                return ctList;
            }
        }
        /// <summary>
        /// The options are fetched only to confirm the device answers. The pair is fixed: "0" and
        /// "600000" for H264, and "0" and "800000" for every other encoding.
        /// </summary>
        [XmlIgnore]
        public virtual List<string> GetCompressionValueList
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return null;


                List<string> cvList = new List<string>();

                VideoEncoderConfigurationOptions options = this.Device.Services.Media.GetVideoEncoderConfigurationOptions(this.Profile.VideoEncoderConfiguration.token, this.Profile.token);
                if (options == null)
                    return null;

                if (this.Profile.VideoEncoderConfiguration.Encoding == VideoEncoding.H264)
                {
                    cvList.Add("0");
                    cvList.Add("600000");
                }
                else
                {
                    cvList.Add("0");
                    cvList.Add("800000");
                }

                return cvList;
            }
        }
        /// <summary>
        /// Returns the minimum and maximum bitrate from the options extension for JPEG or H264. For
        /// MPEG4 the list is empty.
        /// </summary>
        [XmlIgnore]
        public virtual List<string> GetBitrateValueList
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return null;

                List<string> bitVallList = new List<string>() { };
                VideoEncoderConfigurationOptions options = this.Device.Services.Media.GetVideoEncoderConfigurationOptions(this.Profile.VideoEncoderConfiguration.token, this.Profile.token);
                if (options == null)
                    return null;

                if (this.Profile.VideoEncoderConfiguration.Encoding == VideoEncoding.JPEG)
                {
                    bitVallList.Add(options.Extension.JPEG.BitrateRange.Min.ToString());
                    bitVallList.Add(options.Extension.JPEG.BitrateRange.Max.ToString());
                }
                if (this.Profile.VideoEncoderConfiguration.Encoding == VideoEncoding.H264)
                {
                    bitVallList.Add(options.Extension.H264.BitrateRange.Min.ToString());
                    bitVallList.Add(options.Extension.H264.BitrateRange.Max.ToString());
                }

                return bitVallList;
            }
        }
        /// <summary>
        /// Returns the encoder's quality range as [min, max], whatever the current encoding is.
        /// </summary>
        [XmlIgnore]
        public virtual List<string> GetJPEGQualityValueList
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return null;

                List<string> JPEGQualityValueList = new List<string>();
                VideoEncoderConfigurationOptions options = this.Device.Services.Media.GetVideoEncoderConfigurationOptions(this.Profile.VideoEncoderConfiguration.token, this.Profile.token);
                if (options == null)
                    return null;

                JPEGQualityValueList.Add(options.QualityRange.Min.ToString());
                JPEGQualityValueList.Add(options.QualityRange.Max.ToString());

                return JPEGQualityValueList;
            }
        }
        /// <summary>
        /// Every GetCurrent* property reloads the profile for Path from the device before reading,
        /// so each read makes a network call and returns the device's live value. The text has the
        /// same form as the list entries, for example "1920x1080 H264".
        /// </summary>
        [XmlIgnore]
        public virtual string GetCurrentResolution
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return null;
                else
                {
                    Device.ReloadProfile(Path);
                    return Profile.VideoEncoderConfiguration.Resolution.Width + "x" + Profile.VideoEncoderConfiguration.Resolution.Height + " " + Profile.VideoEncoderConfiguration.Encoding.ToString();
                }
            }
        }
        /// <summary>
        /// Reports the frame-rate limit of the reloaded profile's encoder configuration.
        /// </summary>
        [XmlIgnore]
        public virtual string GetCurrentFPS
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return null;
                else
                {
                    Device.ReloadProfile(Path);
                    return Profile.VideoEncoderConfiguration.RateControl.FrameRateLimit.ToString();
                }
            }
        }
        /// <summary>
        /// Reloads the profile but always reports "CBR".
        /// </summary>
        [XmlIgnore]
        public virtual string GetCurrentCompressionType
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return null;
                else
                {
                    Device.ReloadProfile(Path);
                    return "CBR";
                }
            }
        }
        /// <summary>
        /// Reports the encoder Quality value, the same number GetCurrentJPEGQualityValue returns.
        /// </summary>
        [XmlIgnore]
        public virtual string GetCurrentCompressionValue
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return null;
                else
                {
                    Device.ReloadProfile(Path);
                    return Profile.VideoEncoderConfiguration.Quality.ToString();
                }
            }
        }
        /// <summary>
        /// Reports the bitrate limit of the reloaded profile's rate control.
        /// </summary>
        [XmlIgnore]
        public virtual string GetCurrentBitrateValue
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return null;
                else
                {
                    Device.ReloadProfile(Path);
                    return Profile.VideoEncoderConfiguration.RateControl.BitrateLimit.ToString();
                }
            }
        }
        [XmlIgnore]
        public virtual string GetCurrentJPEGQualityValue
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return null;
                else
                {
                    Device.ReloadProfile(Path);
                    return Profile.VideoEncoderConfiguration.Quality.ToString();
                }
            }
        }



        /// <summary>
        /// Set true by GetCurrentProfile when a profile's stream URI matches this camera. SetCamera
        /// does nothing unless it is true, clears it while applying and sets it true again
        /// afterwards, so a second apply that starts meanwhile is skipped.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsLoadedSettings { get; set; }

        /// <summary>
        /// All the Show*Field flags are true here. Subclasses can override them one by one to hide
        /// a field.
        /// </summary>
        [XmlIgnore]
        public virtual bool ShowResolutionField { get { return true; } }
        [XmlIgnore]
        public virtual bool ShowFpsField { get { return true; } }
        [XmlIgnore]
        public virtual bool ShowCompressionTypeField { get { return true; } }
        [XmlIgnore]
        public virtual bool ShowCompressionValueField { get { return true; } }
        [XmlIgnore]
        public virtual bool ShowBitrateField { get { return true; } }
        [XmlIgnore]
        public virtual bool ShowJPEGQualityValueField { get { return true; } }

        /// <summary>
        /// Reports false while disconnected, otherwise CanSpeak. The setter passes through to the
        /// base class.
        /// </summary>
        [XmlIgnore]
        public override bool IsAudioOut
        {
            get
            {
                if (Device == null || !Device.IsConnected)
                    return false;
                return CanSpeak;
            }
            protected set { base.IsAudioOut = value; }
        }

        /// <summary>
        /// Path takes entry 0 for the main stream and entry 1 for a division stream, but only when
        /// the list holds more than one entry.
        /// </summary>
        private List<string> _availablePaths = new List<string>();

        public override List<string> AvailablePaths { get => _availablePaths; }

        /// <summary>
        /// Requires both the device-level speaking flag and talkback support.
        /// </summary>
        public override bool CanSpeak
        {
            get { return this.Device.IsCameraCanSpeak && IsTalkbackSupported(); }
        }

        /// <summary>
        /// The camera that receives this camera's zoom and stop commands. Only the main stream
        /// keeps it, because division streams read the main stream's value.
        /// </summary>
        private ICamera _secondPtzCam;
        /// <summary>
        /// The setter stores the reference and also records its QuasarenId, so the pairing can be
        /// rebuilt by id. It records 0 when the value is null or is this camera's own main stream.
        /// </summary>
        [XmlIgnore]
        public ICamera SecondPtzCam
        {
            get
            {
                if (this.IsDivisionStream)
                    return (this.StreamMain as OnvifCamera)?.SecondPtzCam;
                return _secondPtzCam;
            }
            set
            {
                _secondPtzCam = value;
                if (value != null && value != this.StreamMain)
                    SecondPtzCamId = value.QuasarenId;
                else
                    SecondPtzCamId = 0;
            }
        }

        /// <summary>
        /// Because this id is not excluded from XML, it survives saving. When it is above 0,
        /// AssignSecondPtzCamera turns it back into a camera reference when live play starts.
        /// </summary>
        public int SecondPtzCamId { get; set; }

        protected override bool AllowMetadata { get { return false; } }

        /// <summary>
        /// Audio backchannel use follows the device setting.
        /// </summary>
        protected override bool IsOnvifBackAudio { get { return this.Device.EnableAudioBackchannel; } }
        #endregion
        /// <summary>
        /// The parameterless form passes a null owner and id 0.
        /// </summary>
        public OnvifCamera() : this(null, 0)
        {
        }
        public OnvifCamera(Quasaren.Common.Interfaces.Devices.IP.IDeviceIP owner, int id) : base(owner, id)
        {
        }
        /// <summary>
        /// Resets the event counter. If PTZ is enabled and its options are not cached, reads them
        /// before the base initialisation.
        /// </summary>
        public override ReturnCode InitCamera()
        {
            _eventId = 0;
            if (_ptzOptions == null && this.EnabledPtz)
                ConfigurePtz();

            return base.InitCamera();
        }

        /// <summary>
        /// Drops the cached PTZ options and asks the worker to stop. The worker only sees the
        /// cleared flag at its next loop check, so it can run briefly after this returns.
        /// </summary>
        public override ReturnCode StopLive()
        {
            _ptzOptions = null;
            StopPtzThread();
            return base.StopLive();
        }

        #region PTZ events methods
        /// <summary>
        /// Only queues the move: the vector is stored, the move request is set, any pending stop is
        /// cancelled and the worker is woken. The ONVIF call happens later on the worker thread, so
        /// true here does not mean the camera moved.
        /// </summary>
        protected override bool OnPtzMove(int x, int y, int z)
        {
            _fVector = VectorXYZ.CreateVectorXYZ_WithIntegerDivision(x, y, z);
            _ptzMoveReq = true;
            _ptzStopReq = false;
            OnPtzCommandArrive();

            // When zooming, we need to send a broadcast of the movement to paired
            // PTZ cameras in the device if any.
            if (z != 0 && this.SecondPtzCam is OnvifCamera secondCamera)
                secondCamera.PairedCameraZoomPTZ(z);

            return true;
        }
        /// <summary>
        /// Queues a zoom-only move, with pan and tilt at zero. It does not forward the command
        /// again, so two paired cameras do not bounce commands between them.
        /// </summary>
        internal void PairedCameraZoomPTZ(int z)
        {
            _fVector = VectorXYZ.CreateVectorXYZ_WithIntegerDivision(0, 0, z);
            _ptzMoveReq = true;
            _ptzStopReq = false;
            OnPtzCommandArrive();
        }
        /// <summary>
        /// Queues a stop on the paired camera without forwarding it further.
        /// </summary>
        internal void PairedCameraStopPTZ()
        {
            _ptzStopReq = true;
            OnPtzCommandArrive();
        }
        /// <summary>
        /// The id is looked up again only when no camera is held or the held camera's id differs.
        /// If the device finds no OnvifCamera under that id, the setter receives null and resets
        /// SecondPtzCamId to 0, which drops the pairing.
        /// </summary>
        private void AssignSecondPtzCamera()
        {
            // Init a reference to the second camera if id is provided
            if (this.SecondPtzCamId > 0)
            {
                if (this.SecondPtzCam == null || this.SecondPtzCam.QuasarenId != this.SecondPtzCamId)
                    this.SecondPtzCam = this.Device.GetCameraById(this.SecondPtzCamId) as OnvifCamera;
            }
            else
                this.SecondPtzCam = null;
        }
        /// <summary>
        /// Queues a stop for the worker and sends the same stop to the paired camera.
        /// </summary>
        protected override bool OnPtzStop()
        {
            _ptzStopReq = true;
            OnPtzCommandArrive();

            // Stop in paired PTZ Camera
            if (this.SecondPtzCam is OnvifCamera secondCamera)
                secondCamera.PairedCameraStopPTZ();

            return true;
        }
        /// <summary>
        /// Cancels any pending stop and stamps a command, which also starts the worker. The
        /// function itself then runs on the caller's thread, and its result is returned.
        /// </summary>
        protected override bool OnRunPtzFunction(Quasaren.Common.Enums.PTZ.PTZcameraFunction function, int num)
        {
            _ptzStopReq = false;
            OnPtzCommandArrive();

            return OnPtzFunction(function, num);
        }
        #endregion

        #region Video Encoder
        /// <summary>
        /// Chosen lazily and written back, so the choice sticks. With paths ["main", "sub"], a
        /// division stream gets "sub" and the main stream gets "main". With one or no paths, an
        /// empty path stays empty.
        /// </summary>
        public override string Path
        {
            get
            {
                if (string.IsNullOrEmpty(base.Path))
                {
                    if (this.Device != null)
                    {
                        if (this.AvailablePaths.Count > 1)
                        {
                            if (this.IsDivisionStream)
                                base.Path = this.AvailablePaths[1];
                            else
                                base.Path = this.AvailablePaths[0];
                        }
                    }
                }
                return base.Path;
            }
            set { base.Path = value; }
        }

        //Установка текущего профиля для камеры
        public void GetCurrentProfile()
        {
            // Matches this camera to a device profile. It loads the profiles, asks for each
            // profile's unicast RTSP stream URI and compares it with URLs built from the address
            // and Path. The first match sets IsLoadedSettings and _currentProfile. With no match
            // IsLoadedSettings stays false, and SetCamera then does nothing.
            IsLoadedSettings = false;
            if (this.Device.LoadProfiles())
            {
                foreach (Profile profile in this.Device.Profiles)
                {
                    StreamSetup setup = new StreamSetup();
                    setup.Stream = StreamType.RTPUnicast;
                    setup.Transport = new Transport();
                    setup.Transport.Protocol = TransportProtocol.RTSP;

                    Profile prof = this.Device.Services.Media.GetProfile(profile.token);
                    MediaUri uri = this.Device.Services.Media.GetStreamUri(setup, profile.token);
                    string urlForCompare = "rtsp://" + Device.Address.GetAddress() + "/" + this.Path;
                    string urlForCompare2 = "rtsp://" + Device.Address.GetAddress() + ":" + this.Device.RtspPort.ToString() + "/" + this.Path;
                    if (this.Device.Type == Common.Enums.DeviceType.CanonVB150 || this.Device.Type == Common.Enums.DeviceType.CanonVB150WeatherProof4x || this.Device.Type == Common.Enums.DeviceType.CanonVB150MI || this.Device.Type == Common.Enums.DeviceType.CanonVB150Applied)
                    {
                        try
                        {
                            int i = urlForCompare.IndexOf("video");
                            urlForCompare = urlForCompare.Remove(i + 7);
                            i = urlForCompare2.IndexOf("video");
                            urlForCompare2 = urlForCompare2.Remove(i + 7);

                            urlForCompare = urlForCompare.Replace("+", "");
                            urlForCompare2 = urlForCompare2.Replace("+", "");


                        }
                        catch { }


                    }
                    // The comparison is exact and case-sensitive, and the first matching profile
                    // ends the loop.
                    if (urlForCompare == uri.Uri || urlForCompare2 == uri.Uri)
                    {
                        this.IsLoadedSettings = true;
                        this._currentProfile = profile;
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Holds the profile whose stream URI matched this camera. The Profile property resolves
        /// through Path, not through this field.
        /// </summary>
        [NonSerialized()]
        Profile _currentProfile = null;

        /// <summary>
        /// Filled once by GetAvailablePresets. Nothing in this class clears it, so it keeps the
        /// first successful result.
        /// </summary>
        private PTZPreset[] _ptzPresets;

        /// <summary>
        /// Returns preset names, or null when presets were never fetched: PTZ is disabled, the
        /// device is disconnected or the call threw.
        /// </summary>
        public override List<string> GetAvailablePresets()
        {
            try
            {
                if (_ptzPresets == null && EnabledPtz && Device.IsConnected)
                    _ptzPresets = Device.Services.Ptz.GetPresets(PtzProfile.token);
            }
            catch (Exception) {; }

            return _ptzPresets?.Select(p => p.Name).ToList();
        }

        /// <summary>
        /// Stores the target FPS and starts a long-running task. While the camera is Live, the task
        /// polls every 100 ms and writes the encoder's frame-rate limit whenever the target differs
        /// from the value it last applied. Each call starts a further task, and all of them read
        /// the same _updateFps.
        /// </summary>
        public override void SetFps(int value)
        {
            Console.WriteLine("FPS=" + value.ToString() + " " + DateTime.Now.ToString());
            _updateFps = value;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    int oldValue = 0;
                    while (base.State == Common.Enums.Devices.ECameraState.Live)
                    {
                        if (_updateFps > 0 && oldValue != _updateFps)
                        {
                            try
                            {
                                oldValue = _updateFps;
                                // Reads the configuration fresh from the device and writes only
                                // when the limit differs, so an unchanged target makes no set
                                // call.
                                VideoEncoderConfiguration configuration = this.Device.Services.Media.GetVideoEncoderConfiguration(Profile.VideoEncoderConfiguration.token);
                                if (configuration.RateControl.FrameRateLimit != oldValue)
                                {
                                    configuration.RateControl.FrameRateLimit = oldValue;
                                    this.Device.Services.Media.SetVideoEncoderConfiguration(configuration, true);
                                }

                            }
                            catch (Exception ex)
                            {
                                Quasaren.Common.Root.LogException(this.ToFullString() + ":SetFps Failed to change FPS=" + oldValue.ToString() + Environment.NewLine + ex.Message);
                                // Resetting oldValue to 0 makes the same target be tried again
                                // after the 1-second pause.
                                oldValue = 0;

                                Thread.Sleep(1000);
                            }
                        }

                        Thread.Sleep(100);
                    }
                }
                catch (Exception ex)
                {
                    Quasaren.Common.Root.LogException(ex);
                }
                finally
                {
                    // When the camera leaves Live, the loop ends and the shared target is cleared.
                    _updateFps = 0;
                }
            }, TaskCreationOptions.LongRunning);


        }

        /// <summary>
        /// Returns false at once, because the work runs on a background task. Nothing is reported
        /// back to the caller. A parse error in any argument ends in the outer catch before
        /// anything is sent, and IsLoadedSettings is always restored to true.
        /// </summary>
        public virtual bool SetCamera(string resolution, string fps, string compressionType, string compressionValue, string bitrate, string quality)
        {
            Task.Run(() =>
            {
                if (this.IsLoadedSettings)
                {
                    VideoEncoderConfiguration configuration = null;
                    try
                    {
                        this.IsLoadedSettings = false;
                        configuration = this.Device.Services.Media.GetVideoEncoderConfiguration(Profile.VideoEncoderConfiguration.token);

                        // "1920x1080 H264" loses its spaces and codec names and splits on 'x' into
                        // ["1920", "1080"].
                        string[] res = resolution.Replace(" ", "").Replace("H264", "").Replace("JPEG", "").Replace("MPEG4", "").Split('x');
                        // The encoding follows the codec name found in the text. If no name is
                        // found, the encoding read from the device is kept.
                        if (resolution.Contains("H264"))
                            configuration.Encoding = VideoEncoding.H264;
                        if (resolution.Contains("JPEG"))
                            configuration.Encoding = VideoEncoding.JPEG;
                        if (resolution.Contains("MPEG4"))
                            configuration.Encoding = VideoEncoding.MPEG4;
                        // The frame rate, width and height are parsed as Int16. Quality and
                        // bitrate go through decimal, so "75.5" becomes 75.5f and the bitrate
                        // "4000.9" is cut to 4000.
                        configuration.RateControl.FrameRateLimit = Convert.ToInt16(fps);
                        configuration.Quality = (float)Convert.ToDecimal(quality);
                        configuration.RateControl.BitrateLimit = (int)Convert.ToDecimal(bitrate);
                        configuration.Resolution.Width = Convert.ToInt16(res[0]);
                        configuration.Resolution.Height = Convert.ToInt16(res[1]);

                        try
                        {
                            this.Device.Services.Media.SetVideoEncoderConfiguration(configuration, true);


                            StreamSetup setup = new StreamSetup();
                            setup.Stream = StreamType.RTPUnicast;
                            setup.Transport = new Transport();
                            setup.Transport.Protocol = TransportProtocol.RTSP;
                            MediaUri uri = this.Device.Services.Media.GetStreamUri(setup, Profile.token);
                        }
                        catch
                        {
                            this.IsLoadedSettings = true;
                        }

                        this.IsLoadedSettings = true;


                    }
                    catch
                    {
                        this.IsLoadedSettings = true;
                    }
                    this.IsLoadedSettings = true;
                }
            });
            return false;
        }

        /// <summary>
        /// Builds the same countdown as GetFPSList from the current encoding's frame-rate range,
        /// from maximum to minimum.
        /// </summary>
        public virtual List<string> GetFpsListByResolution(string reso)
        {
            if (Device == null || !Device.IsConnected)
                return null;

            List<string> fPSList = new List<string>();

            VideoEncoderConfigurationOptions options = this.Device.Services.Media.GetVideoEncoderConfigurationOptions(Profile.VideoEncoderConfiguration.token, Profile.token);
            if (options == null)
                return null;

            if (this.Profile.VideoEncoderConfiguration.Encoding == VideoEncoding.H264)
            {
                for (int i = options.H264.FrameRateRange.Max; i >= options.H264.FrameRateRange.Min; i--)
                    fPSList.Add(i.ToString());
            }

            if (this.Profile.VideoEncoderConfiguration.Encoding == VideoEncoding.MPEG4)
            {
                for (int i = options.MPEG4.FrameRateRange.Max; i >= options.MPEG4.FrameRateRange.Min; i--)
                    fPSList.Add(i.ToString());
            }

            if (this.Profile.VideoEncoderConfiguration.Encoding == VideoEncoding.JPEG)
            {
                for (int i = options.JPEG.FrameRateRange.Max; i >= options.JPEG.FrameRateRange.Min; i--)
                    fPSList.Add(i.ToString());
            }

            return fPSList;
        }
        /// <summary>
        /// Refreshes the device's copy of this path's profile, so the Profile property returns
        /// current values.
        /// </summary>
        public virtual void UpdateCurrentProfile()
        {
            this.Device.ReloadProfile(Path);
        }
        #endregion
        /// <summary>
        /// Samples go to the base class only when the device reports that the camera can speak.
        /// Otherwise they are dropped and false is returned.
        /// </summary>
        public override bool PlayAudioSampleOnCamera(short[] data)
        {
            if (this.Device.IsCameraCanSpeak)
                return base.PlayAudioSampleOnCamera(data);
            else
                return false;
        }

        #region OnvifCreateEventFrame
        /// <summary>
        /// The node is imported into a new XmlDocument, saved to a memory stream and read back with
        /// an XmlSerializer for the given type. If deserialization fails, a new instance of the
        /// type is returned instead of throwing, so callers get default fields. A null node throws
        /// ArgumentNullException.
        /// </summary>
        public static object DeSerializeXmlNodeToObject(XmlNode node, Type objectType)
        {
            if (node == null)
                throw new ArgumentNullException("Argument cannot be null");

            XmlSerializer serializer = new XmlSerializer(objectType);
            using (MemoryStream stream = new MemoryStream())
            {
                XmlDocument document = new XmlDocument();
                document.AppendChild(document.ImportNode(node, true));
                document.Save(stream);
                stream.Position = 0;
                XmlReader reader = XmlReader.Create(stream);
                try
                {
                    return serializer.Deserialize(reader);
                }
                catch
                {
                    return objectType.IsByRef ? null : Activator.CreateInstance(objectType);
                }
            }
        }

        /// <summary>
        /// Scans the stream's items in order and returns a frame for the first motion-true message
        /// or the first input message. A motion-false message clears the motion times and scanning
        /// continues. The result is null when neither occurs. Only the first SimpleItem of the
        /// message data is read.
        /// </summary>
        protected DataFrame OnvifCreateEventFrame(EventStream es)
        {
            foreach (var node in es.Items)
            {
                var msg = node as NotificationMessageHolderType;
                if (msg != null)
                {
                    var tn1 = DeSerializeXmlNodeToObject(msg.Message, typeof(Quasaren.Net.Onvif.Types.Message)) as Quasaren.Net.Onvif.Types.Message;
                    string topic = msg.Topic.Any[0].Value;
                    if (topic.Contains("Motion"))
                    {
                        // Boolean.Parse accepts "true" or "false" in any case. Other text throws a
                        // FormatException that this method does not catch.
                        if (Boolean.Parse(tn1.Data.SimpleItem[0].Value))
                        {
                            // Both times are set. IsMotion reads _timeMotion, and
                            // TimeMotionRealTime exposes the other.
                            _timeMotion = DateTime.Now;
                            _timeMotionRealTime = DateTime.Now;
                            DataFrame dataFrame = null;
                            HeadFrameEvent generalHeaderFrame = new HeadFrameEvent
                            {
                                FrameType = Common.Enums.FrameType.EventMotion,
                                TimeStamp = DateTime.Now
                            };
                            DataEventMotion dataEventMotion = new DataEventMotion();
                            dataFrame = new DataFrame(generalHeaderFrame, dataEventMotion.ToArray());

                            return dataFrame;
                        }
                        else
                        {
                            _timeMotion = DateTime.MinValue;
                            _timeMotionRealTime = DateTime.MinValue;
                        }
                    }
                    else if (topic.Contains("Input"))
                    {
                        // This part is to update DigitalInputs frame (but not inputevents).
                        DataFrame dataFrame = null;
                        HeadFrameEvent generalHeaderFrame = new HeadFrameEvent
                        {
                            FrameType = Common.Enums.FrameType.EventInput,
                            TimeStamp = DateTime.Now
                        };
                        // i stays 0 when the final character is not a digit, which gives ChannelId
                        // -1.
                        int i = 0;
                        // tn1.Source.SimpleItem is of Item_xx where xx is a number from 01
                        string nslastchar = tn1.Source.SimpleItem[0].Value;
                        // The final character is parsed, so "Item_03" gives i = 3 and ChannelId 2.
                        Int32.TryParse(nslastchar.Substring(nslastchar.Length - 1), out i);
                        generalHeaderFrame.ChannelId = (sbyte)(i - 1);
                        DataEventIO dataEvent = new DataEventIO();
                        bool digitalInputChanged = Boolean.Parse(tn1.Data.SimpleItem[0].Value);
                        // The frame carries one INPUT_HIGH entry holding the reported state.
                        dataEvent.IOs.Add(new DataEventIO.DescIO(Common.Base.DIO.DIOType.INPUT_HIGH, digitalInputChanged));
                        dataFrame = new DataFrame(generalHeaderFrame, dataEvent.ToArray());

                        // The frame is dropped when the known input state already equals the new
                        // value, so repeats produce no event. The input is looked up at ChannelId,
                        // the same index its state is set through.
                        if (this.Device.DIO != null && this.Device.DIO.Inputs.Count > 0)
                        {
                            // When inputs exist but i is outside 1..Count, the frame is returned
                            // without updating any input state. With no DIO or no inputs, the
                            // frame is always returned.
                            if (i > 0 && i <= this.Device.DIO.Inputs.Count)
                            {
                                if (this.Device.DIO.Inputs[i - 1].Value != digitalInputChanged)
                                {
                                    this.SetInputState(generalHeaderFrame.ChannelId, digitalInputChanged);
                                }
                                else dataFrame = null;
                            }
                        }
                        return dataFrame;
                    }
                }
            }
            return null;
        }
        #endregion

        #region PTZ support code

        #region Protocol-independent
        /// <summary>
        /// Runs synchronously on the caller's thread. Focus functions start a continuous imaging
        /// focus move at speed +1 or -1 on the first video source. Stop, the pump functions and
        /// unknown values do nothing and still return true. Any exception from a handler gives
        /// false.
        /// </summary>
        protected virtual bool OnPtzFunction(Common.Enums.PTZ.PTZcameraFunction function, int num)
        {
            try
            {
                ImagingPortClient imGCL = null;
                switch (function)
                {
                    #region function switch
                    case Common.Enums.PTZ.PTZcameraFunction.Stop:
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.FocusIncrease:
                    case Common.Enums.PTZ.PTZcameraFunction.FocusDecrease:
                        // Set before the call so that the next PTZ stop also sends an imaging Stop
                        // through StopFocus.
                        _ptzFocusSent = true;
                        imGCL = Device.Services.Imaging;
                        FocusMove fm = new FocusMove();
                        fm.Continuous = new ContinuousFocus();

                        if (function == Common.Enums.PTZ.PTZcameraFunction.FocusDecrease)
                            fm.Continuous.Speed = -1;
                        else
                            fm.Continuous.Speed = 1;

                        imGCL.Move(VideoSource.token, fm);
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.IrisIncrease:
                        Iris(1);
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.IrisDecrease:
                        Iris(-1);
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.FocusAuto:
                        FocusAuto();
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.PresetRecall:
                        PresetMove(num);
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.PresetSet:
                        PresetSet(num);
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.TourRun:
                        TourMove(num);
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.PatternRun:
                        PatternMove(num);
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.AutoscanRun:
                        AutoscanMove(num);
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.GoToHome:
                        GotToHome();
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.Pump_seting:                                        //не реализованно  сейчас и не используется
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.Pump_on:                                          //не реализованно  сейчас и не используется
                        break;
                    case Common.Enums.PTZ.PTZcameraFunction.Pump_runpreset:                                         //не реализованно  сейчас и не используется
                        break;
                    default:
                        break;
                        #endregion

                }
                return true;
            }

            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Iris and FocusAuto do nothing here, and subclasses override them for devices that
        /// support them.
        /// </summary>
        protected virtual void Iris(int num)
        {
            //default: iris haven't been implemented:
            return;
        } //ok
        protected virtual void FocusAuto()
        {
            //default: FocusAuto haven't been implemented:
            return;
        } //ok

        /// <summary>
        /// Fetches the presets on each call. A preset matches when its name or token equals num as
        /// text, otherwise num is used as a 1-based index. For example, presets with tokens "x1"
        /// and "x2" and num 2 have no match on "2", so the second preset is used. If nothing
        /// matches, no move is sent.
        /// </summary>
        protected virtual void PresetMove(int num) //ok
        {
            Profile profile = PtzProfile;
            if (profile != null)
            {
                PTZClient ptz = Device.Services.Ptz;
                PTZPreset[] presets = ptz.GetPresets(profile.token);
                if (presets != null)
                {
                    PTZPreset preset = null;
                    foreach (PTZPreset p in presets)
                    {
                        if (p.Name == num.ToString() || p.token == num.ToString())
                        {
                            preset = p;
                            break;
                        }
                    }
                    if (preset == null)
                        if (num > 0 && num <= presets.Length) preset = presets[num - 1];
                    if (preset != null)
                    {
                        ptz.GotoPreset(profile.token, preset.token, null);
                    }
                }
            }
        }
        /// <summary>
        /// num is sent as the preset name and as the initial token. The device's token comes back
        /// through the ref argument and is not kept. Values of 0 or less are ignored.
        /// </summary>
        protected virtual void PresetSet(int num) //ok
        {
            Profile profile = PtzProfile;
            if (profile != null)
            {
                PTZClient ptz = Device.Services.Ptz;
                String presetToken = num.ToString();
                if (num > 0)
                    ptz.SetPreset(profile.token, num.ToString(), ref presetToken);
            }
        }
        /// <summary>
        /// Tours are matched the same way as presets, by name, then token, then 1-based index. The
        /// tour is started by its token.
        /// </summary>
        protected virtual void TourMove(int num) //ok
        {
            Profile profile = PtzProfile;
            if (profile != null)
            {
                PTZClient ptz = Device.Services.Ptz;
                // The tour list is fetched on each call. A null list means no tour is started.
                PresetTour[] tours = ptz.GetPresetTours(profile.token);
                PresetTour tour = null;
                if (tours != null)
                {
                    foreach (PresetTour t in tours)
                    {
                        if (t.Name == num.ToString() || t.token == num.ToString())
                        {
                            tour = t;
                            break;
                        }
                    }
                    if (tour == null)
                        if (num > 0 && num <= tours.Length) tour = tours[num - 1];
                    if (tour != null)
                    {
                        ptz.OperatePresetTour(profile.token, tour.token, PTZPresetTourOperation.Start);
                    }
                }
            }
        }
        /// <summary>
        /// PatternMove and AutoscanMove do nothing here, and subclasses override them.
        /// </summary>
        protected virtual void PatternMove(int num) //default: patrol haven't been implemented:
        {
        }
        protected virtual void AutoscanMove(int num)
        {
            //default: autopatrol (scan) haven't been implemented:
            return;
        }
        /// <summary>
        /// Sends the home-position request for the PTZ profile with no speed argument.
        /// </summary>
        protected virtual void GotToHome()
        {
            Profile profile = PtzProfile;
            if (profile != null)
            {
                PTZClient ptz = Device.Services.Ptz;
                ptz.GotoHomePosition(profile.token, null);
            }
        }
        #endregion

        #region PTZ worker
        /// <summary>
        /// Loads the PTZ options if needed, converts the vector to a PTZ speed and sends a
        /// continuous move with no timeout. Any exception is swallowed and gives false, as does a
        /// null PTZ profile.
        /// </summary>
        protected virtual bool ContinuousMove(VectorXYZ Destination)
        {
            Profile profile = PtzProfile;
            if (profile != null)
            {
                try
                {
                    if (_ptzOptions == null) ConfigurePtz();
                    var scale = Destination.AsPTZSpead();
                    Device.Services.Ptz.ContinuousMove(profile.token, scale, null);
                    return true;
                }
                catch
                {
                }
            }
            return false;
        }
        /// <summary>
        /// Stops only the axes that continuous moves have flagged, pan/tilt through _ptzMove and
        /// zoom through _ptzZoom.
        /// </summary>
        protected virtual void ContinuousStop()
        {
            PtzSendStop(_ptzMove, _ptzZoom);
        }

        /// <summary>
        /// A running focus move is stopped before the PTZ Stop call. Reading VideoSource here can
        /// itself query the device.
        /// </summary>
        protected void PtzSendStop(bool ptzMove, bool ptzZoom)
        {
            Profile profile = PtzProfile;
            if (profile != null)
            {
                if (VideoSource != null) // if Focus: this variable is used!
                    StopFocus();
                Device.Services.Ptz.Stop(profile.token, ptzMove, ptzZoom);
            }

        }
        /// <summary>
        /// The vector is sent as a relative translation. Any exception gives false.
        /// </summary>
        protected bool RelativeMove(VectorXYZ MoveVector)
        {
            Profile profile = PtzProfile;
            if (profile != null)
            {
                try
                {
                    if (_ptzOptions == null) ConfigurePtz();
                    var scale = MoveVector.AsPTZVector();
                    var speed = new PTZSpeed();
                    speed.Zoom = new Vector1D();
                    speed.Zoom.x = 1; //for some reason relative movement require a speed zoom component.
                    Device.Services.Ptz.RelativeMove(profile.token, scale, speed);
                    return true;
                }
                catch
                {
                }
            }
            return false;
        }
        /// <summary>
        /// The vector is sent as a target position, with the same zoom-speed component as the
        /// relative move. Any exception gives false.
        /// </summary>
        protected bool AbsoluteMove(VectorXYZ PositionVector)
        {
            Profile profile = PtzProfile;
            if (profile != null)
            {
                try
                {
                    if (_ptzOptions == null) ConfigurePtz();
                    var moveToPosition = PositionVector.AsPTZVector();
                    var speed = new PTZSpeed();
                    speed.Zoom = new Vector1D();
                    speed.Zoom.x = 1; //for some reason relative movement require a speed zoom component.
                    Device.Services.Ptz.AbsoluteMove(profile.token, moveToPosition, speed);
                    return true;
                }
                catch
                {
                }
            }
            return false;
        }
        /// <summary>
        /// Called only by the worker. Continuous moves record which axes moved so the later stop
        /// covers them. Relative and absolute moves leave those flags alone. Exceptions give false.
        /// </summary>
        protected virtual bool PtzMove(PtzOnvifMode mode, VectorXYZ Vector)
        {
            bool result = false;
            try
            {
                switch (mode)
                {
                    case PtzOnvifMode.Continuous:
                        result = ContinuousMove(Vector);
                        //keep the thread alive to process the stop event:
                        if (result && !_ptzZoom)
                            StartPtzThread();
                        //for handling stops:
                        if (Vector.IsMoveComponent)
                            _ptzMove = true;
                        if (Vector.IsZoomComponent)
                            _ptzZoom = true;
                        break;
                    case PtzOnvifMode.Relative:
                        result = RelativeMove(Vector);
                        break;
                    case PtzOnvifMode.Absolute:
                        result = AbsoluteMove(Vector);
                        break;

                }
            }
            catch
            { }
            return result;
        }
        /// <summary>
        /// The flag is cleared before the Stop call, so one focus move produces at most one imaging
        /// stop.
        /// </summary>
        protected void StopFocus()
        {
            if (this._ptzFocusSent)
            {
                this._ptzFocusSent = false;
                ImagingPortClient imGCL = Device.Services.Imaging;
                imGCL.Stop(VideoSource.token);
            }
        }


        /// <summary>
        /// Not serialized, so it is null after deserialization. PtzLock recreates it on first use.
        /// </summary>
        [NonSerialized()]
        private object _ptzLock = new object();
        /// <summary>
        /// True between a focus start and its stop. It makes the worker send a stop even when the
        /// move vector is zero.
        /// </summary>
        [NonSerialized()]
        private bool _ptzFocusSent = false;
        //for stopping:
        [NonSerialized()]
        private bool _ptzMove = false;
        /// <summary>
        /// Marks that zoom has been moved continuously. While it is set, PtzMove skips its own
        /// StartPtzThread call.
        /// </summary>
        [NonSerialized()]
        private bool _ptzZoom = false;
        /// <summary>
        /// _ptzStopReq and _ptzMoveReq are set by caller threads and consumed and cleared by the
        /// worker.
        /// </summary>
        [NonSerialized()]
        private bool _ptzStopReq = false;
        [NonSerialized()]
        private bool _ptzMoveReq = false;
        private object PtzLock
        {
            get
            {
                if (_ptzLock == null)
                    _ptzLock = new object();
                return _ptzLock;
            }
        }


        /// <summary>
        /// The latest requested vector. The worker reads it for moves and zeroes it when a stop is
        /// handled.
        /// </summary>
        [NonSerialized()]
        VectorXYZ _fVector = new VectorXYZ();

        /// <summary>
        /// The worker loop runs while this is true. StartPtzThread sets it, and StopPtzThread or
        /// the idle timeout clears it.
        /// </summary>
        [NonSerialized()]
        private bool _runPtz = false;
        /// <summary>
        /// Reads the options of the device's first PTZ configuration. Any failure, including an
        /// empty configuration list, leaves _ptzOptions null, so the next move tries again.
        /// </summary>
        private void ConfigurePtz()
        {
            try
            {
                var ptzs = Device.Services.Ptz.GetConfigurations();
                PTZConfigurationOptions opts = Device.Services.Ptz.GetConfigurationOptions(ptzs[0].token);
                _ptzOptions = opts;
            }
            catch (Exception)
            {; }
        }
        /// <summary>
        /// The time is stamped before the pulse, so the woken worker already sees the new command.
        /// PulseAll is called under the lock, as Monitor requires.
        /// </summary>
        private void OnPtzCommandArrive()
        {
            _lastPtzCommand = DateTime.Now;
            StartPtzThread();
            lock (PtzLock)
            {
                Monitor.PulseAll(PtzLock);
            }
        }
        /// <summary>
        /// The unlocked null check is the fast path. The second check under the lock makes sure
        /// only one worker is created. _runPtz is set before Start so the new thread enters its
        /// loop, and as a background thread it does not keep the process alive.
        /// </summary>
        protected void StartPtzThread()
        {
            if (_thrPtz == null)
            {
                lock (PtzLock)
                {
                    if (_thrPtz != null)
                        return;
                    _thrPtz = new Thread(PtzWorker);
                    _thrPtz.IsBackground = true;
                    _runPtz = true;
                    _thrPtz.Start();
                }
            }
        }
        /// <summary>
        /// Only clears the flag. The worker notices it at its next loop check and then sets _thrPtz
        /// to null.
        /// </summary>
        protected void StopPtzThread()
        {
            _runPtz = false;

        }
        /// <summary>
        /// Handles at most one move and one stop per new command time, always the move first. If no
        /// command arrives for 60 seconds the worker ends. For example, after a command at t=0 it
        /// idles in 500 ms waits and exits just after t=60 s, and the next command starts a new
        /// thread.
        /// </summary>
        private void PtzWorker()
        {
            VectorXYZ Destination = new VectorXYZ();
            DateTime prevcom = DateTime.Now;
            while (_runPtz)
            {
                try
                {
                    lock (PtzLock)
                    {
                        // For 500 ms after a processed command, and while a request is pending,
                        // the Wait is skipped. The loop then polls every 10 ms, so a quick
                        // follow-up such as a stop is picked up at once.
                        if (!_ptzStopReq && !_ptzMoveReq && (prevcom.AddMilliseconds(500) < DateTime.Now))
                            Monitor.Wait(PtzLock, 500);
                    }
                    // Equal times mean nothing new has arrived since the last pass.
                    if (prevcom == _lastPtzCommand)//mean no new command just wait.
                    {
                        Thread.Sleep(10);// not to check too frequently
                    }
                    else
                    {
                        prevcom = _lastPtzCommand;
                        if (_ptzMoveReq)
                        {
                            Destination = _fVector;
                            _ptzMoveReq = false;
                            PtzMove(this.PtzMode, Destination);
                        }
                        if (_ptzStopReq)
                        {
                            // A stop with a zero vector and no focus running is only cleared, with
                            // no device call.
                            if (_fVector.IsZero && !_ptzFocusSent)
                            {
                                _ptzStopReq = false;
                            }// received stop but there is no move command yet.
                            else
                            {
                                _fVector.SetZero();//need to keep the state zero even when the object still exist
                                _ptzStopReq = false;
                                ContinuousStop();
                            }
                        }
                    }


                    // Counted from the last command received, not from the last command processed.
                    if ((_lastPtzCommand.AddSeconds(60) < DateTime.Now))
                    {
                        StopPtzThread();
                        break;
                    }
                }
                catch (Exception)
                {
                    // An exception pauses the loop for 100 ms and does not end the worker.
                    Thread.Sleep(100);
                }
            }
            // Clearing the field lets the next StartPtzThread create a fresh worker.
            _thrPtz = null;
        }
        #endregion
        #endregion


        /// <summary>
        /// FillBuffer and DetectStreamLost just call the base class.
        /// </summary>
        protected override Common.Enums.ReturnCode FillBuffer()
        {
            return base.FillBuffer();
        }

        protected override bool DetectStreamLost()
        {
            return base.DetectStreamLost();
        }

        /// <summary>
        /// While the device reports continuous motion and motion detection has not stopped, a
        /// motion frame is made every second. The event id increases for each frame made, but the
        /// frame is buffered only while the camera is Live.
        /// </summary>
        protected override void OnEverySecond()
        {
            base.OnEverySecond();

            if (Device.IsMotionContinous)
            {
                if (this.Device.DetectMotionIsStopped())
                    return;
                HeadFrameEvent generalHeaderFrame = new HeadFrameEvent
                {
                    FrameType = Common.Enums.FrameType.EventMotion,
                    TimeStamp = DateTime.Now
                };
                DataEventMotion dataEventMotion = new DataEventMotion();
                var dataFrame = new DataFrame(generalHeaderFrame, dataEventMotion.ToArray());

                if (dataFrame != null)
                {
                    dataFrame.head.Id = _eventId++;
                    if (State == Common.Enums.Devices.ECameraState.Live)
                        DataBuffer.AddFrame(dataFrame);
                }
            }
        }

        /// <summary>
        /// Every 3 seconds, expired thermal and general analytics are removed when those
        /// collections exist.
        /// </summary>
        protected override void OnEvery3Seconds()
        {
            base.OnEvery3Seconds();

            if (thermalAnalytics != null)
                ThermalHelper.ExpiredAnalyticsCleaner(this, this.Device);

            if (Analytics != null)
                AnalysisPacketStatic.ExpiredAnalyticsCleaner(this, this.Device);
        }

        protected override string MakeUrl()
        {
            if (Device == null) return null;
            if (Device.Address == null) return null;

            var currentAddress = Device.Address;
            var url = new System.Text.StringBuilder();

            if (string.IsNullOrEmpty(currentAddress.TypeUrl))
                url.Append("rtsp://");
            else
                url.Append(string.Format("{0}://", currentAddress.TypeUrl.Replace("://", "")));

            int port = 0;
            if (Device != null)
                port = Device.RtspPort;
            if (port == 0) port = currentAddress.Port;
            url.Append(string.Format("{0}:{1}", currentAddress.GetAddress(), port));

            if (!string.IsNullOrEmpty(this.Path))
                url.Append("/" + this.Path);
            else if (!string.IsNullOrEmpty(currentAddress.Path))
                url.Append("/" + currentAddress.Path);
            return url.ToString();
        }

        /// <summary>
        /// Maps a value on a 0..64 scale to a fraction: 32 gives 0.5 and 64 gives 1.0. Values above
        /// 64 give more than 1.
        /// </summary>
        protected float TranslateValue(int val)
        {
            // The division must be done in float.
            float result = 1f * val / 64;
            return result;
        }
        /// <summary>
        /// Scales the 0..64 value to max: val 32 with max 100 gives 50.
        /// </summary>
        protected float TranslateValue(int val, float max)
        {
            float result = max * val / 64; //max for e.g. _videoSourceInfo.imagingOptions.Brightness.Max
            return result;
        }

        /// <summary>
        /// Restores the paired PTZ camera from its stored id each time live play starts.
        /// </summary>
        protected override void OnStartPlayLive(CameraEventArgs e)
        {
            base.OnStartPlayLive(e);
            AssignSecondPtzCamera();
        }

        /// <summary>
        /// Frame id counter for the per-second motion frames. InitCamera resets it, and as an
        /// unsigned value it wraps to 0 after its maximum.
        /// </summary>
        [NonSerialized]
        private uint _eventId = 0;
        /// <summary>
        /// Target FPS shared with the SetFps tasks. 0 means no change is pending.
        /// </summary>
        [NonSerialized]
        private int _updateFps = 0;
    }
}
