/*
 * Adapts one network video recorder to the host program's device model by wrapping the
 * NvrRsWrapper session for login, preview, recordings and alarms, and an RSApiClient for analytics
 * and storage events. Each physical recorder channel i is shown as two cameras: index 2i is the
 * main stream and 2i+1 is the sub stream, so every device-level channel number is doubled before
 * it reaches Cameras. OpenInit must run first, since it creates the wrapper, logger and API client
 * and wires their callbacks. DoConnect then logs in, and OnConnected reads the recorder's info to
 * rebuild cameras, I/O, names and stream states, saving the configuration when any stored value
 * changed. Incoming frames and events are turned into DataFrame objects and analytics state
 * changes on the matching camera.
 */
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Common.Playback;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices;
using Quasaren.Vss.Devices;
using Quasaren.Vss.Enums;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using BelvoRix;
using BelvoRix.Enums;
using BelvoRix.Helpers;
using BelvoRix.Logger;
using BelvoRix.PInvoke;
using static BelvoRix.PInvoke.RsPInvoke;
using RsApi.Core;
using RsApi.Core.Abstractions;
using RsApi.Core.Enums;
using RsApiClient;
using SearcherDevices;
using SearcherDevices.Utilities;
using LogType = Quasaren.Common.Enums.LogSystem.LogType;

namespace NvrRs
{
    /// <summary>
    /// Serializable device whose wrapper, API client, logger and callbacks are all NonSerialized
    /// and XmlIgnore, so after loading they stay null until OpenInit runs again.
    /// </summary>
    [Serializable]
    public class NvrRsDevice : DeviceIP, IDeviceVideo, IGetDeviceName, IDevFirmware, IGetStreamNames, IAnalyticsExtras, IStatusReport, ILoggable, INvr4kCommon, IChangeIP, IStatusConnectReport, INvrModel
    {
        /// <summary>
        /// Blockade after failed login
        /// </summary>
        const int blockLoginTime = 60; //s

        /// <summary>
        /// Created in both the constructor and OpenInit; DoDisconnect calls ReleaseAll on it before
        /// logging out.
        /// </summary>
        [NonSerialized] internal PlaybackLimiter PlaybackControl;

        [NonSerialized, XmlIgnore] public ILoggerRs Logger;

        [NonSerialized, XmlIgnore] public IApiLogger _apiLogger;

        /// <summary>
        /// Owns the recorder session; set only in OpenInit, and most members below dereference it
        /// without a null check, so they need OpenInit to have run.
        /// </summary>
        [NonSerialized, XmlIgnore] public NvrRsWrapper DeviceRs;

        /// <summary>
        /// Started in OnConnected only when the firmware version passes the check there, otherwise
        /// set to null; its events arrive in apiCallback.
        /// </summary>
        [NonSerialized, XmlIgnore] private RSApiClient _apiClient;

        [XmlIgnore]
        public List<ICamera> Cameras { get; set; } = new List<ICamera>();

        /// <summary>
        /// Port passed to LoginDevice in DoConnect, separate from WWWPort set in the constructor.
        /// </summary>
        public int DataPort { set; get; } = 9000;

        /// <summary>
        /// Reset to the current time on every DoConnect attempt, before the login result is known.
        /// </summary>
        public DateTime LastPreviewStart { set; get; } = DateTime.Now;

        /// <summary>
        /// Lets the recordings updater run even when Root.RecOpenWindow is false; set true on init,
        /// auth error, connection loss and disconnect, and cleared when the whole recordings range
        /// has been updated.
        /// </summary>
        [XmlIgnore]
        public bool AllowToUpdateRecordingsInfoOnce { get; set; } = false;

        /// <summary>
        /// Starts true and is set true again at each connect; only the AllRecodingsRangeUpdated
        /// callback set in DoConnect clears it.
        /// </summary>
        [NonSerialized, XmlIgnore]
        public bool UpdateInProgress = true;

        /// <summary>
        /// Maps the audio codec from a frame header to the frame type used downstream; the four
        /// G726 rates all map to aPCM, and codecs not listed fall back to aG711_ALaw in
        /// CreateFrame.
        /// </summary>
        [NonSerialized, XmlIgnore] private Dictionary<AudioCodec, FrameType> audioDict = new Dictionary<AudioCodec, FrameType>()
        {
            {AudioCodec.QuasarenAudio, FrameType.Audio3165ksMono},
            {AudioCodec.PCM8,FrameType.aPCM},
            {AudioCodec.DAUdio,FrameType.DAudio},
            {AudioCodec.G711aLaw, FrameType.aG711_ALaw},
            {AudioCodec.G711muLaw,FrameType.aG711_ULaw },
            {AudioCodec.G726_32k, FrameType.aPCM },
            {AudioCodec.G726_40k, FrameType.aPCM },
            {AudioCodec.G726_16k, FrameType.aPCM },
            {AudioCodec.G726_24k, FrameType.aPCM },
        };
        /// <summary>
        /// True until the first disconnect or the first StreamStatusUpdated pass, so stream states
        /// are synced at least once even when dynamic updating is off.
        /// </summary>
        [NonSerialized, XmlIgnore] private bool firstConnection = true;
        /// <summary>
        /// Returns a new list copy of Cameras on every access, so adding to or clearing the result
        /// leaves Cameras unchanged.
        /// </summary>
        [XmlIgnore]
        public override List<ICameraStream> Channels
        {
            get
            {
                return Cameras.ToList<ICameraStream>();
            }
        }

        /// <summary>
        /// Fixed set of analytics types this device can raise; it matches the targets used by
        /// apiCallback and AlarmTrigger.
        /// </summary>
        public AnalysisType[] AvailableAnalyticsType
        {
            get
            {
                return new AnalysisType[]
                {
                    AnalysisType.Motion,
                    AnalysisType.MotionEsmart51,
                    AnalysisType.VideoNoSignal,
                    AnalysisType.FaceIn,
                    AnalysisType.AttachedItem,
                    AnalysisType.LineCrossing,
                    AnalysisType.VideoObstruction,
                    AnalysisType.Fight,
                    AnalysisType.FaceListRecognized,
                    AnalysisType.FaceListNotRecognized,

                    AnalysisType.ObjectDetectionPerson, //Person for NvrRs
                    AnalysisType.ObjectDetectionVehicle, //Car | Truck | Motorbike | Bicycle for NvrRs
                    AnalysisType.ObjectDetectionLicensePlate, //Vehicle plates for NvrRs
                    AnalysisType.ObjectDetectionFace, //Face for NvrRs
                    AnalysisType.AbandonedItems,
                };
            }
        }

        int _totalChannelsCount = 0;
        public int TotalChannelsCount
        {
            get
            {
                return _totalChannelsCount;
            }
            set
            {
                _totalChannelsCount = value;
            }
        }
        /// <summary>
        /// Takes ChannelNum from the recorder info only when it is non-zero and flags the
        /// configuration for saving; the returned value is not used by OnConnected.
        /// </summary>
        private int UpdateTotalChannelsCount()
        {
            if (DeviceRs != null && DeviceRs.Info != null && DeviceRs.Info.ChannelNum != 0)
            {
                TotalChannelsCount = DeviceRs.Info.ChannelNum;
                saveChanges = true;
            }

            return 128;
        }
        /// <summary>
        /// Stays empty until UpdateModelName fills it, and then is never overwritten by that
        /// method.
        /// </summary>
        string _nvrModel = "";
        /// <summary>
        /// Set by the Update methods when a stored value changed; OnConnected saves the devices
        /// once and resets it in its finally block.
        /// </summary>
        [NonSerialized, XmlIgnore]
        bool saveChanges = false;
        public string NvrModel
        {
            get
            {
                return _nvrModel;
            }
            set
            {
                _nvrModel = value;
            }
        }

        int _analogChannelsCount = 0;
        public int AnalogChannelsCount
        {
            get
            {
                return _analogChannelsCount;
            }
            set
            {
                _analogChannelsCount = value;
            }
        }

        /// <summary>
        /// Looks the hardware version up in NvrModelByHardware, but only writes NvrModel while it
        /// is empty; an unknown version stores "Unknown", which is then kept on later connects
        /// because the name is no longer empty.
        /// </summary>
        private void UpdateModelName()
        {
            if (DeviceRs != null && DeviceRs.ExtraInfo != null && DeviceRs.ExtraInfo.HardwareVersion != null)
            {
                string model = null;
                NvrModelByHardware.TryGetValue(DeviceRs.ExtraInfo.HardwareVersion, out model);
                if (string.IsNullOrEmpty(NvrModel))
                {
                    if (model == null)
                        NvrModel = "Unknown";
                    else
                        NvrModel = model;
                    saveChanges = true;
                }
            }
        }
        /// <summary>
        /// Passes the analog channel count and half the camera count, which is the number of
        /// physical channels since each has a main and a sub camera; with 16 cameras and no analog
        /// channels the value is 8.
        /// </summary>
        public override int GetPoints()
        {
            return
               GetDevicePoints(
                    AnalogChannelsCount,
                    Channels.Count > 0 ? Channels.Count / 2 : 0
                    );
        }

        /// <summary>
        /// Returns the model names from NvrModelByHardware; the list can hold repeats because
        /// several hardware keys map to the same model.
        /// </summary>
        public static List<string> GetKnownModels() => NvrModelByHardware.Values.ToList();

        /// <summary>
        /// Prefers the analog count when it is positive, then scales the bucketed value by run
        /// mode: Server ×2, Client ×1, All ×3; for 8 channels that gives 16, 8 and 24. Any other
        /// mode, or an exception, returns the minimum of 4.
        /// </summary>
        public static int GetDevicePoints(int analogChannelsCount, int channelsCount)
        {
            //new count points
            int minDevicePoints = 4;

            try
            {
                int channels = 0;
                if (analogChannelsCount > 0)
                    channels = analogChannelsCount;
                else
                    channels = channelsCount;

                switch (Root.ModeRun)
                {
                    case ApplicationMode.Server:
                        return GetCalculatedPoints(channels, minDevicePoints) * 2;
                    case ApplicationMode.Client:
                        return GetCalculatedPoints(channels, minDevicePoints);
                    case ApplicationMode.All:
                        return GetCalculatedPoints(channels, minDevicePoints) * 3;
                }
            }
            catch (Exception e)
            {
                Root.LogSystemObject.AddLogException(e.ToString());
            }

            return minDevicePoints;
        }

        /// <summary>
        /// Rounds the channel count up to the next bucket of 4, 8, 16, 32 or 64; 0 returns
        /// minDevicePoints, 5 gives 8, 20 gives 32 and anything above 32 gives 64. Negative counts
        /// fall into the first bucket and give 4.
        /// </summary>
        public static int GetCalculatedPoints(int channels, int minDevicePoints)
        {
            if (channels == 0)
                return minDevicePoints;
            else if (channels <= 4)
                return 4;
            else if (channels <= 8)
                return 8;
            else if (channels <= 16)
                return 16;
            else if (channels <= 32)
                return 32;
            return 64;
        }
        /// <summary>
        /// Backing field read directly by StreamStatusUpdated; setting the property to true also
        /// runs a stream sync at once.
        /// </summary>
        private bool isDynamicUpdateStreamStateActive = true;

        /// <summary>
        /// True = executing request to  StreamStatusUpdated() every connection update
        /// False = executing request to  StreamStatusUpdated() only firstconnection
        /// </summary>
        public bool IsDynamicUpdateStreamStateActive
        {
            get
            {
                return isDynamicUpdateStreamStateActive;
            }

            set
            {
                isDynamicUpdateStreamStateActive = value;
                if (value)
                    StreamStatusUpdated();
            }
        }
        public NvrRsDevice() : this(DeviceType.NvrRs)
        {
        }
        /// <summary>
        /// Uses the type's display name from DeviceTypeSupported as the initial Name; OnConnected
        /// later replaces it with the recorder's own name only while Name still equals this
        /// default.
        /// </summary>
        public NvrRsDevice(DeviceType DevType) : base()
        {
            WWWPort = 80;
            Type = DevType;
            Name = DeviceTypeSupported.Dictionary[DevType];

            StreamMode = DeviceStreamMode.LiveAndRecorder;
            Login = "admin";
            Password = "";
            PlaybackControl = new PlaybackLimiter(this, 4, 2);
        }

        /// <summary>
        /// Only the address fields, login, password, old IP, MAC, devULL and setDHCP are used; the
        /// MAC's colons are turned into dashes before being passed on with port 9988.
        /// </summary>
        public void ChangeIP(string mac, bool setIP, string ip, string mask, bool setGate, string gate, bool setDHCP, bool NewDHCP, string DHCP, bool setDNS, string DNS, string DNS2, string model, string proj, string name, string trigport, string slaveIP, string setLogin, string setPassword, bool setPort, string httpPort, string serial, string oldIP, ulong devULL, char WHATCAM, string deviceId)
        {
            var args = new AddressChangeArgs(ip, mask, gate, DNS, DNS2, setLogin, setPassword, false);
            Series4000.ChangeNetworkConfiguration(args, oldIP, mac.Replace(':', '-'), devULL, 9988, setDHCP);
        }

        //device init
        public override ReturnCode InitDevice()
        {
            return ReturnCode.OK;
        }

        /// <summary>
        /// Builds a fresh logger, wrapper and API client for this address and wires the recordings,
        /// connection-lost and authentication callbacks; because these are NonSerialized this must
        /// run before connecting, including after deserialization.
        /// </summary>
        public override string OpenInit(ICmd cmd)
        {
            Logger = new ConsoleLoggerRs(Address.ToString());
            DeviceRs = new NvrRsWrapper(Logger, false);
            // apiCallback receives every analytics and storage event from the API client.
            _apiClient = new RSApiClient(apiCallback, new RsLoggerAdapter(Logger), null);
            DeviceRs.Recordings.RecordingDetailsTimeout = 3000;
            AllowToUpdateRecordingsInfoOnce = true;
            // The updater asks canUpdateRecordings before each refresh, and each changed channel
            // comes back through UpdateRecInfoForChannel.
            DeviceRs.Recordings.CanUpdateRecordings = canUpdateRecordings;
            PlaybackControl = new PlaybackLimiter(this, 4, 2);
            DeviceRs.Recordings.RecordingsChanged = UpdateRecInfoForChannel;
            DeviceRs.LostConnection = setConnectionLost;
            DeviceRs.AuthenticationError = setAuthenticationError;
            // Forces UpdateCameras to register preview and alarm handlers on the new wrapper
            // during the next OnConnected.
            isCamerasInitialized = false;
            Logger?.Log("CloseInit");
            return base.OpenInit(cmd);
        }

        /// <summary>
        /// Recordings refresh while the recordings window is open, or once after a connect, loss or
        /// auth error.
        /// </summary>
        private bool canUpdateRecordings()
        {
            return Root.RecOpenWindow || AllowToUpdateRecordingsInfoOnce;
        }

        /// <summary>
        /// Stops the recordings updater before destroying the session so no refresh runs on a
        /// destroyed device.
        /// </summary>
        public override string CloseInit(ICmd cmd)
        {
            DeviceRs.Recordings.StopAutoUpdater();
            DeviceRs.DestroyDevice();
            string result = base.CloseInit(cmd);
            Logger?.Log("CloseInit");
            return result;
        }

        public override bool IsDisposedQuasarenObject
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Destroys the wrapper session; DeviceRs is only set in OpenInit, so Dispose needs
        /// OpenInit to have run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DeviceRs.DestroyDevice();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Marks bad credentials unless the device is still in Init, and lets recordings refresh
        /// again once the next login succeeds.
        /// </summary>
        private void setAuthenticationError()
        {
            AllowToUpdateRecordingsInfoOnce = true;
            if (State != DeviceIPState.Init)
                State = DeviceIPState.BadLoginOrPassword;
        }

        /// <summary>
        /// Only a Ready device moves to ConnectionLost, so a device already in another state keeps
        /// it.
        /// </summary>
        private void setConnectionLost()
        {
            AllowToUpdateRecordingsInfoOnce = true;
            if (State == DeviceIPState.Ready)
                State = DeviceIPState.ConnectionLost;
        }

        /// <summary>
        /// Counts both streams of every physical channel, so it is twice the recorder's channel
        /// number.
        /// </summary>
        public override int ChannelsCount => Cameras.Count;

        /// <summary>
        /// Static, so connects and disconnects of all NvrRsDevice instances are serialized on one
        /// lock.
        /// </summary>
        [NonSerialized, XmlIgnore]
        private static object _syncDoConnect = new object();
        /// <summary>
        /// Runs the base connect, then logs in on DataPort; the login callback blocks further
        /// logins for blockLoginTime seconds.
        /// </summary>
        protected override ReturnCode DoConnect()
        {
            lock (_syncDoConnect)
            {
                try
                {
                    UpdateInProgress = true;
                    // When the wrapper reports that the full recordings range is updated, the
                    // one-time refresh permission and the in-progress flag are both cleared.
                    DeviceRs.Recordings.AllRecodingsRangeUpdated = delegate ()
                    {
                        AllowToUpdateRecordingsInfoOnce = false;
                        UpdateInProgress = false;
                    };

                    var result = base.DoConnect();
                    LastPreviewStart = DateTime.Now;
                    if (DeviceRs.LoginDevice(Address.GetIP().ToString(), DataPort, Login, Password,
                        delegate ()
                        {
                            //callback when login provided - block login in base
                            BlockLogin(blockLoginTime);
                        }, 37000))
                    {
                        // With a debugger attached or in test mode the login is accepted before
                        // the MAC check below.
                        if (Debugger.IsAttached || Quasaren.Common.Static.Version.TestMode)
                        {
                            return ReturnCode.OK;
                        }

                        // A recorder whose MAC fails this check is logged out again and reported
                        // as ErrDeviceVendorNotSupported instead of OK.
                        if (!CalsavexMACs.IsCalsavexMAC(DeviceRs.Info.MacAddr))
                        {
                            DeviceRs.LogoutDevice();
                            return ReturnCode.ErrDeviceVendorNotSupported;
                        }
                        return ReturnCode.OK;
                    }
                    return ReturnCode.ErrDeviceInternal;
                }
                catch (Exception)
                {
                }
            }
            return ReturnCode.ErrDeviceInternal;
        }

        public override void SetConnectionLostIfNoStreams()
        {
        }

        /// <summary>
        /// Releases playback slots first, then runs the base disconnect, logs out and stops the API
        /// client; it returns OK regardless of the logout result.
        /// </summary>
        protected override ReturnCode DoDisconnect()
        {
            lock (_syncDoConnect)
            {
                try
                {
                    PlaybackControl.ReleaseAll();
                    var result = base.DoDisconnect();
                    bool logoutResult = DeviceRs.LogoutDevice();
                    _apiClient?.Stop();
                    return ReturnCode.OK;
                }
                catch (Exception)
                {
                }
            }
            return ReturnCode.ErrDeviceInternal;
        }

        /// <summary>
        /// Lets recordings refresh once more on the next connect.
        /// </summary>
        protected override void OnConnectionLost(DeviceIPEventArgs e)
        {
            AllowToUpdateRecordingsInfoOnce = true;
            base.OnConnectionLost(e);
        }

        /// <summary>
        /// Static, like _syncDoConnect, so OnConnected runs for one device instance at a time.
        /// </summary>
        [NonSerialized, XmlIgnore] private static object syncOnConnected = new object();
        [NonSerialized, XmlIgnore] private bool isCamerasInitialized = false;
        /// <summary>
        /// Order matters: model and channel count come from DeviceRs.Info, UpdateCameras needs
        /// Info.ChannelNum before I/O, names and stream states are applied, and stream sync needs
        /// the cameras built. Any exception skips the rest of the steps, but the finally block
        /// still saves when a value changed.
        /// </summary>
        protected override void OnConnected(DeviceEventArgs e)
        {
            lock (syncOnConnected)
            {
                try
                {
                    base.OnConnected(e);
                    // Only replaces Name while it still equals the type's default, so a name the
                    // user set is kept.
                    if (Name == DeviceTypeSupported.Dictionary[Type])
                        GetDeviceNameFromConfiguration();
                    UpdateModelName();

                    UpdateTotalChannelsCount();

                    UpdateCameras();
                    UpdateOutputsCount();
                    UpdateInputsCount();
                    if (DeviceRs != null && DeviceRs.Info != null)
                    {
                        if (DeviceRs.Info?.DevVer == null || DeviceRs.Info.DevVer.Contains("V7"))   // Skip if not support API. For example: NVR-4532 V7.0.2.78 not implement API
                            _apiClient = null;
                        else
                            _apiClient?.Start(Address.GetIP().ToString(), Login, Password);

                        // Runs only when Info is present; a changed analog count marks the
                        // configuration for saving and changes GetPoints.
                        UpdateAnalogChannelsCount();

                        // Each online-status change from the recorder re-runs StreamStatusUpdated.
                        DeviceRs.StreamOnlineStatusUpdated = delegate ()
                        {
                            StreamStatusUpdated();
                        };
                    }

                    // A false result is written to both the system exception log and the device
                    // logger.
                    if (DeviceRs.UpdateRecInfoSafely() == false)
                    {
                        Root.LogSystemObject.AddLogException("Error call " + nameof(DeviceRs.UpdateRecInfoSafely) + " method ");
                        Logger?.Log("UpdateRecInfoSafely FALSE");
                    }

                    // On the first connection this runs even with dynamic updating off; later
                    // connects run it only when it is on.
                    if (firstConnection || IsDynamicUpdateStreamStateActive)
                        StreamStatusUpdated();
                }
                catch (Exception)
                {
                }
                finally
                {
                    try
                    {
                        // Saving happens at most once per OnConnected, no matter how many Update
                        // methods set the flag.
                        if ((saveChanges == true))
                        {
                            Quasaren.Save.Configuration.SaveDevicesRequest();
                            saveChanges = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        saveChanges = false;
                    }
                }
            }
        }
        /// <summary>
        /// Compares with the stored value so the configuration is only saved when the recorder
        /// reports a different analog count.
        /// </summary>
        private void UpdateAnalogChannelsCount()
        {
            if (DeviceRs.Info != null)
            {
                var newAnalogChannelsCount = DeviceRs.Info.AnalogChNum;
                if (AnalogChannelsCount != newAnalogChannelsCount)
                {
                    AnalogChannelsCount = newAnalogChannelsCount;
                    saveChanges = true;
                }
            }
        }

        public DateTime lastDateSuccesedConnection { get; set; }
        public bool lastTryConnectStateRaport { get; set; }
        /// <summary>
        /// After any disconnect the device no longer counts as on its first connection, so later
        /// connects sync streams only when dynamic updating is on.
        /// </summary>
        protected override void OnDisconnected(DeviceEventArgs e)
        {
            AllowToUpdateRecordingsInfoOnce = true;
            base.OnDisconnected(e);
            firstConnection = false;
        }

        /// <summary>
        /// Outputs are only driven while connected; calls made otherwise are ignored.
        /// </summary>
        public override void SetOutput(int ch, bool state)
        {
            if (IsConnected)
                base.SetOutput(ch, state);
        }

        public bool VideoOnDemand { get; set; }
        public bool IsVODsupported { get => false; }

        /// <summary>
        /// Null until the wrapper has read the device info.
        /// </summary>
        public string FirmwareVersion { get => DeviceRs.Info?.DevVer; }

        /// <summary>
        /// Compares by reference against Channels, which is rebuilt on every access; returns -1
        /// when the camera does not belong to this device.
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

        /// <summary>
        /// Builds a motion frame whose payload is a default DataEventMotion.
        /// </summary>
        internal DataFrame CreateMotionFrame()
        {
            HeadFrameEvent hFrameEvent = new HeadFrameEvent();
            hFrameEvent.FrameType = FrameType.Motion;
            DataEventMotion dataEventMotion = new DataEventMotion();
            return new DataFrame(hFrameEvent, dataEventMotion.ToArray());
        }

        /// <summary>
        /// Turns a recorder frame header and payload into a DataFrame: audio ('A'), video ('I' or
        /// 'P') and ROI statistics are handled, and any other frame type returns null.
        /// </summary>
        public DataFrame CreateFrame(RSFrameHead fi, byte[] data, bool isPlayback = false)
        {

            HeadFrame headFrame = null;
            // For audio, fi.Frame holds the RSAudioHead, and the payload in data is preceded by a
            // 4-byte header that is stripped off below.
            if (fi.FrameType == Convert.ToByte('A'))
            {
                HeadFrameAudio hF = new HeadFrameAudio();
                var audioHead = Helpers.ByteArrayToStruct<RSAudioHead>(fi.Frame);

                var sampleRate = (int)audioHead.SampleRate;
                var channels = audioHead.Channels;
                var bitsPerSample = audioHead.BitsPerSample;
                var packetLen = audioHead.PackLen;

                // PackLen includes that 4-byte header; with PackLen 164 the payload is 160 bytes
                // and data must hold at least 164 bytes, else null is returned. A PackLen below 4
                // also returns null.
                long payloadLength = (long)packetLen - 4;
                if (data == null || payloadLength < 0 || payloadLength > data.Length - 4L)
                    return null;

                // A NonSerialized field can be null after binary deserialization, because field
                // initializers do not run then, so the table is rebuilt on demand.
                if (audioDict == null)
                    InitializeAudioCodecsDictionary();

                if (audioDict.ContainsKey((AudioCodec)fi.EncodeType))
                    hF.FrameType = audioDict[(AudioCodec)fi.EncodeType];
                else
                    hF.FrameType = FrameType.aG711_ALaw;
                hF.SamplingFrequency = (ushort)sampleRate;
                hF.BitsPerSample = bitsPerSample;
                hF.Channel = channels;
                // The DataFrame gets only the payload bytes, copied from offset 4 into a new array
                // that replaces data.
                hF.DataLength = packetLen - 4; //no audio head for DataFrame

                byte[] audioPayload = new byte[hF.DataLength];
                Array.Copy(data, 4, audioPayload, 0, hF.DataLength);
                data = audioPayload;
                headFrame = hF;
            }
            else if (fi.FrameType == Convert.ToByte('I') || fi.FrameType == Convert.ToByte('P'))
            {
                // Video frames keep the original payload; only the resolution and frame type come
                // from the RSVideoHead in fi.Frame.
                HeadFrameVideo hF = new HeadFrameVideo();
                var videoHead = Helpers.ByteArrayToStruct<RSVideoHead>(fi.Frame);
                var width = videoHead.Width;
                var height = videoHead.Height;
                hF.Resolution = new Size(width, height);
                hF.FrameType = FrameConverter(fi);
                headFrame = hF;
            }
            else if (fi.FrameType == ((byte)FrameType.RoiStatistic))
            {
                // ROI statistics carry the raw header bytes in Data with FrameSize as the length,
                // while the DataFrame still gets the data array passed in.
                HeadFrameRoiStatistic hf = new HeadFrameRoiStatistic();
                hf.FrameType = FrameType.RoiStatistic;
                hf.Data = fi.Frame;
                hf.FrameLength = (int)fi.FrameSize;
                headFrame = hf;
            }
            else return null;


            // fi.Time is divided by 1000 before being added as milliseconds since 1970-01-01, so a
            // Time of 2,500,000 gives 2,500 ms, which is 00:00:02.5 on that day.
            headFrame.TimeStamp = new DateTime(1970, 1, 1).AddMilliseconds(fi.Time / 1000);
            var frame = new DataFrame(headFrame, data);
            // Playback frames also get DataTimeStamp set to the same instant; live frames leave it
            // unset.
            if (isPlayback)
                frame.DataTimeStamp = new DateTime(1970, 1, 1).AddMilliseconds(fi.Time / 1000);

            return frame;
        }

        /// <summary>
        /// Rebuilds the same codec table as the field initializer, for when the field is null.
        /// </summary>
        private void InitializeAudioCodecsDictionary()
        {
            audioDict = new Dictionary<AudioCodec, FrameType>()
            {
                {AudioCodec.QuasarenAudio, FrameType.Audio3165ksMono},
                {AudioCodec.PCM8,FrameType.aPCM},
                {AudioCodec.DAUdio,FrameType.DAudio},
                {AudioCodec.G711aLaw, FrameType.aG711_ALaw},
                {AudioCodec.G711muLaw,FrameType.aG711_ULaw },
                {AudioCodec.G726_32k, FrameType.aPCM },
                {AudioCodec.G726_40k, FrameType.aPCM },
                {AudioCodec.G726_16k, FrameType.aPCM },
                {AudioCodec.G726_24k, FrameType.aPCM },
            };
        }

        private FrameType FrameConverter(RSFrameHead frame)
        {
            FrameType res = FrameType.vH264_P;
            if (frame.FrameType == Convert.ToByte('I'))
            {
                if (frame.EncodeType == 1 || frame.EncodeType == 2)
                {
                    res = FrameType.vH264_I;
                }
                if (frame.EncodeType == 7 || frame.EncodeType == 8)
                {
                    res = FrameType.vH265_I;
                }
                if (frame.EncodeType == 6)
                {
                    res = FrameType.vMP4_ASP5L_I;
                }
                if (frame.EncodeType == 3)
                {
                    res = FrameType.vMPEG4_I;
                }
            }
            if (frame.FrameType == Convert.ToByte('P'))
            {
                if (frame.EncodeType == 1 || frame.EncodeType == 2)
                {
                    res = FrameType.vH264_P;
                }
                if (frame.EncodeType == 7 || frame.EncodeType == 8)
                {
                    res = FrameType.vH265_P;
                }
                if (frame.EncodeType == 6)
                {
                    res = FrameType.vMP4_ASP5L_P;
                }
                if (frame.EncodeType == 3)
                {
                    res = FrameType.vMPEG4_P;
                }
            }
            if (frame.EncodeType == 4 || frame.EncodeType == 5) //RSEncodeType.JPEG
            {
                res = FrameType.vMJPEG;
            }
            return res;
        }

        /// <summary>
        /// Registered as the preview handler in UpdateCameras; the channel index is the camera
        /// index, covering main and sub streams, and the frame is built without the playback
        /// timestamp.
        /// </summary>
        private void AddPreviewFrame(int ChannelIndex, RSFrameHead Head, byte[] frameData)
        {
            ((NvrRsChannel)Channels[ChannelIndex]).AddFrame(CreateFrame(Head, frameData));
        }

        /// <summary>
        /// Sets the recorded range on one camera: the earliest start on the first recording day
        /// through the latest end on the last day. Errors are only logged.
        /// </summary>
        private void UpdateRecInfoForChannel(int channel)
        {
            try
            {
                if (IsConnected && channel % 2 == 0) //only regular streams (not the sub ones)
                {
                    // Days with recordings for this channel; the earliest and latest of them bound
                    // the range.
                    var dates = DeviceRs.Recordings.GetRecordingsDaysForSpecificChannel(channel, 1000);
                    if (dates?.Any() == false)
                        return;

                    var beginDate = dates.Min();
                    var endDate = dates.Max();

                    var beginRecordingsDetails = DeviceRs.Recordings.GetRecordingsDetailsForSpecificDay(beginDate, channel);
                    var endRecordingsDetails = DeviceRs.Recordings.GetRecordingsDetailsForSpecificDay(endDate, channel);

                    // Stops when either boundary day has no recording details, leaving the old
                    // range in place.
                    if (beginRecordingsDetails?.Any() == false || endRecordingsDetails?.Any() == false)
                        return;

                    // The first record is the one with the earliest From on the first day, and the
                    // last is the one with the latest To on the last day, so unsorted details
                    // still give the full span.
                    var firstRecord = beginRecordingsDetails.OrderBy(x => x.From()).FirstOrDefault();
                    var lastRecord = endRecordingsDetails.OrderByDescending(x => x.To()).FirstOrDefault();

                    if (firstRecord == null || lastRecord == null)
                        return;

                    var range = new BelvoRix.Range() { Start = firstRecord.From(), End = lastRecord.To() };
                    (Cameras[channel] as NvrRsChannel).RemoteRecordInfo.RecordFrom = range.Start;
                    (Cameras[channel] as NvrRsChannel).RemoteRecordInfo.RecordTo = range.End;
                }
            }
            catch (Exception ex)
            {
                Logger?.Log("UpdateRecInfoForChannel ERROR", ex, RsLogCategory.Error);
            }
        }

        /// <summary>
        /// Keeps Cameras at twice Info.ChannelNum; with 4 recorder channels there are 8 cameras,
        /// and indices 2i and 2i+1 both wrap recorder channel i.
        /// </summary>
        private void UpdateCameras()
        {
            if (Cameras == null)
                Cameras = [];

            // Preview and alarm handlers are registered once per wrapper, set up by OpenInit
            // clearing the flag, and again whenever the camera count no longer matches.
            if (!isCamerasInitialized || Cameras.Count != DeviceRs.Info.ChannelNum * 2)
            {
                DeviceRs.Preview.InitPreviewHandlers(AddPreviewFrame);
                DeviceRs.AlarmTrigger = AlarmTrigger;
                isCamerasInitialized = true;
            }

            // A count mismatch rebuilds every camera: recorders of the old cameras are closed
            // first, then new NvrRsChannel objects are created, initialized and enabled in index
            // order.
            if (Cameras.Count != DeviceRs.Info.ChannelNum * 2)
            {
                if (Cameras.Count > 0)
                {
                    foreach (var camera in Cameras)
                    {
                        if (camera.Record != null)
                            camera.Record.CloseInit(null);
                    }
                }
                Cameras.Clear();
                for (var i = 0; i < DeviceRs.Info.ChannelNum * 2; i++)
                {
                    var cam = new NvrRsChannel(this, i);
                    Cameras.Add(cam);
                    cam.OpenInit(null);
                    cam.Enabled = true;
                }

                // Stream mode and names are reapplied only after a rebuild, since the new cameras
                // start without them.
                ConfigureStreamMode(this, StreamMode);

                GetStreamNamesFromConfiguration();
            }

            Logger?.Log("UpdateCameras OK");
        }

        /// <summary>
        /// Starts or stops each main and sub stream so it matches whether the camera needs to run
        /// and whether its recorder channel is online. It returns early unless there are exactly
        /// two cameras per online-status entry.
        /// </summary>
        private void StreamStatusUpdated()
        {
            if (DeviceRs == null || Cameras.Count != DeviceRs.ChannelsOnlineStatus.Count() * 2)
                return;


            // When neither dynamic updating nor the first connection applies, no stream is
            // touched, but the first-connection flag is still cleared below.
            if (isDynamicUpdateStreamStateActive || firstConnection)
            {
                for (int i = 0; i < DeviceRs.ChannelsOnlineStatus.Count(); i++)
                {
                    var ch = i * 2; // main stream
                    var chsub = i * 2 + 1; // sub stream

                    // A stream is started only when it should run, its channel is online and
                    // preview is not already running for it; a failed start sets the camera to
                    // Wait.
                    if ((Channels[ch] as NvrRsChannel).ChannelNeedRunning && DeviceRs.ChannelsOnlineStatus[i].online)
                    {
                        if (!DeviceRs.Preview.PreviewStarted[ch])
                        {
                            bool result = DeviceIP.PlayCamera(Cameras[ch], false) == ReturnCode.OK;

                            if (result == false) //Camera will not Play with ErrDeviceTooManyConnections or ErrInternalChannelUnlicensed
                                (Channels[ch] as NvrRsChannel).State = ECameraState.Wait; //Let the ReCheckCamera() method reStart it
                        }
                    }
                    else
                    {
                        // Otherwise the stream is stopped when preview is running or the channel
                        // is offline, so an offline channel is stopped even when preview is not
                        // marked started.
                        if (DeviceRs.Preview.PreviewStarted[ch] || !DeviceRs.ChannelsOnlineStatus[i].online)
                            DeviceIP.AsyncCameraStop(Cameras[ch]);
                    }


                    // Same rule for the sub stream at index 2i+1.
                    if ((Channels[chsub] as NvrRsChannel).ChannelNeedRunning && DeviceRs.ChannelsOnlineStatus[i].online)
                    {
                        if (!DeviceRs.Preview.PreviewStarted[chsub])
                        {
                            bool result = PlayCamera(Cameras[chsub], false) == ReturnCode.OK;

                            if (result == false) //Camera will not Play with ErrDeviceTooManyConnections or ErrInternalChannelUnlicensed
                                (Channels[chsub] as NvrRsChannel).State = ECameraState.Wait;
                        }
                    }
                    else
                    {
                        if (DeviceRs.Preview.PreviewStarted[chsub] || !DeviceRs.ChannelsOnlineStatus[i].online)
                            AsyncCameraStop(Cameras[chsub]);
                    }


                }
            }

            // After the first pass only dynamic updating allows further syncs.
            if (firstConnection)
                firstConnection = false;

            Logger?.Log("StreamStatusUpdated OK");
        }


        /// <summary>
        /// Raises a Started or Finished detection of the given type on one camera, depending on
        /// value. The index must already be a camera index, so callers pass channel × 2 for the
        /// main stream.
        /// </summary>
        public static void AnalyticEventTrigger(AnalysisType type, NvrRsDevice device, int channel, bool value = true)
        {
            try
            {
                var state = value ? SimpleDetectionEventType.Started : SimpleDetectionEventType.Finished;
                var detection = new SimpleAnalysisDetection(type, state);

                // Indices equal to or beyond the camera count are ignored, so an event for a
                // channel that has no camera yet does nothing.
                if (device.Cameras.Count < channel) return;
                if (device.Cameras.Count > channel)
                {
                    AnalysisPacketStatic.SetAnalyticsState(device.Cameras[channel], detection);
                }
            }
            catch (Exception ex)
            {
                device.Logger?.Log("AnalyticEventTrigger ", ex, RsLogCategory.Error);
                Root.LogSystemObject.AddLogException(ex.ToString());
            }
        }

        /// <summary>
        /// Maps API events for recorder channel n onto camera 2n, the main stream; the sub stream
        /// gets no analytics state from here.
        /// </summary>
        private void apiCallback(int channel, bool state, ApiEventType ev, string details)
        {

            if (ev == ApiEventType.VideoMotionDetect) AnalyticEventTrigger(AnalysisType.Motion, this, channel * 2, state);
            if (ev == ApiEventType.SmartMotionDetect) AnalyticEventTrigger(AnalysisType.MotionEsmart51, this, channel * 2, state);
            if (ev == ApiEventType.VideoLostDetect) AnalyticEventTrigger(AnalysisType.VideoNoSignal, this, channel * 2, state);
            if (ev == ApiEventType.FaceListDetectionDetect) AnalyticEventTrigger(AnalysisType.FaceIn, this, channel * 2, state);
            if (ev == ApiEventType.LeftDetect)
                AnalyticEventTrigger(AnalysisType.AttachedItem, this, channel * 2, state);
            // Both invasion and interdiction events count as line crossing.
            if (ev == ApiEventType.InvasionDetect || ev == ApiEventType.InterdictionDetect)
                AnalyticEventTrigger(AnalysisType.LineCrossing, this, channel * 2, state);
            // Both picture-blind and exception events count as video obstruction.
            if (ev == ApiEventType.PictureBlindDetect || ev == ApiEventType.ExceptionDetect)
                AnalyticEventTrigger(AnalysisType.VideoObstruction, this, channel * 2, state);
            if (ev == ApiEventType.ERYDetect)   //ERY (Extreme race and Violence Detection) corresponds to the Fight event
                AnalyticEventTrigger(AnalysisType.Fight, this, channel * 2, state);
            if (ev == ApiEventType.FaceRecognizedDetect)
                AnalyticEventTrigger(AnalysisType.FaceListRecognized, this, channel * 2, state);
            if (ev == ApiEventType.FaceNotRecognizedDetect)
                AnalyticEventTrigger(AnalysisType.FaceListNotRecognized, this, channel * 2, state);
            if (ev == ApiEventType.PedestrianDetect)
                AnalyticEventTrigger(AnalysisType.ObjectDetectionPerson, this, channel * 2, state);
            if (ev == ApiEventType.VehicleExist)
                AnalyticEventTrigger(AnalysisType.ObjectDetectionVehicle, this, channel * 2, state);
            if (ev == ApiEventType.TollgateInfoDetect)
                AnalyticEventTrigger(AnalysisType.ObjectDetectionLicensePlate, this, channel * 2, state);
            if (ev == ApiEventType.FaceDetect)
                AnalyticEventTrigger(AnalysisType.ObjectDetectionFace, this, channel * 2, state);


            // Storage details strings map to disk error types and are logged with a null state,
            // which TriggerEvent treats as an active error with state Lost. Any other string is
            // ignored.
            if (ev == ApiEventType.StorageChanged) //Storages Errors
            {
                if (details == "NoDisk") TriggerEvent(null, StaticTexts.text_NoDisk, DiskErrorTypes.SDCardOut);
                else if (details == "Bad") TriggerEvent(null, StaticTexts.text_Bad, DiskErrorTypes.SDCardBad);
                else if (details == "Full") TriggerEvent(null, StaticTexts.text_DiskFull, DiskErrorTypes.Disk);//so server can correctly change its status
                else if (details == "Unformat") TriggerEvent(null, StaticTexts.text_Unformatted, DiskErrorTypes.SDCardUnformatted);
                else if (details == "ReadOnly") TriggerEvent(null, StaticTexts.text_ReadOnly, DiskErrorTypes.SDCardRO);
                else if (details == "Warning") TriggerEvent(null, StaticTexts.text_Warning, DiskErrorTypes.SDCardWarning);
            }
        }
        /// <summary>
        /// Handles alarms from the wrapper, registered in UpdateCameras; channel n is recorder
        /// channel n, so it maps to camera 2n.
        /// </summary>
        private void AlarmTrigger(int channel, bool state, EventType ev, string description)
        {
            if (Cameras.Count == 0) //without cameras every channel index below would be out of range
                return;



            // Video loss is logged for both the main and the sub stream, and state true logs the
            // video returning.
            if (ev == EventType.videolost)
            {
                Root.LogSystemObject.AddLogDevice(LogType.Warn, Priority.Warning, DevTypes.CAMERA, Confirm.SystemForce, Root.BaseQuasarenRoot.CurrentLogin, this, Channels[channel * 2] as ICamera, state ? Quasaren.Common.Static.StaticTexts.text_AnalogVideoReturned : Quasaren.Common.Static.StaticTexts.text_AnalogVideoLost);
                Root.LogSystemObject.AddLogDevice(LogType.Warn, Priority.Warning, DevTypes.CAMERA, Confirm.SystemForce, Root.BaseQuasarenRoot.CurrentLogin, this, Channels[channel * 2 + 1] as ICamera, state ? Quasaren.Common.Static.StaticTexts.text_AnalogVideoReturned : Quasaren.Common.Static.StaticTexts.text_AnalogVideoLost);
            }
            if (ev == EventType.motion)
            {
                AnalyticEventTrigger(AnalysisType.Motion, this, channel * 2, state);
            }
            if (ev == EventType.signLost)
            {
                AnalyticEventTrigger(AnalysisType.MotionEsmart51, this, channel * 2, state);
            }
            if (ev == EventType.offline)
            {
                AnalyticEventTrigger(AnalysisType.VideoNoSignal, this, channel * 2, state);
            }
            if (ev == EventType.tamper)
            {
                AnalyticEventTrigger(AnalysisType.VideoObstruction, this, channel * 2, state);
            }
            if (ev == EventType.face)
            {
                AnalyticEventTrigger(AnalysisType.FaceIn, this, channel * 2, state);
            }
            // Intrusion is reported as MotionEsmart51, the same type as signLost.
            if (ev == EventType.intrusion)
            {
                AnalyticEventTrigger(AnalysisType.MotionEsmart51, this, channel * 2, state);
            }
            if (ev == EventType.urgency)
            {
                AnalyticEventTrigger(AnalysisType.ObjectDetectionPerson, this, channel * 2, state);
            }
            if (ev == EventType.exception)
            {
                AnalyticEventTrigger(AnalysisType.VideoNoSignal, this, channel * 2, state);
            }
            if (ev == EventType.infraredIntrusion)
            {
                AnalyticEventTrigger(AnalysisType.ObjectDetectionPerson, this, channel * 2, state);
            }
            if (ev == EventType.hover)
            {
                AnalyticEventTrigger(AnalysisType.AbandonedItems, this, channel * 2, state);
            }
            if (ev == EventType.left)
            {
                AnalyticEventTrigger(AnalysisType.AttachedItem, this, channel * 2, state);
            }
            if (ev == EventType.traverseLine)
            {
                AnalyticEventTrigger(AnalysisType.LineCrossing, this, channel * 2, state);
            }
            if (ev == EventType.mixCrowdsAndFight)
            {
                AnalyticEventTrigger(AnalysisType.Fight, this, channel * 2, state);
            }
            if (ev == EventType.stepSensor)
            {
                AnalyticEventTrigger(AnalysisType.ObjectDetectionPerson, this, channel * 2, state);
            }
            if (ev == EventType.traffic)
            {
                AnalyticEventTrigger(AnalysisType.ObjectDetectionVehicle, this, channel * 2, state);
            }
            // Unlike the API storage events, this passes the alarm state on to TriggerEvent.
            if (ev == EventType.storageWarning)
            {
                TriggerEvent(state, StaticTexts.text_LogHDWarning);//so server can correctly change its status
            }
        }

        /// <summary>
        /// Writes an HDD status log for this device and raises the HDD error when state is null or
        /// true.
        /// </summary>
        private void TriggerEvent(bool? state, string description, DiskErrorTypes alarmType = DiskErrorTypes.HddWarning)
        {
            if (!state.HasValue || state.Value)
                TriggerHddError();

            // Maps the state to the log: true gives Return, false gives Unknown and null gives
            // Lost.
            EventState evState = EventState.Lost;

            if (state == true)
                evState = EventState.Return;
            else if (state == false)
                evState = EventState.Unknown;

            Root.LogSystemObject.AddDeviceLog(new Quasaren.Common.Structs.DeviceLog
            {
                LogType = LogType.HDStatus,
                Priority = Priority.Warning,
                DevType = DevTypes.StorageAgentOldNvr,
                Confirm = Confirm.SystemAuto,
                CurrentLogin = Root.BaseQuasarenRoot.CurrentLogin,
                Parent = this,
                QuasarenObj = null,
                Note = description,
                ImagePath = "",
                EventSubtype = (int)alarmType,
                EventSate = evState
            });
        }

        /// <summary>
        /// Tells the base class that this device reports HDD errors.
        /// </summary>
        public override bool HddErrorEventSupported => true;
        /// <summary>
        /// Reads the wrapper's HDD error flag on each access.
        /// </summary>
        public ParamStatus HddStatus => DeviceRs.IsHddError ? ParamStatus.Error : ParamStatus.Ok;

        /// <summary>
        /// Adds outputs only when fewer exist than Info.AlarmOutNum, so when the count already
        /// matches the list is left alone.
        /// </summary>
        private void UpdateOutputsCount()
        {
            if (DIO.Outputs.Count < DeviceRs.Info.AlarmOutNum)
                for (var i = 0; i < DeviceRs.Info.AlarmOutNum; i++)
                    DIO.Outputs.Add(new DO(this, i));
        }

        /// <summary>
        /// Any difference in the input count rebuilds the whole input list from the recorder's
        /// AlarmInNum.
        /// </summary>
        private void UpdateInputsCount()
        {
            if (DIO.Inputs.Count != DeviceRs.Info.AlarmInNum)
            {
                DIO.Inputs.Clear();
                for (var i = 0; i < DeviceRs.Info.AlarmInNum; i++)
                    DIO.Inputs.Add(new DI(this, i));
            }
        }

        /// <summary>
        /// Copies each recorder channel name onto both its cameras; channels without a name keep
        /// their current names, and errors such as a camera count below twice the status count are
        /// only logged.
        /// </summary>
        public void GetStreamNamesFromConfiguration()
        {
            try
            {
                if (DeviceRs.RemoteChannelsStatus == null)
                    return;

                for (int i = 0; i < DeviceRs.RemoteChannelsStatus.Length; i++)
                {
                    if (DeviceRs.RemoteChannelsStatus[i].chnName_EX != null)
                    {
                        Cameras[i * 2].Name = DeviceRs.RemoteChannelsStatus[i].chnName_EX;
                        Cameras[i * 2 + 1].Name = DeviceRs.RemoteChannelsStatus[i].chnName_EX;
                    }
                }

                Logger?.Log("GetStreamNamesFromConfiguration OK");

            }
            catch (Exception ex)
            {
                Logger?.Log("GetStreamNamesFromConfiguration ERROR", ex, RsLogCategory.Error);
            }
        }

        /// <summary>
        /// Needs DeviceRs.Info to be loaded; OnConnected only calls it while Name still has the
        /// default type name.
        /// </summary>
        public void GetDeviceNameFromConfiguration()
        {
            Name = DeviceRs.Info.DevName;
        }

        /// <summary>
        /// Forwards to Logger.OnLog, so it can only be used after OpenInit has created the logger.
        /// </summary>
        [XmlIgnore]
        public Action<string> Log
        {
            get
            {
                return Logger.OnLog;
            }
            set
            {
                Logger.OnLog = value;
            }
        }

        /// <summary>
        /// Keys are hardware version strings from the recorder's extra info and values are the
        /// model names stored in NvrModel; one model can have several keys.
        /// </summary>
        [NonSerialized, XmlIgnore]
        public static Dictionary<string, string> NvrModelByHardware = new Dictionary<string, string>()
        {
            //NVR-4104-H1-SET
            { "DM-354","NVR-4104-H1-SET" },
            //NVR-4108-H1 /F
            { "DM-369","NVR-4108-H1" },
            //NVR-4116-H1
            { "DM-368","NVR-4116-H1" },
            //NVR-4116-H1/F-II
            { "DM-448","NVR-4116-H1/F-II" },
            //NVR-4204P4-H1
            { "DM-308","NVR-4204P4-H1" },
            { "DM-323","NVR-4204P4-H1" },
            //NVR-4204P4-H1/F
            { "DM-357","NVR-4204P4-H1/F" },
            //NVR-4204P4-H1/F-II
            { "DM-453","NVR-4204P4-H1/F-II" },
            // NVR-4308P8-H1
            { "DM-331","NVR-4308P8-H1" },
            //NVR-4408P8-H1/F
            { "DM-370","NVR-4408P8-H1/F" },
            //NVR-4408P8-H1/F-II
            { "DM-443","NVR-4408P8-H1/F-II" },
            //NVR-4416P16-H2/F
            { "DM-363","NVR-4416P16-H2/F" },
            //NVR-4416P16-H2/F-II
            { "DM-439","NVR-4416P16-H2/F-II" },
            //NVR-4532-H4/F
            { "DM-266","NVR-4532-H4/F" },
            //NHDR-4104AHD
            { "DM-391","NHDR-4104AHD" },
            //NHDR-4104-H1
            { "DM-444","NHDR-4104-H1" },
            //NHDR-4108AHD
            { "DM-385","NHDR-4108AHD" },
            //NHDR-4108-H1
            { "DM-441","NHDR-4108-H1" },
            //NHDR-4116AHD
            { "DM-384","NHDR-4116AHD" },
            //NHDR-4116-H2
            { "DM-440","NHDR-4116-H2" },
            //NHDR-4304AHD
            { "DM-371","NHDR-4304AHD" },
            //NHDR-4304-H1
            { "DM-442","NHDR-4304-H1" },
            //NHDR-4308AHD
            { "DM-372","NHDR-4308AHD" },
            //NHDR-4308-H1
            { "DM----","NHDR-4308-H1" },
            //NHDR-4308-H2
            { "DM-445","NHDR-4308-H2" },
            //NHDR-4316AHD
            { "DM-390","NHDR-4316AHD" },
            // NHDR-ROS32-H2
            { "DM-300","NHDR-ROS32-H2" },
            //NVR-4532-H4/F-II
            { "DM-470","NVR-4532-H4/F-II" },

            {"2M040A","NVR-4416P16-H2/F-II" },
            {"DM-456","NVR-4108-H1/F-II" },
            {"2M002A","NVR-4108-H1/F-II" },
            {"2M037A","NVR-4116-H1/F-II" },
            {"1M031A","NHDR-4108-H1" },
            {"DM-486","NHDR-4116-H2/F"  },
            {"2M039A","NVR-4408P8-H1/F-II" },
            {"2M034A","NVR-4532-H4/F" },
            {"2M043A","NVR-4204P4-H1/F-II" },
            {"1M032A","NHDR-4104-H1" },
            {"1M005A","NHDR-4304-H1" },
            {"1M001A","NHDR-4116-H2/F" },
            {"1M011A","NHDR-4308-H2" },
        };
    }

}
