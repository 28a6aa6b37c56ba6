/*
 * Implements one camera stream channel: its configuration, its state machine, a worker thread that
 * drains a shared frame buffer, recording with pre-alarm buffering and schedules, RTSP/RTP
 * forwarding, snapshots, PTZ and fisheye control, and polled alarm inputs. A derived class puts
 * frames into DataBuffer through FillBuffer or AddDataFrame. PlayLive starts the worker, whose
 * Work loop reads each new frame once, updates statistics, feeds the recorder and, once RTSP is
 * enabled and a key frame has been seen, feeds the RTP tracks. Every change made through the State
 * setter runs OnStateChanged, which sets the status text, logs stream loss and recovery, and stops
 * the worker on Stop. A division stream takes many settings from its main stream, and the nested
 * input classes turn camera conditions into one-poll ON pulses.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Seldelor.Utilities.Date;
using Newtonsoft.Json;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Comunicate;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Base.InputOutput;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.Devices.Alarm;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Interfaces.InputOutput.Common;
using Quasaren.Common.Interfaces.InputOutput.Recorder;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Net;
using Quasaren.Common.QuasarenLogger;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices.Camera;
using Quasaren.Devices.Camera.ImageCache;
using Quasaren.Devices.VirtualCamera;
using Quasaren.FileSystem.Recorder;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Rtp.Tracks;
using Quasaren.Net.TorreTo.Sdp;
using Quasaren.PTZcontrol;
using Quasaren.Vss.DataStream;
using Quasaren.Vss.Devices;
using Quasaren.Vss.Enums;
using StaticTexts = Quasaren.Common.Static.StaticTexts;
using Time = Quasaren.Common.Static.Time;
using Version = Quasaren.Common.Static.Version;

namespace Quasaren.Devices;
using Root = global::Quasaren.Common.Root;

/// <summary>
/// Fields marked NonSerialized come back with default values after binary deserialization, because
/// field initializers do not run then. That is why many getters below create their object on first
/// use instead of trusting the initializer.
/// </summary>
[Serializable]
public abstract class CameraChannel : QuasarenObject, ICamera, ICameraStream, ILiveStream, IPos, IRtpMediaSource, IPictureSource,
    IRecorderInfo,
    IStatusReport, ICameraPTZ, IFisheyeSource, IInputElementList
{
    /// <summary>
    /// Inclusive bounds that SetBufforSize clamps the frame buffer size to. MAX_BUFFER_SIZE (500)
    /// is also used as a plain interval by the Work loop's half-second tick and as the audio wait
    /// in WaitForVideoRtpTrack.
    /// </summary>
    public const int MIN_BUFFER_SIZE = 50;
    public const int MAX_BUFFER_SIZE = 500;

    /// <summary>
    /// Default English texts, set in the static constructor and then passed to the translator, so
    /// at run time these public fields may hold translated text.
    /// </summary>
    public static string text_CameraDefaultName;
    public static string text_LogRecordPanicOn;
    public static string text_LogRecordScheduleOn;
    public static string text_LogRecordOff;
    public static string text_LogMotionDetected;
    public static string text_LogComunicateDetected;
    public static string text_ScheduleRecordOn;
    public static string text_ScheduleRecordOff;
    public static string text_playCamera;
    public static string text_cameraChannelClosing;
    public static string text_closingDescription;
    public static string text_closingRecorderPath;
    public static string text_cameraChannelClosed;
    public static string text_InitCamera;
    public static string text_RecorderPath;
    public static string text_Description;
    public static string text_StateGoToLive;
    public static string text_StateLiveLost;
    public static string text_StreamDefaultName;

    /// <summary>
    /// Created by InitVar when it is still null, so a channel restored without it gets a fresh one
    /// on initialisation.
    /// </summary>
    protected PTZ ptzPacketMaker;
    [Obsolete] protected Analytics[] analytics;
    protected ThermalAnalytics[] thermalAnalytics;

    private const int videoKeyFrameTimeLimit = 5;
    /// <summary>
    /// Prefix of generated RTSP paths; GetNewRtspPath appends a number to it, giving paths such as
    /// stream_4, and GetIndexFromDefaultPath strips it again.
    /// </summary>
    private const string defalutBasePath = "stream_";
    /// <summary>
    /// Process-wide map from RTSP path to the QuasarenId of the channel that owns it. Every read
    /// and write locks the dictionary itself, so two channels can never both register the same
    /// path.
    /// </summary>
    private static Dictionary<string, int> REGISTERED_RTSP_PATHS;

    /// <summary>
    /// Current camera state. _lastState holds the value it had before the most recent real change,
    /// and only the State setter writes it.
    /// </summary>
    private ECameraState _state;
    [NonSerialized] private ECameraState _lastState;

    /// <summary>
    /// Stored RTSP path. Reading it through IRtpMediaSource.Path first fills in a generated default
    /// when it is null or empty; GetPathWithoutGenerateDefaultName returns it untouched.
    /// </summary>
    private string _rtspPath;

    private bool _rtspEnable;
    private bool _videoStreamEnable;
    private bool _audioStreamEnable;
    private bool _otherStreamEnable;
    private bool _bIsAudioIn;
    private bool _bIsAudioOut;
    private bool _bAllowRtspUnauthorized;

    /// <summary>
    /// True once the H.264 track accepted its configuration from an I-frame; InitializeRtpStreams
    /// and the start of Work reset it so the next I-frame supplies the configuration again.
    /// </summary>
    [NonSerialized]
    private bool _bInitRtspForH264;

    /// <summary>
    /// RTP tracks keyed by stream type, so there is at most one video, one audio and one events
    /// track. Code that reads or changes the list locks the list object itself.
    /// </summary>
    [NonSerialized]
    private SortedList<StreamType, IRtpMediaTrack> _tracks;

    [NonSerialized]
    private Mpeg4ConfigRtsp _mpeg4Config;

    /// <summary>
    /// Shared frame buffer: the derived class adds frames, and the Work loop reads them in order
    /// through the _currnetRecFrame cursor.
    /// </summary>
    [NonSerialized]
    private DataItemBuffer _dataBuffer;
    /// <summary>
    /// Latest full video frame, set only through the LastVideoKeyFrame property, which ignores
    /// frames that are not full frames.
    /// </summary>
    [NonSerialized]
    private IDataItem _lastRecivingFullFrameDataItem;
    [NonSerialized]
    private Thread _thrWork;
    [NonSerialized]
    private object _syncRun;

    /// <summary>
    /// Per-type frame ID counters used by AddDataFrame when it generates IDs; OnWorkBegin resets
    /// all three to zero at the start of each run.
    /// </summary>
    [NonSerialized] private uint _idAudio = 0;
    [NonSerialized] private uint _idEvents = 0;
    [NonSerialized] private uint _idVideo = 0;

    private bool _isFisheyeFixed;
    private bool _enabledPtz;
    /// <summary>
    /// Main stream this channel belongs to when it is a division stream; null means the channel is
    /// its own main, and the StreamMain getter then returns this.
    /// </summary>
    private ICameraStream _streamMain;
    [NonSerialized]
    private List<RectangleF> _maskRectangles;
    private ICameraStream _streamDivision;
    [NonSerialized]
    private MotionZone[] _motionZones;
    private AspectRatio _videoAspectRatio;
    [NonSerialized]
    private Common.Interfaces.IVideoParams _videoControl;
    /// <summary>
    /// Last event ID given out per frame type by AddEventFrame; OnStartPlayLive replaces it with an
    /// empty map at each run.
    /// </summary>
    [NonSerialized]
    private ConcurrentDictionary<FrameType, int> _dictEventId;
    /// <summary>
    /// Saved identifier of the chosen schedule; the Schedule getter uses it to find the schedule
    /// object again after loading.
    /// </summary>
    private Guid _scheduleGUID;
    [NonSerialized]
    private Schedule _schedule;
    /// <summary>
    /// Pending delayed stream-lost task. Setting it back to null cancels the task, which a newly
    /// processed video frame in Work and StopLive both do.
    /// </summary>
    [NonSerialized] private Task _actionStreamLost = null;
    /// <summary>
    /// Schedule state for the live frame flow, rebuilt at each Work start. _tmpScheduleInfo is a
    /// second instance that RecBuffer fills per buffered frame so re-checking the schedule does not
    /// disturb the live one.
    /// </summary>
    [NonSerialized]
    private ScheduleRun _schInfo;
    [NonSerialized]
    private ScheduleRun _tmpScheduleInfo;
    [NonSerialized]
    private GroupOfDecodedFrames _groupFrames;
    /// <summary>
    /// Last video frame sent to RTP; AddVideoFrameToRtpStream compares frame IDs with it to find
    /// gaps, and a gap or reinitialisation sets _rtpStreamNewSegment so sending resumes only at a
    /// key frame.
    /// </summary>
    [NonSerialized]
    private DataFrame _lastVideoRtpFrame = null;
    [NonSerialized]
    private bool _rtpStreamNewSegment = false;
    /// <summary>
    /// Time of the last PlayLive attempt, used to hold back retries while the camera reports its
    /// connection limit exceeded.
    /// </summary>
    [NonSerialized]
    private DateTime _timestampLastPlayAttempt = DateTime.MinValue;
    [NonSerialized]
    private object _syncActiveConnection;

    private Input_MotionDetection input_MotionDetection = null;
    private Input_ComunicateDetection input_ComunicateDetection = null;
    private Input_ExtendedMotionDetection input_ExtendedMotionDetection = null;
    private Input_ExtendedAnalytics input_ExtendedAnalytics = null;
    private Input_CounterMotionDetection input_CounterMotionDetection = null;
    private Input_StreamLost input_StreamLost = null;
    private Input_StreamRecovered input_StreamRecovered = null;
    private Input_ThermalExtras input_Termal = null;
    private Input_ThermalWithAreasExtras input_TermalWithAreas = null;
    private Input_AlarmCommand input_AlarmCommand = null;

    /// <summary>
    /// Called on every pass of the Work loop. A derived class returns ReturnCode.CamFrameAdd when
    /// it put new data in DataBuffer, which marks a frame as received and keeps the loop from
    /// sleeping on that pass.
    /// </summary>
    protected abstract ReturnCode FillBuffer();

    /// <summary>
    /// Raised once per Work loop pass on the worker thread; any exception thrown by a handler is
    /// caught and dropped by the loop.
    /// </summary>
    [field: NonSerialized]
    public virtual event CameraEventHandler LoopThread;

    /// <summary>
    /// Sets the default texts and creates the RTSP path registry before any instance exists, then
    /// hands the static strings to the translator.
    /// </summary>
    static CameraChannel()
    {
        text_CameraDefaultName = "Camera";
        text_LogRecordPanicOn = "Panic record on";
        text_LogRecordScheduleOn = "Schedule record on";
        text_LogRecordOff = "Recording off";
        text_LogMotionDetected = "Motion detected";
        text_LogComunicateDetected = "Comunicate detected";
        text_ScheduleRecordOn = "Recording from schedule on";
        text_ScheduleRecordOff = "Recording from schedule off";
        text_playCamera = "Play camera";
        text_cameraChannelClosing = "CameraChannel: Closing... ";
        text_closingDescription = "Description: ";
        text_closingRecorderPath = "Recoredr path : ";
        text_cameraChannelClosed = "CameraChannel: Closed.";
        text_InitCamera = "Initialize camera {0}: {1} ";
        text_RecorderPath = "Recoredr path : ";
        text_Description = "Description: ";
        text_StateGoToLive = "Initializing...";
        text_StateLiveLost = "Stream lost";
        text_StreamDefaultName = "Stream";
        REGISTERED_RTSP_PATHS = new Dictionary<string, int>();
        Globalizator.Globalizator.TranslateStaticStrings(typeof(CameraChannel), "");
    }

    /// <summary>
    /// Parameters for switching the camera frame rate between normal and alarm values during
    /// recording; the Work loop reads them through DynamicFPS.
    /// </summary>
    internal DynamicFPSParams dynamicFPS = new DynamicFPSParams();

    [NonSerialized] protected DateTime timestampLastPtzCommand = DateTime.MinValue;

    /// <summary>
    /// Worker run flag. StartThread sets it, the Work loop ends when it is cleared, and PlayLive
    /// reads it after DoPlayLive to detect a worker that ended while connecting.
    /// </summary>
    [NonSerialized] protected bool isRunning = false;

    /// <summary>
    /// Lock object for UpdateBuffer's Monitor.Pulse; OpenInit replaces it with a new object.
    /// </summary>
    [NonSerialized] protected object pulseDataReady = new object();

    [NonSerialized] protected bool isRtspH265Initialized = false;

    protected Recorder record = null;

    /// <summary>
    /// Reset to 0 by DoPlayLive and set to 1 by ActiveConnectionCountIncrease.
    /// </summary>
    [NonSerialized] protected int frameNumber = 0;

    protected List<MotionRegion> motionRegions = new List<MotionRegion>();

    private DateTime _lastConnectionStamp = DateTime.MinValue;

    /// <summary>
    /// Live and total RTSP connection counts, changed under _syncActiveConnection; OnStopPlayLive
    /// sets the live count back to zero.
    /// </summary>
    [NonSerialized] private int _activeConnectionCount = 0;
    [NonSerialized] private int _totalConnectionCount = 0;

    private bool _debugMode = false;

    private int _id = -1;

    private byte _ptzId = 0;

    private byte _ptzKeyboardSpeed = 30;

    /// <summary>
    /// Read cursor into DataBuffer for the Work loop. Work, SetBufforSize and InitializeObjects
    /// move it to the newest frame, so frames already buffered before that point are skipped.
    /// </summary>
    [NonSerialized] private int _currnetRecFrame = 0;
    private RecMode _recordMode = RecMode.Timer;
    private PTZprotocolType _ptzProtocol = PTZprotocolType.Unknown;

    private bool _isDisabled = false;
    private bool _isSequence = true;
    private bool _isInFilter = true;

    /// <summary>
    /// Saved buffer size; InitVar reapplies it when it creates a new DataItemBuffer.
    /// </summary>
    private int _bufforSize = MIN_BUFFER_SIZE;

    /// <summary>
    /// Count of one-second ticks in a row during PlayLive in which no video frame arrived for 7
    /// seconds; from the fourth such tick on, Work emits a cameraGetLost event on each tick.
    /// </summary>
    [NonSerialized] private int _noVideo = 0;
    [NonSerialized] private PosBufferClass _posBufferObject = new PosBufferClass();

    private int _streamDivisionQuasarenId = -1;
    private CameraStreamMode _cameraStreamMode = CameraStreamMode.MainMode;
    [NonSerialized] private Size _videoResolution = Size.Empty;
    /// <summary>
    /// Time of the last forced recording request; DateTime.MinValue means no request is pending.
    /// ForceRecording measures its window from here.
    /// </summary>
    [NonSerialized] private DateTime _timeStampLastForce = DateTime.MinValue;
    [NonSerialized] private bool _forceRecordingWas = false;

    /// <summary>
    /// Pre-alarm and post-alarm settings read by ForceRecording, the pre-buffer and the schedule
    /// run.
    /// </summary>
    private StreamRecordingSettings _recorderSettings = new StreamRecordingSettings(3, 5);
    [NonSerialized] private ParamStatus _hddStatus = ParamStatus.NameColorUnknown;
    [NonSerialized] [Obsolete] private bool _streamWaslost = false;
    /// <summary>
    /// Time of the last successful write; IsRecording reports false once it is more than 5 seconds
    /// old.
    /// </summary>
    [NonSerialized] private DateTime _lastRecordTime = DateTime.MinValue;
    /// <summary>
    /// Resolution, codecs and audio format first seen on the RTP path since the last
    /// InitializeRtpStreams; a later frame that differs makes the RTP streams start again.
    /// </summary>
    [NonSerialized] private Size _rtpVideoResolution = Size.Empty;
    [NonSerialized] private Codec _rtpVideoCodec = Codec.Unknown;
    [NonSerialized] private Codec _rtpAudioCodec = Codec.Unknown;
    [NonSerialized] private int _rtpAudioFrequency = 0;
    [NonSerialized] private int _rtpAudioBit = 0;
    /// <summary>
    /// False until InitializeRtpStreams has run for the current RTSP session; Work calls it before
    /// forwarding the first frame.
    /// </summary>
    [NonSerialized] private bool _rtspInitialized = false;

    [XmlIgnore]
    public StreamDescribe StreamInfo { get; protected set; } = new StreamDescribe();

    /// <summary>
    /// Input elements of this channel keyed by slot number, built by InitInputsCollection.
    /// </summary>
    [NonSerialized] protected Dictionary<int, IInputBaseElement> keyList = null;

    public CameraChannel(IDevice owner, int id) : base(owner as QuasarenObject)
    {
        Record.CameraChannel = this;
        // Kept as the channel number when no device is set (see Number) and exposed as Index.
        _id = id;
    }

    public object SyncRun
    {
        get
        {
            // Created here rather than by an initializer because the field is NonSerialized and
            // would be null after deserialization.
            if (_syncRun == null) _syncRun = new object();
            return _syncRun;
        }
    }

    public virtual CameraChannel.DynamicFPSParams DynamicFPS
    {
        get
        {
            // Recreated if a loaded configuration left it null, so callers can read DynamicFPS.On
            // without a null check.
            if (dynamicFPS == null)
                dynamicFPS = new DynamicFPSParams();
            return dynamicFPS;
        }
        set => dynamicFPS = value;
    }

    public virtual bool IsPanic => Root.IsPanic;

    /// <summary>
    /// Returns this channel when no main stream is linked, so callers never get null. The setter
    /// refuses a division stream as main and stores null instead; when the result is another
    /// channel, this channel switches to DivisionMode. Assigning null leaves the mode unchanged.
    /// </summary>
    [XmlIgnore]
    public ICameraStream StreamMain
    {
        get
        {
            if (_streamMain == null) return this;
            return _streamMain;
        }
        set
        {
            if (value == null || !value.IsDivisionStream) _streamMain = value;
            else _streamMain = null;
            if (StreamMain != this) CameraStreamMode = CameraStreamMode.DivisionMode;
        }
    }

    public DateTime TimestampPosBuffer => PosBufferObject.TimestampPosBuffer;

    /// <summary>
    /// Rebuilds the POS buffer object if deserialization left it null, then returns its line list.
    /// </summary>
    [XmlIgnore]
    public List<PosListView> PosBuffer
    {
        get
        {
            if (_posBufferObject == null)
                _posBufferObject = new PosBufferClass();
            return _posBufferObject.PosBuffer;
        }
    }

    [XmlIgnore]
    public List<RectangleF> MaskRectangles
    {
        get
        {
            if (_maskRectangles == null)
                _maskRectangles = new List<RectangleF>();
            return _maskRectangles;
        }
        set => _maskRectangles = value;
    }

    /// <summary>
    /// Like StreamMain, returns this when no division stream is linked, so HasDivisionStream
    /// compares against this rather than null.
    /// </summary>
    [XmlIgnore]
    public ICameraStream StreamDivision
    {
        get
        {
            if (_streamDivision == null) return this;
            return _streamDivision;
        }
        set => _streamDivision = value;
    }

    /// <summary>
    /// While a division stream is linked, its live QuasarenId is returned; otherwise the stored
    /// value, which OpenInit uses to find the division stream on the device and link it again.
    /// OpenInit tries this only for values above zero.
    /// </summary>
    public int StreamDivisionQuasarenId
    {
        get
        {
            if (StreamDivision != this) return (StreamDivision as ICamera).QuasarenId;
            return _streamDivisionQuasarenId;
        }
        set => _streamDivisionQuasarenId = value;
    }

    /// <summary>
    /// Switching a main channel to AloneMode while its name is blank gives it a unique generated
    /// camera name.
    /// </summary>
    public CameraStreamMode CameraStreamMode
    {
        get => _cameraStreamMode;
        set
        {
            _cameraStreamMode = value;

            if (!IsDivisionStream)
                if (string.IsNullOrWhiteSpace(Name) && value == CameraStreamMode.AloneMode)
                    Name = Root.GetUniqueCameraName();
        }
    }

    /// <summary>
    /// IRtpMediaSource.Enable returns false for a stream in either of these modes, after first
    /// deferring to the main stream when this is a division stream.
    /// </summary>
    public bool IsStreamDisabled
    {
        get
        {
            if (CameraStreamMode == CameraStreamMode.DisabledMode ||
                CameraStreamMode == CameraStreamMode.DivisionMode)
                return true;
            return false;
        }
    }

    /// <summary>
    /// DisabledMode wins: a disabled channel never counts as a division stream even if StreamMain
    /// still points at another channel. Otherwise any linked main stream other than itself makes it
    /// one.
    /// </summary>
    public bool IsDivisionStream
    {
        get
        {
            if (CameraStreamMode == CameraStreamMode.DisabledMode) return false;

            if (StreamMain != null && StreamMain != this) return true;
            return false;
        }
    }

    public bool HasDivisionStream
    {
        get
        {
            if (StreamDivision != null && StreamDivision != this) return true;
            return false;
        }
    }

    /// <summary>
    /// Set from the first video frame of each run, then changed only through OnResolutionChenged.
    /// </summary>
    public Size VideoResolution => _videoResolution;

    public virtual bool IsOpen => record.IsOpen;

    /// <summary>
    /// Local recordings first, then the remote recorder's info if the channel implements
    /// IRemoteRecorder, else DateTime.MinValue; RecordTo falls back to DateTime.MaxValue in the
    /// same way.
    /// </summary>
    public virtual DateTime RecordFrom
    {
        get
        {
            if (HasLocalRecords)
                return record.RecordFrom;
            var info = (this as IRemoteRecorder)?.RemoteRecordInfo;
            if (info != null) return info.RecordFrom;

            return DateTime.MinValue;
        }
    }

    public virtual DateTime RecordTo
    {
        get
        {
            if (HasLocalRecords)
                return record.RecordTo;
            var info = (this as IRemoteRecorder)?.RemoteRecordInfo;
            if (info != null) return info.RecordTo;

            return DateTime.MaxValue;
        }
    }

    public virtual double UsagePercent => record.UsagePercent;

    /// <summary>
    /// Gives an empty array instead of null, so loops such as IsAnalyticDetected need no null
    /// check.
    /// </summary>
    public Analytics[] Analytics
    {
        get
        {
            if (analytics == null)
                analytics = new Analytics[0];
            return analytics;
        }
        set => analytics = value;
    }

    public ThermalAnalytics[] Thermal
    {
        get
        {
            if (thermalAnalytics == null)
                thermalAnalytics = new ThermalAnalytics[0];
            return thermalAnalytics;
        }
        set => thermalAnalytics = value;
    }

    /// <summary>
    /// Reads the field directly so that asking for the count never allocates the array.
    /// </summary>
    public virtual int AnalyticsCount
    {
        get
        {
            if (analytics != null) return analytics.Length;
            return 0;
        }
    }

    /// <summary>
    /// MotionZonesCount is virtual and the base version counts the array itself, so the allocation
    /// here only happens when a derived class reports zones before the array exists.
    /// </summary>
    [XmlIgnore]
    public MotionZone[] MotionZones
    {
        get
        {
            if (MotionZonesCount > 0 && _motionZones == null) InitMotionZones();
            return _motionZones;
        }
        protected set => _motionZones = value;
    }

    public virtual int MotionZonesCount
    {
        get
        {
            if (_motionZones != null) return _motionZones.Length;
            return 0;
        }
    }

    /// <summary>
    /// True during panic, or from PreAlarm seconds before to PostAlarm seconds after the last
    /// forced request. Example: forced at 12:00:00 with PostAlarm 5, it stays true until 12:00:05.
    /// Each read also stores the result in _forceRecordingWas, which the Work loop copies before
    /// reading this property again to detect the end of a forced period.
    /// </summary>
    [XmlIgnore]
    public bool ForceRecording
    {
        get
        {
            if (Root.IsPanic)
            {
                _forceRecordingWas = true;
                return true;
            }

            if (_timeStampLastForce > DateTime.MinValue)
            {
                if (_timeStampLastForce.AddSeconds(-RecorderSettings.PreAlarm) < DateTime.Now &&
                    _timeStampLastForce.AddSeconds(RecorderSettings.PostAlarm) > DateTime.Now)
                {
                    _forceRecordingWas = true;
                    return true;
                }
            }

            _forceRecordingWas = false;
            return false;
        }
        set
        {
            // Setting true starts a new forced window from now; setting false clears the request
            // at once.
            if (value) _timeStampLastForce = DateTime.Now;
            else _timeStampLastForce = DateTime.MinValue;
        }
    }

    public AspectRatio VideoAspectRatio { get => _videoAspectRatio; set => _videoAspectRatio = value; }

    /// <summary>
    /// Playback preview needs recordings on the division stream: either this main stream has a
    /// division stream with records, or this channel is a division stream with records.
    /// </summary>
    public virtual bool PreviewPlaybackEnabled
    {
        get
        {
            if (HasDivisionStream && ((CameraChannel)StreamDivision).HasRecords)
                return true;
            if (IsDivisionStream && HasRecords) return true;
            return false;
        }
    }

    /// <summary>
    /// Rebuilt from the schedule's PreAlarm and Interval only when the settings are null, which a
    /// loaded configuration or an explicit null assignment can cause.
    /// </summary>
    public StreamRecordingSettings RecorderSettings
    {
        get
        {
            if (_recorderSettings == null)
                if (Schedule != null)
                    _recorderSettings = new StreamRecordingSettings(Schedule.PreAlarm, Schedule.Interval);
            return _recorderSettings;
        }
        set => _recorderSettings = value;
    }

    /// <summary>
    /// Matches the first two characters of the recorder root folder against the drive list.
    /// Example: a root of D:\rec looks for a drive containing "D:"; no match gives NameColorError,
    /// and no root folder gives NameColorUnknown.
    /// </summary>
    public ParamStatus HddStatus
    {
        get
        {
            if (string.IsNullOrEmpty(Record?.RootFolder))
                return ParamStatus.NameColorUnknown;
            if (!string.IsNullOrEmpty(Record?.RootFolder))
            {
                var diskResult =
                    Root.CurrentHddStatus.FirstOrDefault(x => x.Drive.Contains(Record?.RootFolder.Substring(0, 2)));
                if (diskResult == null) return ParamStatus.NameColorError;
                _hddStatus = diskResult.Status;
            }

            return _hddStatus;
        }
    }

    public virtual bool HasAudioLightIOAlarm => false;

    /// <summary>
    /// False for any device that is not an IP device, as well as for a disconnected one.
    /// </summary>
    public bool IsDeviceConnected
    {
        get
        {
            if (Device is IDeviceIP device)
                if (device.IsConnected)
                    return true;
            return false;
        }
    }

    /// <summary>
    /// NeedRunning is virtual, so a derived class that returns false is never reported as playing,
    /// whatever its state.
    /// </summary>
    public bool IsPlaying => NeedRunning && State == ECameraState.PlayLive;

    public bool IsReadyToPlay => (Device as IDeviceIP).IsConnected;

    /// <summary>
    /// A division stream reports its main stream's setting. Otherwise PTZ counts as enabled
    /// whenever the lens is fisheye, because PtzMove then steers the fisheye view instead of a PTZ
    /// protocol.
    /// </summary>
    public virtual bool EnabledPtz
    {
        get
        {
            if (IsDivisionStream) return ((ICameraPTZ)StreamMain).EnabledPtz;
            return _enabledPtz || IsFisheye;
        }
        set => _enabledPtz = value;
    }

    /// <summary>
    /// Pobiera lub ustawia informację czy kamera posiada obiektyw typu Fisheye.<br/>
    /// - Jeżeli kamera fizycznie posiada obiektyw typu Fisheye oraz <see cref="IsFisheyeFixed"/> ma wartość True i <see cref="FisheyeParams"/> ma wartości innt niż null to wartość właściwości <see cref="IsFisheye"/> zawsze zwraca true.<br/>
    /// - Jeżeli <see cref="IsFisheyeFixed"/> ma wartość False i <see cref="FisheyeParams"/> ma wartość null to wartość właściwości <see cref="IsFisheye"/> zawsze zwraca false oraz <see cref="FisheyeParams"/> pozostaje <c>null</c>.
    /// </summary>
    [XmlIgnore]
    public bool IsFisheye
    {
        get => ((FisheyeParams != null) || IsFisheyeFixed);
        set
        {
            // A fixed fisheye cannot be switched here. Turning it on keeps existing parameters or
            // creates new ones; turning it off drops them and disables PTZ. Parameters whose Width
            // is still 0 are filled on a background task by SetDefaultFisheyeParams from the
            // latest video info.
            if (!this.IsFisheyeFixed) {
                if (value != this.IsFisheye)
                {
                    if (value)
                    {
                        this.FisheyeParams = this.FisheyeParams ?? new FisheyeParameters();
                    }
                    else
                    {
                        this.FisheyeParams = null;
                        this.EnabledPtz = false;
                    }
                    if (FisheyeParams != null && FisheyeParams.Width == 0)
                    {
                        Task.Run(() =>
                        {
                            SetDefaultFisheyeParams();
                        });
                    }
                }
            }
        }
    }

    [XmlIgnore]
    public Common.Interfaces.IVideoParams VideoControl { get => _videoControl; set => _videoControl = value; }
    [XmlIgnore]
    public bool IsFisheyeConfigurationEnabled { get; set; }

    [XmlIgnore]
    public FisheyeParameters FisheyeParams { get; set; }

    /// <summary>
    /// Exposes the parameters only while fisheye configuration is enabled; the setter ignores null,
    /// so it can replace the parameters but never clear them.
    /// </summary>
    public FisheyeParameters FisheyeConfig
    {
        get => IsFisheyeConfigurationEnabled ? FisheyeParams : null;
        set
        {
            if (value != null)
                FisheyeParams = value;
        }
    }

    /// <summary>
    /// Pobiera lub ustawia informację czy kamera posiada obiektyw typu Fisheye i czy parametry zostały zdefiniowane.
    /// </summary>
    [XmlIgnore]
    public bool IsFisheyeFixed
    {
        get => _isFisheyeFixed;
        set
        {
            // Turning the flag on makes sure parameters exist; turning it off leaves any existing
            // parameters in place.
            if (_isFisheyeFixed != value)
            {
                _isFisheyeFixed = value;
                if (_isFisheyeFixed) FisheyeParams = FisheyeParams ?? new FisheyeParameters();
            }
        }
    }

    /// <summary>
    /// Checked in order: a disabled device or DisabledMode always wins, a live stream is always
    /// enabled, and a division stream follows its main stream before the base flag is consulted.
    /// </summary>
    public override bool Enabled
    {
        get
        {
            if (Device != null && !Device.Enabled) return false;
            if (CameraStreamMode == CameraStreamMode.DisabledMode) return false;

            if (State == ECameraState.PlayLive) return true;
            if (IsDivisionStream) return StreamMain.Enabled;
            return base.Enabled;
        }
        set => base.Enabled = value;
    }

    public override string Name
    {
        // A division stream shows its main stream's name followed by a dot and ignores attempts to
        // rename it.
        get
        {
            if (IsDivisionStream) return $"{StreamMain?.Name}{"."}";
            return base.Name;
        }
        set
        {
            if (IsDivisionStream) return;
            // Names on devices that are not IQuasarenDevice are made unique among cameras.
            if (Device != null)
                if (!(Device is IQuasarenDevice) && value != base.Name)
                    value = Root.GetUniqueCameraName(value, this);
            base.Name = value;
        }
    }

    public PTZprotocolType PtzProtocol
    {
        get => _ptzProtocol;
        set => _ptzProtocol = value;
    }

    public byte PtzId
    {
        get => _ptzId;
        set => _ptzId = value;
    }

    public virtual byte PtzKeyboardSpeed
    {
        get => _ptzKeyboardSpeed;
        set => _ptzKeyboardSpeed = value;
    }

    public Guid ScheduleGUID
    {
        get => _scheduleGUID;
        set => _scheduleGUID = value;
    }

    [XmlIgnore]
    public DateTime PtzLastTimeStamp { get; set; }

    [XmlIgnore]
    public int PtzLastPriority { get; set; }

    [XmlIgnore]
    public int PtzLastId { get; set; }

    [XmlIgnore]
    public string StatusPTZ { get; set; }

    [XmlIgnore]
    public Schedule Schedule
    {
        // A division stream uses its main stream's schedule. Otherwise it is looked up by GUID,
        // then the first global schedule is used, then a new one, which joins the global schedules
        // (saved with them). The setter keeps the GUID in step so the choice is saved.
        get
        {
            if (IsDivisionStream) return ((ICamera)StreamMain).Schedule;
            if (_schedule == null)
            {
                if (!ScheduleGUID.Equals(Guid.Empty))
                {
                    // If no schedule has this GUID, _schedule stays null and the lookup runs again
                    // on the next read.
                    Schedule = Root.RecorderSchedules.FindByGUID(ScheduleGUID);
                }
                else if (Root.RecorderSchedules.Count > 0)
                {
                    Schedule = Root.RecorderSchedules[0];
                }
                else
                {
                    Schedule = new Schedule();
                    Root.RecorderSchedules.Add(_schedule);
                }
            }

            return _schedule;
        }
        set
        {
            // Assigning null also clears the GUID, so the next read falls back to the first global
            // schedule.
            _schedule = value;
            if (value != null)
                ScheduleGUID = value.Identifier;
            else
                ScheduleGUID = Guid.Empty;
        }
    }

    [XmlIgnore]
    public bool DebugMode
    {
        get { return _debugMode; }
        set { _debugMode = value; }
    }

    public override object LockObject => this;

    /// <summary>
    /// Blank while an IP device is disconnected; otherwise the text GetTextState gives for the
    /// current state.
    /// </summary>
    [XmlIgnore]
    public override string TextState
    {
        get
        {
            if (Device is IDeviceIP)
                if (!((IDeviceIP)Device).IsConnected)
                    return "";
            return GetTextState(State);
        }
        set => base.TextState = value;
    }

    [XmlIgnore]
    public IRecorder Record { get => record; set => record = (Recorder)value; }

    public Recorder Recorder
    {
        get => record;
        set => record = value;
    }

    /// <summary>
    /// True with a local recorder folder, or when the channel implements IRemoteRecorder and its
    /// remote info reports recordings.
    /// </summary>
    public virtual bool HasRecords
    {
        get
        {
            if (HasLocalRecords) return true;

            if (this is IRemoteRecorder { RemoteRecordInfo.IsRecord: true })
                return true;
            return false;
        }
    }

    public virtual bool HasLocalRecords => !string.IsNullOrEmpty(Record?.RootFolder);

    /// <summary>
    /// Both conditions are evaluated because the non-short-circuit &amp; is used; it reads Record
    /// without a null check.
    /// </summary>
    public virtual bool IsRecordSpace
    {
        get
        {
            if (Record.IsOpen & Record.AllowWriter)
                return true;

            return false;
        }
    }

    /// <summary>
    /// True only when a recorder exists, the mode is not Disable, the recorder is open and may
    /// write, the worker is running, and the last frame was written under 5 seconds ago. Example:
    /// with the last write at 12:00:00, this turns false after 12:00:05 even if the recorder is
    /// still open. The setter only toggles AllowWriter.
    /// </summary>
    [XmlIgnore]
    public virtual bool IsRecording
    {
        get
        {
            var ret = true;
            if (Record == null) return false;
            if (_recordMode == RecMode.Disable)
                return false;

            ret = Record.IsOpen & Record.AllowWriter;

            if (!isRunning) return false;
            var edgeTimeLimit = _lastRecordTime.AddSeconds(5);
            if (DateTime.Now > edgeTimeLimit) ret = false;
            if (!ret) return false;

            return true;
        }
        set => Record.AllowWriter = value;
    }

    /// <summary>
    /// Position of this channel in the encoder's camera list or the device's channel list, or the
    /// constructor id when no device is set; IndexOf gives -1 if the channel is not in that list.
    /// </summary>
    [XmlIgnore]
    public int Number
    {
        get
        {
            if (Device != null)
            {
                if (Device is VideoEncoderIP ip)
                    return ip.Cameras.IndexOf(this);
                return Device.Channels.IndexOf(this);
            }

            return _id;
        }
    }

    [XmlIgnore]
    public ECameraState LastState { get => _lastState; private set => _lastState = value; }

    [XmlIgnore]
    public virtual DataItemBuffer DataBuffer
    {
        get => _dataBuffer;
        set => _dataBuffer = value;
    }

    /// <summary>
    /// A real change first saves the old value as LastState, then, when a live IP stream loses its
    /// connection, asks the device to mark itself lost if no other stream is active, and finally
    /// runs OnStateChanged. Setting the same value again does nothing.
    /// </summary>
    [Category("Status information")]
    [Browsable(false)]
    public ECameraState State
    {
        get => _state;
        set
        {
            if (_state != value)
            {
                _lastState = _state;
                _state = value;

                if (LastState == ECameraState.PlayLive)
                    if (value == ECameraState.CamGotLostConnection && Device is DeviceIP diP)
                        diP.SetConnectionLostIfNoStreams();
                OnStateChanged(new CameraEventArgs(this));
            }
        }
    }

    [XmlIgnore]
    public List<MotionRegion> MotionRegions
    {
        get => motionRegions;
        set => motionRegions = value;
    }

    [XmlIgnore]
    [JsonIgnore]
    public IDevice Device => parent as IDevice;

    IVssDevice ICameraStream.Device => Device;

    /// <summary>
    /// Watching lasts 2 seconds from the last time it was set true, so viewers must keep setting
    /// it; setting false ends it at once. Time.IsTimeout counts in seconds, as
    /// WaitForVideoRtpTrack's conversion from milliseconds shows.
    /// </summary>
    [XmlIgnore]
    public virtual bool IsWatching
    {
        get
        {
            return !Time.IsTimeout(2, Stats.TimestampWatching);
        }
        set
        {
            if (value)
            {
                Stats.TimestampWatching = DateTime.Now;
            }
            else
            {
                Stats.TimestampWatching = DateTime.MinValue;
            }
        }
    }

    [XmlIgnore]
    public bool IsSequence
    {
        get => _isSequence;
        set => _isSequence = value;
    }

    [XmlIgnore]
    public bool IsDisabled
    {
        get => _isDisabled;
        // Disabling a channel whose connection is lost moves it to Stop, and OnStateChanged then
        // stops its worker thread.
        set
        {
            _isDisabled = value;
            if (value && State == ECameraState.CamGotLostConnection) State = ECameraState.Stop;
        }
    }

    [XmlIgnore]
    public bool IsInFilter
    {
        get => _isInFilter;
        set => _isInFilter = value;
    }

    /// <summary>
    /// True when any virtual camera in the playback container is based on this channel.
    /// </summary>
    public bool IsPlayback
    {
        get
        {
            if (Root.BaseQuasarenRoot != null && Root.PlaybackContainer != null)
            {
                ICamera camera = this;
                foreach (var virtualCamera in Root.PlaybackContainer)
                    if (virtualCamera.BaseCamera == camera)
                        return true;
            }

            return false;
        }
    }

    public virtual string PublicIndex => Number.ToString();

    public bool IsClientSide
    {
        get
        {
            if (Device.Type == DeviceType.PCClient)
                return true;

            return false;
        }
    }

    /// <summary>
    /// Typed view of the base statistics; the setter ignores its value.
    /// </summary>
    [XmlIgnore]
    public CameraStats CameraStats
    {
        get => (CameraStats)base.Stats;
        set { }
    }

    public new CameraStats Stats => base.Stats as CameraStats;

    /// <summary>
    /// A division stream reports its main stream's mode. A real change raises
    /// OnRecordingStateChanged, which logs when recording is turned off.
    /// </summary>
    [Browsable(true)]
    [Category("Stream configuration")]
    public RecMode RecordingMode
    {
        get
        {
            if (IsDivisionStream) return StreamMain.RecordingMode;
            return _recordMode;
        }
        set
        {
            if (_recordMode != value)
            {
                _recordMode = value;
                OnRecordingStateChanged(new CameraEventArgs(this));
            }
        }
    }

    [Browsable(false)]
    [Category("Status information")]
    public int Index
    {
        get => _id;
        set => _id = value;
    }

    public string RtspServerPath { get => ((IRtpMediaSource)this).Path; set => ((IRtpMediaSource)this).Path = value; }

    /// <summary>
    /// Besides its own flag, the setter switches the channel's overall RTSP enable, which also
    /// restarts RTP forwarding.
    /// </summary>
    public bool RTSPVideoStreamEnable
    {
        get
        {
            if (IsDivisionStream) return ((IRtpMediaSource)StreamMain).RTSPVideoStreamEnable;
            return _videoStreamEnable;
        }
        set
        {
            _videoStreamEnable = value;
            ((IRtpMediaSource) this).Enable = value;
        }
    }

    public bool RTSPAudioStreamEnable
    {
        get
        {
            if (IsDivisionStream) return ((IRtpMediaSource)StreamMain).RTSPAudioStreamEnable;
            return _audioStreamEnable;
        }
        set => _audioStreamEnable = value;
    }

    public bool RTSPOtherStreamEnable
    {
        get
        {
            if (IsDivisionStream) return ((IRtpMediaSource)StreamMain).RTSPOtherStreamEnable;
            return _otherStreamEnable;
        }
        set => _otherStreamEnable = value;
    }

    public bool AllowUnauthorized
    {
        get
        {
            if (IsDivisionStream) return ((IRtpMediaSource)StreamMain).AllowUnauthorized;
            return _bAllowRtspUnauthorized;
        }
        set => _bAllowRtspUnauthorized = value;
    }

    /// <summary>
    /// Reading makes sure a path exists by generating one if needed. Writing registers the new path
    /// first and only then releases the old one, so a path already owned by another channel is
    /// refused and the old path stays in place.
    /// </summary>
    string IRtpMediaSource.Path
    {
        get
        {
            CheckAndUpdateRtspPath();

            return _rtspPath;
        }

        set
        {
            if (_rtspPath != value)
                if (RegisterRtspPath(value))
                {
                    UnregisterRtspPath(_rtspPath);
                    _rtspPath = value;
                }
        }
    }

    string IRtpMediaSource.RtspDescription { get => Name; set => Name = value; }

    /// <summary>
    /// A change clears the cached key frame and the RTP initialisation flag so forwarding starts
    /// again from the next key frame, passes the same value to the division stream, and makes sure
    /// a path exists when enabling.
    /// </summary>
    bool IRtpMediaSource.Enable
    {
        get
        {
            if (IsDivisionStream) return ((IRtpMediaSource)StreamMain).Enable;
            if(IsStreamDisabled) return false;
            return _rtspEnable;
        }
        set
        {
            if (_rtspEnable != value)
            {
                _rtspEnable = value;
                LastVideoKeyFrame = null;
                _rtspInitialized = false;
                if (HasDivisionStream) ((IRtpMediaSource)StreamDivision).Enable = value;
                if (value) CheckAndUpdateRtspPath();
            }
        }
    }

    uint IRtpMediaSource.TimeCreation => 0;

    /// <summary>
    /// Exposes the live track collection; the setter ignores its value.
    /// </summary>
    ICollection<IRtpMediaTrack> IRtpMediaSource.Tracks
    {
        get => RtpTracks.Values;
        set { }
    }

    [XmlIgnore]
    public DateTime LastConnectionStamp
    {
        get => _lastConnectionStamp;
        set => _lastConnectionStamp = value;
    }

    public int ActiveConnectionCount => _activeConnectionCount;

    public int TotalConnectionCount => _totalConnectionCount;

    [XmlIgnore]
    public virtual bool IsAudioIn { get => _bIsAudioIn; protected set => _bIsAudioIn = value; }
    [XmlIgnore]
    public virtual bool IsAudioOut
    {
        get => _bIsAudioOut;
        protected set => _bIsAudioOut = value;
    }

    /// <summary>
    /// Motion counts as active for Root.Setup.AlarmEventDuration seconds after the last motion
    /// event.
    /// </summary>
    public virtual bool IsMotion => Time.IsTimeout(Root.Setup.AlarmEventDuration, Stats.TimeStampLastMotion) ? false : true;

    public virtual bool IsThermalDetected
    {
        get
        {
            foreach (var t in Thermal)
                if (t.IsAnalyticDetected)
                    return true;

            return false;
        }
    }

    public virtual bool IsAnalyticDetected
    {
        get
        {
            foreach (var analytic in Analytics)
            {
                if (analytic.IsAnalyticDetected)
                    return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Any high digital input on the device is enough; otherwise it falls back to a recent
    /// ActivateAlarm call.
    /// </summary>
    public virtual bool IsAlarm
    {
        get
        {
            foreach (DI dI in Device.DIO.Inputs)
                if (dI.Value)
                    return true;
            return IsAlarmActivated;
        }
    }

    public bool IsAlarmActivated => Time.IsTimeout(Root.Setup.AlarmEventDuration, Stats.TimeStampAlarmActivated) ? false : true;

    /// <summary>
    /// A communicate event stays active for 5 seconds.
    /// </summary>
    public virtual bool IsComunicate => Time.IsTimeout(5, Stats.TimeStampLastComunicate) ? false : true;

    public virtual bool IsFixed => true;

    /// <summary>
    /// Derived classes may return false; the channel then never reports IsPlaying, and the Work
    /// loop sleeps 10 ms instead of 1 ms when idle.
    /// </summary>
    protected virtual bool NeedRunning => true;

    protected bool GoingStreamLost => _actionStreamLost != null;

    protected Thread WorkerThread { get => _thrWork; set => _thrWork = value; }

    protected Mpeg4ConfigRtsp Mpeg4ConfigData { get => _mpeg4Config; set => _mpeg4Config = value; }

    /// <summary>
    /// Inicjalizacja RTPowskodowania h264
    /// </summary>
    protected bool IsInitRtspForH264 { get => _bInitRtspForH264; set => _bInitRtspForH264 = value; }

    /// <summary>
    /// Only full frames are stored; a non-null frame that is not a full frame is ignored, and null
    /// clears the cache. Work and the RTP code clear it to hold back RTP forwarding until the next
    /// key frame.
    /// </summary>
    protected virtual IDataItem LastVideoKeyFrame { get => _lastRecivingFullFrameDataItem; set
    {
        if (value != null && !value.IsFullFrame)
            return;
        _lastRecivingFullFrameDataItem = value;
    } }

    /// <summary>
    /// Created on first use because the field is NonSerialized.
    /// </summary>
    protected SortedList<StreamType, IRtpMediaTrack> RtpTracks
    {
        get
        {
            if (_tracks == null)
                _tracks = new SortedList<StreamType, IRtpMediaTrack>();
            return _tracks;
        }
    }

    private PosBufferClass PosBufferObject
    {
        get
        {
            if (_posBufferObject == null)
                _posBufferObject = new PosBufferClass();
            return _posBufferObject;
        }
    }

    /// <summary>
    /// RTSP counts as enabled only while the shared RTSP server exists and is running and this
    /// source is enabled.
    /// </summary>
    private bool IsRtspEnabled
    {
        get
        {
            IRtpMediaSource _this = this;

            if (Root.QuasarenRtspServer != null && Root.QuasarenRtspServer.IsServerRunning())
                return _this.Enable;

            return false;
        }
    }

    private bool VideoRtpTrackExist
    {
        get
        {
            lock (RtpTracks)
                return RtpTracks.Values.FirstOrDefault(x => x.IsVideo) != null;
        }
    }

    /// <summary>
    /// Only thermal analytics marked IsRecorded count; the result goes to the schedule run together
    /// with the frame.
    /// </summary>
    private bool IsRecordablethermalAnalyticDetected
    {
        get
        {
            foreach (var analytic in Thermal)
                if (analytic.IsRecorded)
                    if (analytic.IsAnalyticDetected)
                        return true;

            return false;
        }
    }

    /// <summary>
    /// Considered only for devices that implement IAnalyticsExtras.
    /// </summary>
    private bool IsRecordableAnalyticDetected
    {
        get
        {
            if (Device is IAnalyticsExtras)
            {
                foreach (var analytic in analytics)
                {
                    if (analytic.IsRecorded)
                        if (analytic.IsAnalyticDetected)
                            return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    ///     sprawdza czy kamera ma ustawiony timeout na PTZ, czy user ma odpowiedni priorytet i czy jest to nowy czy kolejny
    ///     user PTZ
    /// </summary>
    /// <param name="user">obecny uzytkownik przez ktorego wchodzisz na vss </param>
    /// <param name="cam">dana kamera</param>
    /// <param name="status">zmienna do ustawienia statusu PTZ, e.g.: wiadomo da userowi powiadomienie czy moze poruszac PTZ</param>
    /// <returns> bool</returns>
    public static bool IsPtzAllow(User user, ICamera cam, ref string status)
    {
        var camPtz = (ICameraPTZ)cam;
        // Control is granted when the last command is older than the PTZ idle time, the user's
        // group has a higher priority than the last controller, or the same user is asking again.
        if (DateTime.Now.AddSeconds(Version.PtzIdleTime * -1) > camPtz.PtzLastTimeStamp ||
            user.OwnerGroup.Priority > camPtz.PtzLastPriority ||
            user.ID == camPtz.PtzLastId)
        {
            // A system user gets control without being recorded as the current controller.
            if (user is SystemUser)
            {
                status = null;
                return true;
            }

            // The claim is written to both the main and the division stream so that both report
            // the same controller.
            ICameraPTZ camera = (ICameraPTZ)cam.StreamMain;
            camera.PtzLastPriority = user.OwnerGroup.Priority;
            camera.PtzLastTimeStamp = DateTime.Now;
            camera.PtzLastId = user.ID;
            ICameraPTZ cameraStream = (ICameraPTZ)cam.StreamDivision;
            cameraStream.PtzLastPriority = user.OwnerGroup.Priority;
            cameraStream.PtzLastTimeStamp = DateTime.Now;
            cameraStream.PtzLastId = user.ID;
            status = null;
            return true;
        }

        var userN = Root.BaseQuasarenRoot.UserManager.GetUser(camPtz.PtzLastId);
        var text = StaticTexts.text_user + " " + userN.Name + " " + StaticTexts.text_tookControlOfPTZ;
        // Example with an idle time of 30 s and the last command 12 s ago: (int)(30 - 12) is 18,
        // so the status asks the user to wait 19 seconds.
        if ((int)(Version.PtzIdleTime - (DateTime.Now - camPtz.PtzLastTimeStamp).TotalSeconds) <= Version.PtzIdleTime)
            text += " (" + StaticTexts.text_PleaseWait + " " +
                    ((int)(Version.PtzIdleTime - (DateTime.Now - camPtz.PtzLastTimeStamp).TotalSeconds) + 1) + "s)";

        status = text;
        return false;
    }

    public static bool IsPtzControlAllowed(string userName, ICamera camera)
    {
        // Only an unknown name (null user) or a system user goes through the priority check; a
        // null user is checked as the current login's user. Any other user returns true at once.
        // On refusal the status text is stored on the camera.
        var u = Root.BaseQuasarenRoot.UserManager.GetUserByName(userName);
        switch (u)
        {
            case null:
            case SystemUser: //uprawnienia systemowe
            {
                var user = u ?? Root.BaseQuasarenRoot.UserManager.CurrentLogin.User;
                var status = "";
                if (!IsPtzAllow(user, camera, ref status))
                {
                    if (camera is ICameraPTZ p) p.StatusPTZ = status;
                    return false;
                }

                break;
            }
        }

        return true;
    }

    /// <summary>
    /// Milliseconds per frame. Example: 25 fps gives 40 ms; 0 or a negative rate gives 0.
    /// </summary>
    public static int CalculateFrameTime(double fps)
    {
        if (fps > 0)
            return (int)(1000 / fps);
        return 0;
    }

    /// <summary>
    /// Walks up to maxCount frames from startIndex, backwards by decrementing the index or forwards
    /// through the next index GetFrame reports, and returns the first full frame. A missing frame
    /// returns null at once; running out of the count returns the last frame examined, or null when
    /// maxCount is 0 or less. startIndex is left at the last position tried.
    /// </summary>
    public static IDataItem FindKeyFrame(DataItemBuffer buffer, ref int startIndex, int maxCount, bool backDir)
    {
        IDataItem frame = null;
        int nextIndex = 0;
        while (maxCount > 0)
        {
            maxCount--;
            frame = buffer.GetFrame(startIndex, ref nextIndex, false);
            if (frame != null)
            {
                if (frame.IsFullFrame)
                    return frame;
                if (backDir) startIndex--; else startIndex = nextIndex;
            }
            else return null;
        }

        return frame;
    }

    public void Delete()
    {
    }

    public virtual void ActivateAlarm()
    {
        // Starts an alarm window that lasts AlarmEventDuration seconds, read by IsAlarmActivated
        // and Input_AlarmCommand.
        Stats.TimeStampAlarmActivated = DateTime.Now;
        Root.LogDevice(LogType.ActivateAlarm, Priority.Low, Confirm.Real, Device, this, StaticTexts.text_alarm);
    }

    public void UpdatePosBuffer()
    {
        // Uses the field directly, unlike AddPosLine, which goes through the lazily created
        // property.
        _posBufferObject.UpdatePosBuffer();
    }

    public void AddPosLine(PosListView newLine)
    {
        PosBufferObject.AddPosLine(newLine);
    }

    public void AddHeaderLine(PosListView newLine)
    {
        PosBufferObject.AddHeaderLine(newLine);
    }

    /// <summary>
    /// Shows a line of text by adding it to the POS buffer.
    /// </summary>
    public void AddOSDText(string text)
    {
        PosListView plv = new PosListView(text);
        AddPosLine(plv);
    }

    /// <summary>
    /// Funkcja tworzy VirtualCamera dla stream
    /// </summary>
    /// <returns></returns>
    public IVirtualCamera CreatePlaybackChannel()
    {
        // Local recordings give a virtual camera over them. Otherwise the remote hook is asked
        // when the device is not an IP device or is connected. Any null result becomes an
        // EmptyVirtualCamera, so the method never returns null.
        IVirtualCamera virtualCamera = null;
        if (HasLocalRecords)
            virtualCamera = VirtualCamera.VirtualCamera.GetVirtualCamera(this);
        else if (Device is not IDeviceIP ip || ip.IsConnected)
            virtualCamera = CreatePlaybackChannelRemote();
        if (virtualCamera == null)
            virtualCamera = new EmptyVirtualCamera(this);
        return virtualCamera;
    }

    public IVirtualCamera CreateExportChannel()
    {
        // Same choice as CreatePlaybackChannel, except that the remote hook is asked without
        // checking the connection.
        IVirtualCamera virtualCamera = null;
        if (HasLocalRecords)
            virtualCamera = VirtualCamera.VirtualCamera.GetVirtualCamera(this);
        else
            virtualCamera = CreateExportChannelRemote();

        if (virtualCamera == null)
            virtualCamera = new EmptyVirtualCamera(this);

        return virtualCamera;
    }

    /// <summary>
    /// Base hooks return null, which the callers turn into an EmptyVirtualCamera; derived classes
    /// with remote recordings override them.
    /// </summary>
    public virtual IVirtualCamera CreateExportChannelRemote()
    {
        return null;
    }

    public virtual IVirtualCamera CreatePlaybackChannelRemote()
    {
        return null;
    }

    public override string ToString()
    {
        return Name;
    }

    public override string ToFullString()
    {
        var streamType = Name;
        var devType = Device.ToString();

        return devType + "  " + streamType + " : ";
    }

    public bool RestoreStream()
    {
        return false;
    }

    public bool Play()
    {
        return PlayLive() == ReturnCode.Ok;
    }

    public bool Pause()
    {
        return false;
    }

    public bool Stop()
    {
        return StopLive() == ReturnCode.Ok;
    }

    public IPlaybackStream CreatePlaybackStream()
    {
        return CreatePlaybackChannel();
    }

    public virtual void SetDefaultFisheyeParams()
    {
        // Example: a 1920x1080 stream gives centre (960, 540) and diameter 1080 with the fixed
        // focal length and equidistant projection. Without video info or with width 0 the
        // parameters are left as they are.
        var videoInfo = Stats?.VideoInfo;
        if (videoInfo != null && videoInfo.Resolution.Width > 0)
        {
            var width = videoInfo.Resolution.Width;
            var height = videoInfo.Resolution.Height;
            var parameters = new FisheyeParameters();
            parameters.Width = width;
            parameters.Height = height;
            parameters.CenterX = width / 2;
            parameters.CenterY = height / 2;
            parameters.Diameter = height;
            parameters.FocalLength = 477;
            parameters.Projection = FisheyeProjection.Equidistant;
            FisheyeParams = parameters;
        }
    }

    public void ActivateTvDeviceAlarm(TvAlarmType tvAlarmType)
    {
        // The base class reports no audio/light alarm, so a derived class must override
        // HasAudioLightIOAlarm before the request reaches the device.
        if (IsDeviceConnected && HasAudioLightIOAlarm)
            ((ITvAudioLightIOAlarmDevice)Device).ActivateTvAlarm(tvAlarmType);
    }

    public string GetTextState(ECameraState s)
    {
        // Play states show no text, connecting states show the initialising text, and the failure
        // states show their own messages.
        switch (s)
        {
            case ECameraState.PlayLive:
            case ECameraState.PlayRecord:
            case ECameraState.PlayPause:
            case ECameraState.PlayStep:
                return "";
            case ECameraState.PlayAttempt:
            case ECameraState.Initializing:
                return text_StateGoToLive;
            case ECameraState.CamGotLostConnection:
                return text_StateLiveLost;
            case ECameraState.CamStreamNotFound:
                return StaticTexts.text_StreamNotFound;
            case ECameraState.CamConnectionsLimitExceess:
                return StaticTexts.text_ConnectionsLimitExceeded;
        }

        return "";
    }

    public void ProcessDataInput()
    {
    }

    public void UpdateBuffer()
    {
        // Wakes one thread that waits on pulseDataReady through Monitor.Wait.
        lock (pulseDataReady)
        {
            Monitor.Pulse(pulseDataReady);
        }
    }

    public void StartThread()
    {
        // Any running worker is stopped first, so at most one worker thread runs per channel. A
        // disposed channel starts nothing.
        StopThread();
        if (IsDisposed)
            return;
        lock (SyncRun)
        {
            isRunning = true;
            WorkerThread = new Thread(Work);
            WorkerThread.Name = "CameraWorker device=" + Device + " id" + Number + ", " + Name;
            WorkerThread.IsBackground = true;
            WorkerThread.Start();
        }
    }

    public void StopThread()
    {
        // Does nothing when the worker is not flagged as running. Otherwise it clears the flag
        // under SyncRun, which ends the Work loop on its next check, and waits up to 5 seconds for
        // the thread.
        if (!isRunning) return;

        lock (SyncRun)
        {
            isRunning = false;
            if (WorkerThread != null)
            {
                if (WorkerThread.Join(5000)) WorkerThread.Interrupt();
                WorkerThread = null;
            }
        }
    }

    public virtual void SetFps(int value)
    {

    }

    public virtual void Work()
    {
        // A disposed channel does no work. Each run gets fresh statistics and a fresh schedule
        // run.
        if (IsDisposed)
            return;
        isRunning = true;
        base.Stats = CreateStats();

        ReturnCode ret = ReturnCode.CamNotInitialize;

        IDataItem _lastFrame = null;
        _schInfo = new ScheduleRun(RecorderSettings);
        IDataItem item;

        DataFrame df;

        // Holds frames while recording is off, sized in seconds from RecorderSettings.PreAlarm,
        // and is flushed to the recorder when recording starts, so the time before an alarm is
        // kept.
        var preBuffer = new PreBuffer();
        var recordingModeApplied = true;
        var stampNow = DateTime.Now;
        var stampSecLoop = stampNow;
        var stampHalfSecLoop = stampNow;
        DateTime stampSecVUMeter3s = stampNow;
        DateTime stampSecVUMeter5s = stampNow;
        var stampSecToSlowCheck = stampNow;
        Stats.TimeStampLastFrameReceived = stampNow;
        Stats.TimeStampLastVideoFrameReceived = stampNow;
        var deltaTime = 0;
        bool IsEverySecond = false;
        bool IsEvery3SecondsLoop = false;
        bool IsEvery5Second = false;
        int bytesCounter = 0;
        int bytesAudioCaunter = 0;
        int bytesEventCaunter = 0;
        int bytesOtherCaunter = 0;
        int framesVideoCaunter = 0;
        int bytesVideoCaunter = 0;
        int framesAudioCaunter = 0;
        // Starting at the newest frame means anything buffered before this run is not processed.
        _currnetRecFrame = DataBuffer.LastAddFrame;
        bool recFrame = false;
        bool currentRecording = false;
        bool newState = false;
        bool firstChechkIfVideoComesFirst = false;
        _rtspInitialized = false;
        IsAudioIn = false;
        bool isLastFrameAdded = true;
        var frameMarker = 0;
        LastVideoKeyFrame = null;
        CameraEventArgs cameraEventArgs = new CameraEventArgs(this);
        try
        {
            // Stale tracks and codec configuration from a previous run are dropped before
            // OnWorkBegin resets the frame counters and raises the start-of-play hooks.
            CloseRtpTracks();
            Mpeg4ConfigData = null;
            IsInitRtspForH264 = false;
            OnWorkBegin();
            while (isRunning)
            {
                // The loop also ends when another thread moves the state to Stop or lost
                // connection, not only when isRunning is cleared.
                if (State == ECameraState.Stop || State == ECameraState.CamGotLostConnection)
                {
                    isRunning = false;
                    break;
                }

                frameMarker++;
                isLastFrameAdded = true;
                IsEverySecond = false;
                IsEvery3SecondsLoop = false;
                IsEvery5Second = false;
                stampNow = DateTime.Now;

                // Once a second: counts ticks without video while live to raise the lost event,
                // updates stream statistics and resets the per-second counters.
                if (stampSecLoop.IsTimeout(1000, stampNow))
                {
                    deltaTime = (int)TimeSpan.FromTicks(stampNow.Ticks - stampSecLoop.Ticks).TotalMilliseconds;
                    if (deltaTime < 1) deltaTime = 1;
                    // No video frame for 7 seconds while live counts one tick; the fourth and
                    // later ticks each send a cameraGetLost event, which OnDataEventFrameDetected
                    // handles.
                    if (State == ECameraState.PlayLive && Time.IsTimeout(7, Stats.TimeStampLastVideoFrameReceived, stampNow))
                    {
                        _noVideo++;
                        if (_noVideo > 3)
                        {
                            var hf = new HeadFrameEvent();
                            hf.ChannelId = (sbyte)Number;
                            hf.FrameType = FrameType.cameraGetLost;
                            hf.TimeStamp = stampNow;
                            hf.DataLength = 0;
                            OnDataEventFrameDetected(new DataFrame(hf, new byte[0]));
                        }
                    }
                    else _noVideo = 0;

                    stampSecLoop = stampNow;
                    IsEverySecond = true;

                    Stats.UpdateStreamStatistics(null);

                    bytesCounter = 0;
                    bytesAudioCaunter = 0;
                    bytesEventCaunter = 0;
                    bytesOtherCaunter = 0;
                    framesVideoCaunter = 0;
                    bytesVideoCaunter = 0;
                    framesAudioCaunter = 0;
                    frameMarker = 0;
                }

                // Despite the variable name, this tick fires every 3000 and drives
                // OnEvery3Seconds.
                if (stampHalfSecLoop.IsTimeout(3000, stampNow))
                {
                    stampHalfSecLoop = stampNow;
                    IsEvery3SecondsLoop = true;
                }

                if (stampSecVUMeter3s.IsTimeout(5000, stampNow))
                {
                    stampSecVUMeter3s = stampNow;
                    IsEvery5Second = true;
                }

                // This tick uses MAX_BUFFER_SIZE (500) as its interval and drives
                // OnEveryHalfSecond.
                if (stampSecVUMeter5s.IsTimeout(MAX_BUFFER_SIZE, stampNow))
                {
                    stampSecVUMeter5s = stampNow;
                    OnEveryHalfSecond(); //nie wiem czy nie szkodzi na wydajność
                }

                if (IsEverySecond)
                {
                    OnEverySecond();
                }

                if (IsEvery3SecondsLoop)
                {
                    OnEvery3Seconds();
                }

                if (IsEvery5Second)
                {
                    OnEvery5Second();

                    // Every 5 seconds a closed recorder with a root folder is opened again, as
                    // long as recording is allowed globally.
                    if (Root.AllowREC)
                        if (!Record.IsOpen)
                            if (!string.IsNullOrEmpty(Record.RootFolder))
                            {
                                Record.Open();
                            }
                }

                try
                {
                    // Exceptions from the derived FillBuffer are shown as an error message and the
                    // loop goes on.
                    ret = FillBuffer();
                    if (ret == ReturnCode.CamFrameAdd) //new data in buffer
                    {
                        isLastFrameAdded = false;
                        Stats.TimeStampLastFrameReceived = stampNow;
                        OnNewFrameInBuffer(new CameraEventArgs(this));
                    }
                }
                catch (Exception e)
                {
                    Messager.MsgShow(e.ToString(), MessageType.Error);
                }

                try
                {
                    var frameNewIndex = 0;
                    StreamType streamType;
                    var currentPos = _currnetRecFrame;
                    // The cursor moves only when GetFrame reports a next index above zero, so when
                    // nothing new is there the same frame comes back and is skipped by the check
                    // below.
                    item = DataBuffer.GetFrame(_currnetRecFrame, ref frameNewIndex, false);
                    if (frameNewIndex > 0)
                        _currnetRecFrame = frameNewIndex;
                    Stats.Buffer = DataBuffer.IsFreeProcent(currentPos);
                    df = item as DataFrame;
                    if (df != null)
                    {
                        // Comparing with the previous item makes sure each frame is processed only
                        // once.
                        if (item != _lastFrame) //dla ChekIfAny... mozemy odebrac klatki wczesniej niz jest odebrana pierwsza
                        {
                            Stats.UpdateStreamStatistics(df);
                            isLastFrameAdded = false;
                            _lastFrame = item;
                            Stats.FramesProccesed = DataBuffer.LastAddFrame;
                            var dataHeader = df.head;
                            streamType = dataHeader.StreamType;
                           {
                                switch (streamType)
                                {
                                    case StreamType.Video:
                                        _actionStreamLost = null;
                                        _noVideo = 0;
                                        // The device is marked as in use only when someone
                                        // watches, an RTSP client is connected, or a recording
                                        // folder is set.
                                        if (IsWatching || ActiveConnectionCount > 0 || !string.IsNullOrEmpty(Record.RootFolder)) Device.SetDeviceInUseTimeStamp();//dodajemy stamp kiedy device jest potrzebny
                                        bytesVideoCaunter++;
                                        bytesCounter += dataHeader.DataLength;
                                        Stats.TimeStampLastVideoFrameReceived = stampNow;
                                        // The downloading-stream log entry is written once per
                                        // run, at the first video frame.
                                        if (!firstChechkIfVideoComesFirst)
                                        {
                                            Root.LogCamera(LogType.DownloadingStream, Priority.Low, Confirm.Real, this, StaticTexts.text_DownloadingStream);
                                        }

                                        firstChechkIfVideoComesFirst = true;
                                        if (df.IsFullFrame)
                                        {
                                            var header = dataHeader as HeadFrameVideo;
                                            if (header != null)
                                            {
                                                Stats.VideoInfo = header;
                                                StreamInfo.VideoCodec = header.Codec;
                                                StreamInfo.VideoWidth = header.Resolution.Width;
                                                StreamInfo.VideoHeight = header.Resolution.Height;
                                            }
                                        }

                                        // The first resolution of a run is taken silently; a later
                                        // change goes through OnResolutionChenged.
                                        if (IsVideoResolutionChanged(dataHeader as HeadFrameVideo))
                                        {
                                            if (!_videoResolution.IsEmpty)
                                                OnResolutionChenged(((HeadFrameVideo)dataHeader).Resolution);
                                            else
                                                _videoResolution = ((HeadFrameVideo)dataHeader).Resolution;
                                        }

                                        break;
                                    case StreamType.Audio:
                                        if (IsWatching || ActiveConnectionCount > 0 || !string.IsNullOrEmpty(Record.RootFolder)) Device.SetDeviceInUseTimeStamp();//dodajemy stamp kiedy device jest potrzebny
                                        bytesAudioCaunter += dataHeader.DataLength;
                                        framesAudioCaunter++;
                                        IsAudioIn = true;
                                        var a = dataHeader as HeadFrameAudio;
                                        if (a != null)
                                        {
                                            Stats.AudioInfo = a;
                                            StreamInfo.AudioSampling = a.SamplingFrequency;
                                            StreamInfo.AudioBits = a.BitsPerSample;
                                            StreamInfo.AudioCodec = a.Codec;
                                        }

                                        break;
                                    case StreamType.Events:
                                        bytesEventCaunter += dataHeader.DataLength;
                                        OnDataEventFrameDetected(df);
                                        break;
                                    case StreamType.Other:
                                        bytesOtherCaunter += dataHeader.DataLength;
                                        break;
                                }
                            }
                            // Counts every processed frame, whatever its stream type.
                            framesVideoCaunter++;

                            if (item.IsFullFrame)
                            {
                                LastVideoKeyFrame = df;
                            }

                            var isFullFrame = false;
                            bool frameRecorded = false;
                            // Recording happens only when allowed globally and the recorder is
                            // open and may write; the frame is stamped with the current alarm
                            // flags before the schedule sees it.
                            if (Root.AllowREC)
                            {
                                if (record.IsOpen && record.AllowWriter)
                                {
                                    if (!recordingModeApplied)
                                        RecordingMode = RecordingMode;
                                    recordingModeApplied = true;
                                    isFullFrame = df.IsFullFrame;
                                    df.IsInPanic = Root.IsPanic;
                                    df.IsInMotion = IsMotion;
                                    df.IsInThermalDetection = IsThermalDetected;
                                    df.IsInAnalyticDetection = IsAnalyticDetected;
                                    df.IsInAlarm = IsAlarm;
                                    df.IsInComunicate = IsComunicate;

                                    _schInfo.Update(df, item.DataTimeStamp, CameraStats.TimeStampLastFrameRecorded,
                                        IsRecordableAnalyticDetected, IsRecordablethermalAnalyticDetected);
                                    int setfpsForThisCamera = 0;

                                    switch (RecordingMode)
                                    {
                                        case RecMode.Disable: //Nie rejestruje
                                            break;
                                        case RecMode.Timer: //Rejestrator
                                            //Ustawienie wielkości bufora wstępnego
                                            var recordOn = true;
                                            // The pre-buffer capacity follows PreAlarm so that
                                            // changing the setting takes effect while running.
                                            if (RecorderSettings.PreAlarm != preBuffer.SecondsCapacity)
                                                preBuffer.SecondsCapacity = RecorderSettings.PreAlarm;
                                            //Dodanie klatki do bufora, lub przelanie do pliku oraz dopisanie klatek z bufora wstępnego (jeśli bufor był wyczyszczony i nic się nie działo przez okres post-alarmu)
                                            var doFlush = !recFrame;
                                            var forceRecordingWas = _forceRecordingWas;

                                            // Forced recording (panic or a recent force request)
                                            // records every frame and asks for the alarm frame
                                            // rate when dynamic FPS is on.
                                            if (ForceRecording
                                            ) //Wymuszony panic , rejestrator uruchomiony jeżeli zrejestrowany był jakiś alarm
                                            {
                                                recordOn = true;
                                                if (DynamicFPS.On) setfpsForThisCamera = DynamicFPS.AlarmFPS;
                                            }
                                            else
                                            {
                                                if (Schedule != null)
                                                {
                                                    recordOn =
                                                        Schedule.Record(_schInfo,
                                                            DynamicFPS.On);

                                                    // In only-full-frame mode without dynamic FPS,
                                                    // frames in the Record state are not written
                                                    // directly; they go to the pre-buffer, whose output
                                                    // is written key frames only.
                                                    if (_schInfo.Recorder_OnlyFullFrame && !DynamicFPS.On)
                                                        recordOn &= _schInfo.Recorder_RecordState !=
                                                                 DefaultStates.Record;


                                                    // With dynamic FPS, a change reported by
                                                    // FullFrameChange while in the Record state picks
                                                    // the normal rate for only-full-frame mode and the
                                                    // alarm rate otherwise.
                                                    if (_schInfo.Recorder_RecordState == DefaultStates.Record)
                                                    {
                                                        if (_schInfo.FullFrameChange())
                                                        {
                                                            if (DynamicFPS.On)
                                                            {
                                                                    if (_schInfo.Recorder_OnlyFullFrame)
                                                                        setfpsForThisCamera = DynamicFPS.NormalFPS;
                                                                    else
                                                                        setfpsForThisCamera = DynamicFPS.AlarmFPS;
                                                            }
                                                        }

                                                    }
                                                }
                                            }

                                            // When a forced period has just ended and the schedule
                                            // does not record, the normal frame rate is restored.
                                            if (!recordOn && forceRecordingWas)
                                            {

                                                if (DynamicFPS.On)
                                                    setfpsForThisCamera = DynamicFPS.NormalFPS;
                                            }

                                            if (recordOn) //rejestracja włączona
                                            {
                                                if (doFlush) //to przelej dane do nagrywania
                                                {
                                                    var buffer = preBuffer.Flush();
                                                    if (buffer != null && buffer.Count > 0)
                                                        RecBuffer(buffer, false, ForceRecording);
                                                }

                                                // A frame already marked as recorded, for example
                                                // one written from the pre-buffer, counts as
                                                // recorded without being written twice.
                                                if (item.IsRec)
                                                    frameRecorded = true;
                                                else frameRecorded = RecFrame(item);
                                            }
                                            else if (preBuffer.SecondsCapacity > 0) //magazyny wstępne czekają
                                            {
                                                var buffer = preBuffer.AddFrame(item);
                                                if (buffer != null && buffer.Count > 0)
                                                    if (_schInfo.Recorder_RecordState == DefaultStates.Record)
                                                        RecBuffer(buffer, true, ForceRecording);
                                            }

                                            // When the record state changed on this frame, leaving
                                            // Record selects the alarm rate and entering it
                                            // selects the normal rate, if dynamic FPS is on.
                                            if (_schInfo.Recorder_RecordState != _schInfo.Recorder_LastRecordState)
                                            {
                                                if (_schInfo.Recorder_LastRecordState == DefaultStates.Record)
                                                {
                                                    if (DynamicFPS.On) setfpsForThisCamera = DynamicFPS.AlarmFPS;

                                                }

                                                else if (_schInfo.Recorder_RecordState == DefaultStates.Record)
                                                {
                                                    if (DynamicFPS.On) setfpsForThisCamera = DynamicFPS.NormalFPS;
                                                }
                                            }

                                            break;
                                    }

                                    // The camera rate is changed only when one of the steps above
                                    // chose a rate; the base SetFps does nothing.
                                    if (setfpsForThisCamera > 0)
                                        SetFps(setfpsForThisCamera);

                                }
                            }

                            // Feeds doFlush on the next frame: a frame that was not written means
                            // the next recorded one starts a new run.
                            recFrame = frameRecorded;

                            // Frames are forwarded to RTP only after a key frame is cached, so
                            // clients start at a frame they can decode; the first such frame also
                            // sets up the RTP streams.
                            if (IsRtspEnabled && !(LastVideoKeyFrame == null))
                            {
                                if (!_rtspInitialized)
                                    InitializeRtpStreams();
                                switch (df.head.StreamType)
                                {
                                    case StreamType.Video:
                                    case StreamType.Audio:
                                    case StreamType.Events:
                                        ret = AddFrameToRtpStream(df);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Root.LogException($"CameraChannel::Work: {Name} \n {e}");
                }

                // Logs recording on and off whenever the IsRecording result changes between
                // passes.
                newState = IsRecording;
                if (currentRecording != newState)
                {
                    if (!currentRecording)
                        Root.LogCamera(LogType.recordingOn, Priority.Low, Confirm.Real, this, StaticTexts.text_recordingOn);
                    else Root.LogCamera(LogType.recordingOn, Priority.Low, Confirm.Real, this, StaticTexts.text_recordingOff);
                }

                currentRecording = newState;
                try
                {
                    OnLoopThread(cameraEventArgs);
                }
                catch (Exception)
                {
                }

                // When no new frame came in, the thread sleeps 1 ms, or 10 ms when NeedRunning is
                // false. When frames keep coming for more than 3 seconds without an idle pass, it
                // pauses 10 ms on each pass so the thread does not hog the CPU.
                if (isLastFrameAdded)
                {
                    if (NeedRunning)
                        Thread.Sleep(1);
                    else Thread.Sleep(10);
                    stampSecToSlowCheck = DateTime.Now;
                }
                else if (Time.IsTimeout(3, stampSecToSlowCheck))
                {
                    Thread.Sleep(10);
                }
            }
        }
        catch (Exception ex)
        {
            Root.LogException(ex);
        }

        try
        {
            if (preBuffer != null)
            {
                // Whatever is still in the pre-buffer is written on exit, gated only by the
                // schedule, from the first video frame onward.
                var last = preBuffer.Flush();
                RecBuffer(last, false, false);
            }
        }
        catch (Exception)
        {
        }

        try
        {
            // Tracks are closed and a live state moves to Stop, which also runs OnStateChanged;
            // decoders and the cached key frame are dropped.
            CloseRtpTracks();
            if (State == ECameraState.PlayLive) State = ECameraState.Stop;
            LastVideoKeyFrame = null;

            if (_groupFrames != null)
                _groupFrames.Clear();
            if (currentRecording)
                Root.LogCamera(LogType.recordingOn, Priority.Low, Confirm.Real, this, StaticTexts.text_recordingOff);
            OnStopPlayLive(new CameraEventArgs(this));
        }
        catch
        {
        }
    }

    public IDataItem GetLastVideoKeyFrame()
    {
        return LastVideoKeyFrame;
    }

    [HandleProcessCorruptedStateExceptions]
    [SecurityCritical]
    public byte[] GetImageBytes(ImageSize imgSize)
    {
        try
        {
            // Returns an encoded image of a key frame at most 5 seconds old, or null. The decoder
            // group is created on first use and used under the channel lock.
            lock (LockObject)
            {
                if (_groupFrames == null)
                    _groupFrames = new GroupOfDecodedFrames();
                var vkf = LoadFreshVideoKeyFrame(5000);
                if (vkf is DataFrame frame && (DateTime.Now - vkf.DataTimeStamp).TotalSeconds < 5)
                {
                    return _groupFrames.GetImageBytes(frame, imgSize);
                }
            }
        }
        catch (Exception e)
        {
            Root.LogException($"CameraChannel:GetImageBytes {e}");
        }

        return null;
    }

    public virtual System.Drawing.Image GetImage(ImageSize imageSize, Group currentGroup, out IDataItem itemRef)
    {
        itemRef = null;
        try
        {
            // Same freshness rules as GetImageBytes; itemRef gets the frame used. With a group
            // given, that group's privacy masks are painted over the image.
            lock (LockObject)
            {
                if (_groupFrames == null)
                    _groupFrames = new GroupOfDecodedFrames();
                var vkf = LoadFreshVideoKeyFrame(5000);
                if (vkf is DataFrame frame && (DateTime.Now - vkf.DataTimeStamp).TotalSeconds < 5)
                {
                    itemRef = frame;
                    if (currentGroup == null)
                        return _groupFrames.GetImage(frame, imageSize);

                    return DrawMask(_groupFrames.GetImage(frame, imageSize), currentGroup);

                }
            }
        }
        catch
        {
        }

        return null;
    }

    public System.Drawing.Image GetImage(ImageSize imageSize, Group currentGroup)
    {
        return GetImage(imageSize, currentGroup, out var areYou);
    }

    public System.Drawing.Image DrawMask(System.Drawing.Image img, Group currentGroup)
    {
        // Mask rectangles are fractions of the image size. Example: (0.5, 0.25, 0.1, 0.2) on a
        // 640x480 image fills (320, 120, 64, 96) in black. The image is changed in place only when
        // the group has an enabled mask for this camera.
        if (img != null && currentGroup.MaskSaver.IsMaskExist(QuasarenId) && currentGroup.MaskSaver.GetMaskById(QuasarenId).IsEnabled)
        {
            using var graph = Graphics.FromImage(img);
            foreach (var rects in currentGroup.MaskSaver.GetMaskById(QuasarenId).RectangleList)
                graph.FillRectangle(Brushes.Black,new RectangleF(rects.X * img.Width, rects.Y * img.Height, rects.Width * img.Width, rects.Height * img.Height));

            return img;
        }

        return img;
    }

    /// <summary>
    /// Run PTZ commands
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="z"></param>
    /// <param name="user"></param>
    /// <returns></returns>
    public bool PtzMove(int x, int y, int z, string user)
    {
        // A fisheye lens is steered in software without the PTZ permission check; a real PTZ move
        // needs IsPtzControlAllowed first.
        if (EnabledPtz)
        {
            if (IsFisheye)
                return OnFisheyeMove(x, y, z);
            else {
                if (IsPtzControlAllowed(user, this))
                {
                    return OnPtzMove(x, y, z);
                }
            }
        }

        return false;
    }

    /// <summary>
    /// zatrzymywanie dzialania 
    /// </summary>
    /// <param name="user"></param>
    /// <returns></returns>
    public bool PtzStop(string user)
    {
        // Stopping follows the same split as PtzMove: fisheye stops at once, PTZ needs permission.
        if (EnabledPtz)
        {
            if (IsFisheye)
                return OnFisheyeStop();
            if (IsPtzControlAllowed(user, this))
            {
                return OnPtzStop();
            }
        }

        return false;
    }

    /// <summary>
    /// funkcja sterowania kamerą
    /// </summary>
    /// <param name="function"></param>
    /// <param name="param"></param>
    /// <param name="user"></param>
    /// <returns></returns>
    public bool PtzFunction(PTZcameraFunction function, int param, string user)
    {
        // Functions have no fisheye path; they need PTZ enabled and permission.
        if (EnabledPtz && IsPtzControlAllowed(user, this))
            return OnRunPtzFunction(function, param);

        return false;
    }

    /// <summary>
    /// The base class has no presets and returns null.
    /// </summary>
    public virtual List<string> GetAvailablePresets()
    {
        return null;
    }

    /// <summary>
    /// Sterowanie stanem dostepności streamu (bez wyłączania urządzenia)
    /// </summary>
    /// <returns></returns>
    public virtual ReturnCode PlayLive()
    {
        ReturnCode result = ReturnCode.CamNotInitialize;
        try
        {
            // A disabled channel is never started.
            if (IsDisabled)
                return ReturnCode.CamNotInitialize;
            // A disconnected IP device is marked lost only when the device itself reports
            // ConnectionLost.
            if (Device is IDeviceIP)
                if (!((IDeviceIP)Device).IsConnected)
                {
                    if (((IDeviceIP)Device).State == DeviceIPState.ConnectionLost)
                        State = ECameraState.CamGotLostConnection;
                    return ReturnCode.DevConnLost;
                }

            // A start already in progress or a live stream is left alone and reported as not
            // initialised.
            if (State == ECameraState.PlayAttempt || State == ECameraState.PlayLive) return ReturnCode.CamNotInitialize;
            // After a connection-limit refusal, new attempts are held back for 30 seconds.
            if (State == ECameraState.CamConnectionsLimitExceess)
                if (!Time.IsTimeout(30, _timestampLastPlayAttempt))
                    return ReturnCode.CamConnLimitExceeded;
            _timestampLastPlayAttempt = DateTime.Now;
            // The state before the attempt is kept so that a channel coming back from a lost
            // connection gets a fresh worker thread.
            var wcsBackup = State;
            State = ECameraState.PlayAttempt;
            lock (LockObject)
            {
                Stats.VideoInfo = null;
                Stats.AudioInfo = null;
                InitCamera();
                State = ECameraState.Initializing;
                if (wcsBackup == ECameraState.CamGotLostConnection)
                    StopThread();

                if (State != ECameraState.PlayAttempt)
                    State = ECameraState.PlayAttempt;
                if (!isRunning)
                    StartThread();
                // DoPlayLive decides the outcome: Ok becomes PlayLive if the worker is still
                // running, and each failure code gets its own state, any other one counting as
                // lost connection.
                result = DoPlayLive();
                if (result == ReturnCode.Ok)
                {
                    Stats.TimeStampLastFrameReceived = DateTime.Now;
                    if (!isRunning) //The camera thread has crashed while connecting
                    {
                        State = ECameraState.CamGotLostConnection;
                        return ReturnCode.Nok;
                    }

                    State = ECameraState.PlayLive;
                }
                else if (result == ReturnCode.CamStreamNotFound)
                    State = ECameraState.CamStreamNotFound;
                else if (result == ReturnCode.CamConnLimitExceeded)
                    State = ECameraState.CamConnectionsLimitExceess;
                else State = ECameraState.CamGotLostConnection;
            }
        }
        catch (Exception ex)
        {
            Root.LogException($"CameraChannel: PlayLive: {ex}");
            State = ECameraState.CamGotLostConnection;
        }

        return result;
    }

    /// <summary>
    /// Sterowanie stanem dostepności streamu (bez wyłączania urządzenia)
    /// </summary>
    /// <returns></returns>
    public virtual ReturnCode StopLive()
    {
        // Cancels any pending delayed stream-lost task, then waits up to 2 seconds for the channel
        // lock (LockObject is this); if it cannot get it, nothing is stopped and Nok is returned.
        StopThread();
        _actionStreamLost = null;
        if (System.Threading.Monitor.TryEnter(this, 2000))
            try
            {
                {
                    DoStopLive();
                    State = ECameraState.Stop;
                    LastVideoKeyFrame = null;
                }
                if (_groupFrames != null)
                    _groupFrames.Clear();
                return ReturnCode.Ok;
            }
            catch (Exception)
            {
                return ReturnCode.Nok;
            }
            finally
            {
                // Runs even when DoStopLive throws: the state ends as Stop unless it is lost
                // connection.
                if (State != ECameraState.CamGotLostConnection)
                    State = ECameraState.Stop;
                System.Threading.Monitor.Exit(this);
            }

        return ReturnCode.Nok;
    }

    public virtual ReturnCode InitCamera()
    {
        // The base initialisation succeeds only from Stop or lost connection.
        if (State != ECameraState.Stop && State != ECameraState.CamGotLostConnection) return ReturnCode.Nok;
        return ReturnCode.Ok;
    }

    public virtual ReturnCode DeinitCamera()
    {
        return ReturnCode.Ok;
    }

    public bool SetBufforSize(int size)
    {
        lock (LockObject)
        {
            // Outside test mode the value passed in is replaced by the configured DataBufferSize.
            // It is then clamped: 20 becomes 50 and 800 becomes 500. A real change clears the
            // buffer and moves the read cursor to its end; an unchanged size returns false.
            if (!Version.TestMode) size = Root.Setup.DataBufferSize;
            if (size < MIN_BUFFER_SIZE) size = MIN_BUFFER_SIZE;
            if (size > MAX_BUFFER_SIZE) size = MAX_BUFFER_SIZE;
            if (DataBuffer.BufforSize == size) return false;
            DataBuffer.BufforSize = size;
            _bufforSize = DataBuffer.BufforSize;

            DataBuffer.Clear();
            _currnetRecFrame = DataBuffer.LastAddFrame;
        }

        return true;
    }

    /// <summary>
    /// Prepares the channel for loading: inputs, variables, RTSP path registration and recorder,
    /// then brings the state into step with Enabled.
    /// </summary>
    public override string OpenInit(ICmd cmd)
    {
        InitializeText();
        InitInputs();
        InitVar();
        cmd?.AddText(string.Format("{0} {1}: {2} {3}", text_InitCamera, Number + 1, Name, Description), WarningsCode.OK, this);
        cmd?.AddText(StaticTexts.text_state + " " + State, WarningsCode.OK, this);
        cmd?.AddText(StaticTexts.text_schedule + ": " + Schedule, WarningsCode.OK, this);


        // Claims the saved path in the registry; if another channel already holds it, this channel
        // keeps the path but does not own it.
        RegisterRtspPath(_rtspPath);
        if (Record != null)
        {
            try
            {
                Record.CameraChannel = this;
                Record.AllowWriter = false;
                Record.OpenInit(cmd);
            }
            catch (Exception e)
            {
                cmd?.AddText(text_RecorderPath + Record.RootFolder + " " + e.Message, WarningsCode.NoRecordPath,this);
            }
        }
        else
        {
            cmd?.AddText(string.Format("{0} {1}",StaticTexts.text_recorder,StaticTexts.text_NotExist.ToLower()),WarningsCode.NoRecordPath,this);
        }

        pulseDataReady = new object();
        isRunning = false;
        if (!Enabled) State = ECameraState.Stop;

        // Links the saved division stream again; setting its StreamMain switches it to
        // DivisionMode.
        if (StreamDivisionQuasarenId > 0)
        {
            var cam = Device?.GetCameraById(StreamDivisionQuasarenId);
            if (cam != null)
            {
                StreamDivision = cam;
                cam.StreamMain = this;
            }
        }

        // An enabled channel starts out as lost connection, and a disabled one as stopped.
        if (Enabled && State == ECameraState.Stop)
        {
            State = ECameraState.CamGotLostConnection;
            TextState = text_StateLiveLost;
        }
        else if (!Enabled && State != ECameraState.Stop)
        {
            State = ECameraState.Stop;
            TextState = "";
        }

        // Any state left over from playing is replaced by lost connection, passing through
        // Initializing so OnStateChanged runs for each step.
        if (State == ECameraState.PlayAttempt || State == ECameraState.PlayLive ||
            State == ECameraState.Initializing)
        {
            State = ECameraState.Initializing;
            State = ECameraState.CamGotLostConnection;
        }

        var temp = State;
        State = temp;

        // A channel that does not end in lost connection is stopped and disabled.
        if (State == ECameraState.CamGotLostConnection)
            return "";
        State = ECameraState.Stop;
        Enabled = false;

        return "";
    }

    public override string CloseInit(ICmd cmd)
    {
        // Reports the closing and closes the recorder; the worker thread is not touched here.
        cmd?.AddText(string.Format("{0}: {1} {2}", text_cameraChannelClosing, Name, Description),
            WarningsCode.CameraNotClosed, this);
        if (Record != null)
            Record.CloseInit(cmd);
        return "";
    }

    /// <summary>
    /// Metoda zwraca ścieżkę RTSP serwera bez generowania nowej
    /// </summary>
    /// <returns></returns>
    public string GetPathWithoutGenerateDefaultName()
    {
        return _rtspPath;
    }

    public void InitializeRtpStreams()
    {
        // Resets every RTP baseline so the next frames set new ones, and leaves only an events
        // track; video and audio tracks are created on demand by AddFrameToRtpStream. The
        // new-segment flag makes video wait for the next key frame.
        if (!IsRtspEnabled) return;

        _rtpVideoResolution = Size.Empty;
        _rtpVideoCodec = Codec.Unknown;
        _rtpAudioBit = 0;
        _rtpAudioFrequency = 0;
        _rtpAudioCodec = Codec.Unknown;
        Mpeg4ConfigData = null;
        IsInitRtspForH264 = false;
        isRtspH265Initialized = false;

        if (RtpTracks != null)
        {
            CloseRtpTracks();
            lock (RtpTracks)
            {
                RtpTracks[StreamType.Events] = CreateMediaTrack(FrameType.isMotion);
            }
        }

        _rtspInitialized = true;
        _rtpStreamNewSegment = true;
        _lastVideoRtpFrame = null;
    }

    SdpMessage IRtpMediaSource.GetSdpMessage()
    {
        SdpMessage message = new SdpMessage();

        // Tracks are described only while live. The call can block up to 5 seconds for a video
        // track, plus 500 for audio when audio is enabled, then lists the media descriptions of
        // the kinds that are enabled.
        if (((IRtpMediaSource)this).Tracks != null && State == ECameraState.PlayLive)
        {
            if (!VideoRtpTrackExist)
                WaitForVideoRtpTrack();

            lock (RtpTracks)
            {
                for (int i = 0; i < RtpTracks.Count; i++)
                {
                    var track = RtpTracks.Values[i];
                    if (track.IsAudio && !RTSPAudioStreamEnable)
                        continue;
                    else if (track.IsVideo && !RTSPVideoStreamEnable)
                        continue;
                    else if(!track.IsVideo && !track.IsAudio && !RTSPOtherStreamEnable) 
                        continue;

                    if (track.MediaDescription != null)
                        message.Fields.Add(track.MediaDescription);

                }
            }
        }

        return message;
    }

    public virtual void ActiveConnectionCountIncrease()
    {
        // With automatic disconnecting active, a new client reconnects a disconnected IP device
        // first.
        if (Root.ConnectionManagementSetup.AutoDisconnectingActive)
            if (Device is DeviceIP deviceIP && !deviceIP.IsConnected)
                DeviceIP.ConnectAndPlay(deviceIP, true);
        if (_syncActiveConnection == null)
            _syncActiveConnection = new object();
        lock (_syncActiveConnection)
        {
            _activeConnectionCount++;
            _totalConnectionCount++;
        }

        frameNumber = 1;
    }

    public virtual void ActiveConnectionCountDecrease()
    {
        lock (_syncActiveConnection)
        {
            // The count never goes below zero. This locks _syncActiveConnection, which is created
            // by ActiveConnectionCountIncrease.
            if (_activeConnectionCount > 0) _activeConnectionCount--;
        }
    }

    internal bool AddEventFrame(DataFrame df)
    {
        // Only event frames are taken. A frame without an ID gets the next number for its frame
        // type: the first motion event gets 1, the next 2, counted separately from other types.
        if (df == null || df.head.StreamType != StreamType.Events)
            return false;
        if (_dictEventId == null)
            _dictEventId = new ConcurrentDictionary<FrameType, int>();
        if (df.head.Id == 0)
        {
            _dictEventId.TryGetValue(df.head.FrameType, out var eventId);
            _dictEventId[df.head.FrameType] = ++eventId;
            df.head.Id = (uint)eventId;
        }

        DataBuffer.AddFrame(df);
        return true;
    }

    protected bool WriteFrame(string path, byte[] frame)
    {
        if (frame == null)
            return false;
        // Creates or overwrites the file at path with the whole byte array; a null array writes
        // nothing and returns false.
        var fs = File.Create(path);
        fs.Write(frame, 0, frame.Length);
        fs.Close();
        return true;
    }

    protected override void Dispose(bool disposing)
    {
        // Unlinks the streams and stops the worker before disposing the recorder, buffer and
        // decoders.
        if (disposing)
        {
            StreamMain = null;
            StreamDivision = null;
            StopThread();
            (Record as QuasarenObject)?.Dispose();
            DataBuffer?.Dispose();
            _groupFrames?.Dispose();
            _groupFrames = null;
        }

        base.Dispose(disposing);
    }

    protected override ReturnCode InitVar()
    {
        // Each object is created only when missing, so a restored channel keeps what it already
        // has.
        if (ptzPacketMaker == null)
            ptzPacketMaker = new PTZ();
        if (_dataBuffer == null)
        {
            _dataBuffer = new DataItemBuffer();
            if (_bufforSize > 0) SetBufforSize(_bufforSize);
            else SetBufforSize(MIN_BUFFER_SIZE);
        }

        return base.InitVar();
    }

    protected void InitInputs()
    {
        InitInputsCollection();
    }

    /// <summary>
    /// Passes the input change on to the owning Device object, which the cast requires.
    /// </summary>
    protected void SetInputState(int inputNb, bool state)
    {
        ((Device)Device).UpdateInputState(inputNb, state);
    }

    protected void SetOutputState(int outputNb, bool state)
    {
        ((Device)Device).UpdateOutputState(outputNb, state);
    }

    protected bool IsVideoResolutionChanged(HeadFrameVideo hf)
    {
        // A null header means no change; otherwise any difference from the stored resolution,
        // including the first frame after a reset to empty, counts as a change.
        if (hf == null) return false;
        else if (!hf.Resolution.Equals(_videoResolution)) return true;
        else return false;
    }

    protected virtual void OnResolutionChenged(Size resolution)
    {
        _videoResolution = resolution;
    }

    protected void InitMotionZones()
    {
        // Creates MotionZonesCount empty zones.
        var zones = new MotionZone[MotionZonesCount];
        for (var i = 0; i < zones.Length; i++)
            zones[i] = default;
        _motionZones = zones;
    }

    protected override void InitializeText()
    {
        base.InitializeText();
    }

    protected override ReturnCode InitializeObjects()
    {
        // Creates the recorder and moves the read cursor to the newest buffered frame.
        InitializeRecorder();
        if (DataBuffer != null)
            _currnetRecFrame = DataBuffer.LastAddFrame;
        return ReturnCode.Ok;
    }

    protected virtual ReturnCode InitializeRecorder()
    {
        // The base channel records locally through an SRecorder bound to this channel.
        record = new SRecorder(this);
        return ReturnCode.Ok;
    }

    protected virtual void OnStartPlayLive(CameraEventArgs e)
    {
        // Event IDs start again for every run.
        _dictEventId = new ConcurrentDictionary<FrameType, int>();
        Stats.TimeStampLastPlayStart = DateTime.Now;
        Stats.TimeStampSettingsChanged = DateTime.Now;
    }

    protected virtual void OnStopPlayLive(CameraEventArgs e)
    {
        // Live connection counts are reset when play stops.
        _activeConnectionCount = 0;
        Stats.TimeStampLastStopPlaying = DateTime.Now;
    }

    protected virtual void OnWatchingChanged(CameraEventArgs e)
    {
    }

    protected virtual void OnMotionDetected(MotionEventArgs e)
    {
        // Whether motion was already active is read before the new stamp, so only the change from
        // no motion to motion is logged and signalled to the motion input. Zone stamps are copied
        // only for zone ids inside the zone array.
        var wasMotion = IsMotion;
        Stats.TimeStampLastMotion = DateTime.Now;
        if (e.Data != null && e.Data.Zones != null)
        {
            foreach (var zone in e.Data.Zones)
            {
                if (MotionZones != null && MotionZones.Length > zone.id)
                {
                    MotionZones[zone.id].timestamp = zone.timestamp;
                    MotionZones[zone.id].id = zone.id;
                }
            }
        }

        if (IsMotion && IsMotion != wasMotion && Root.LogSystemObject != null)
        {
            if (input_MotionDetection != null)
                input_MotionDetection.SetOnChangesState();
            ICurrentLogin login = null;
            if (Root.BaseQuasarenRoot != null) login = Root.BaseQuasarenRoot.CurrentLogin;
            Root.LogSystemObject.AddLogDevice(LogType.MotionDetected, Priority.Low, DevTypes.Camera, Confirm.Real, login,
                Device, this, text_LogMotionDetected);
        }
    }

    protected virtual void OnComunicateDetected(ComunicateEventArgs e)
    {
        // Logs only the change from no communicate to communicate, in the same way as motion.
        var wasComunicate = IsComunicate;
        Stats.TimeStampLastComunicate = DateTime.Now;
        if (IsComunicate && IsComunicate != wasComunicate && Root.LogSystemObject != null)
        {
            ICurrentLogin login = null;
            if (Root.BaseQuasarenRoot != null) login = Root.BaseQuasarenRoot.CurrentLogin;
            Root.LogSystemObject.AddLogDevice(LogType.ComunicateDetected, Priority.Low, DevTypes.Camera, Confirm.Real, login,
                Device, this, text_LogComunicateDetected);
        }
    }

    protected virtual void OnNewFrameInBuffer(CameraEventArgs e)
    {
    }

    protected virtual void OnRecordingStateChanged(CameraEventArgs e)
    {
        // Only a switch to Disable writes a log entry.
        if (Root.LogSystemObject != null)
        {
            switch (RecordingMode)
            {
                case RecMode.Disable:
                    Root.LogCamera(LogType.recordingOn, Priority.Low, Confirm.Real, this, StaticTexts.text_recordingOff);
                    break;
                case RecMode.Timer:
                    break;
            }
        }
    }

    protected virtual void OnPtzPropertyChanged(CameraEventArgs e)
    {
    }

    protected virtual void OnVideoLost(CameraEventArgs e)
    {
    }

    protected virtual void OnStateChanged(CameraEventArgs e)
    {
        // Sets the status text for the new state. Going live from PlayAttempt after a lost stream
        // logs a recovery; losing a live stream logs the loss once. Moving to Stop also stops the
        // worker thread.
        switch (State)
        {
            case ECameraState.PlayLive:
                if (LastState == ECameraState.PlayAttempt && _streamWaslost)
                {
                    OnStreamRecover();
                }

                TextState = "";
                break;
            case ECameraState.PlayRecord:
            case ECameraState.PlayPause:
            case ECameraState.PlayStep:
                TextState = "";
                break;
            case ECameraState.PlayAttempt:
            case ECameraState.Initializing:
                TextState = text_StateGoToLive;
                break;
            case ECameraState.CamGotLostConnection:
                if (LastState != ECameraState.Stop) TextState = text_StateLiveLost;
                if (LastState == ECameraState.PlayLive)
                {
                    OnLiveLost();
                    _streamWaslost = true;
                }

                Stats.TimeStampLastStopPlaying = DateTime.Now;
                break;
            default:
                TextState = "";
                Stats.TimeStampLastStopPlaying = DateTime.Now;
                break;
        }

        if (State == ECameraState.Stop) StopThread();
    }

    protected virtual void OnLoopThread(CameraEventArgs e)
    {
        LoopThread?.Invoke(this, e);
    }

    protected virtual void OnLiveLost()
    {
        Root.LogCamera(LogType.LossOfStream, Priority.Medium, Confirm.Real, this, StaticTexts.text_LossOfStream);
    }

    protected virtual void OnStreamRecover()
    {
        Root.LogCamera(LogType.StreamRecovered, Priority.Medium, Confirm.Real, this, StaticTexts.text_streamRecovered);
    }

    protected virtual ReturnCode OnDataEventFrameDetected(DataFrame df)
    {
        var r = ReturnCode.CamNotInitialize;
        // Dispatches an event frame by frame type; a null frame returns CamWrongArgument, and
        // types without a case leave CamNotInitialize.
        if (df != null)
            switch (df.head.FrameType)
            {
                case FrameType.isWithAnnotation:
                    r = OnEventComunicateDetected(df);
                    break;
                case FrameType.isMotion:
                    r = OnEventMotionDetected(df);
                    break;
                case FrameType.cameraGetLost:
                    // With a delay set, the lost event waits StreamLostEventDelay seconds on a
                    // background task, checking every 10 ms. A video frame arriving in Work or
                    // StopLive clears _actionStreamLost and cancels it. Only one such task runs at
                    // a time, and this path returns without a result.
                    if (Root.Setup.StreamLostEventDelay > 0)
                    {
                        if (_actionStreamLost == null)
                        {
                            _actionStreamLost = Task.Run(() =>
                            {
                                DateTime delayTimeStamp = DateTime.Now;
                                try
                                {
                                    while (!Time.IsTimeout(Root.Setup.StreamLostEventDelay, delayTimeStamp))
                                    {
                                        Thread.Sleep(10);
                                        if (_actionStreamLost == null)
                                            return;
                                    }

                                    OnEventConnection(df);
                                }
                                catch { }

                                _actionStreamLost = null;
                            });
                        }
                    }
                    else
                        r = OnEventConnection(df);
                    break;
                case FrameType.isAlarm:
                    r = OnEventDigitalInput(df);
                    break;
                case FrameType.isPtzPropChanged:
                    r = OnEventPropertyChanged(df);
                    break;
                case FrameType.SerialDataReceived:
                    r = OnEventSerialDataReceived(df); 
                    break;
                case FrameType.cameraStreamUnstable:
                    r = OnEventUnstableConnection(df);
                    break;
            }
        else r = ReturnCode.CamWrongArgument;

        return r;
    }

    protected virtual ReturnCode OnEventConnection(DataFrame df)
    {
        // Keeps the more specific stream-not-found and connection-limit states instead of
        // replacing them with lost connection.
        if (State != ECameraState.CamStreamNotFound && State != ECameraState.CamConnectionsLimitExceess)
            State = ECameraState.CamGotLostConnection;
        return ReturnCode.Ok;
    }

    protected virtual ReturnCode OnEventDigitalInput(DataFrame df)
    {
        return ReturnCode.Ok;
    }

    protected virtual ReturnCode OnEventPropertyChanged(DataFrame df)
    {
        return ReturnCode.Ok;
    }

    protected virtual ReturnCode OnEventSerialDataReceived(DataFrame df)
    {
        return ReturnCode.CamNotInitialize;
    }

    protected virtual ReturnCode OnEventUnstableConnection(DataFrame df)
    {
        return ReturnCode.CamNotInitialize;
    }

    protected virtual ReturnCode OnEventMotionDetected(DataFrame df)
    {
        var args = new MotionEventArgs();
        // Motion details are decoded from the frame payload when there is one; otherwise the event
        // carries no zone data.
        if (df.data != null)
        {
            var motion = DataEventMotion.Create(df.data, 0);
            if (motion != null) args.Data = motion;
        }

        OnMotionDetected(args);
        return ReturnCode.Ok;
    }

    protected virtual ReturnCode OnEventComunicateDetected(DataFrame df)
    {
        var args = new ComunicateEventArgs();
        OnComunicateDetected(args);
        return ReturnCode.Ok;
    }

    protected void AddDataFrame(DataFrame frame, bool generateFrameID = true)
    {
        HeadFrameVideo videoHeader;
        HeadFrameAudio audioHeader;
        // Assigns IDs and updates statistics by stream type before buffering. IDs start at 0 per
        // type and count up, full video frames become the cached key frame, and event frames are
        // handled before they are buffered.
        switch (frame.head.StreamType)
        {
            case StreamType.Video:
                _noVideo = 0;
                videoHeader = frame.VideoHeader;
                if (generateFrameID) videoHeader.Id = _idVideo++;
                Stats.TimeStampLastVideoFrameReceived = DateTime.Now;
                if (frame.IsFullFrame)
                {
                    Stats.VideoInfo = videoHeader;
                    StreamInfo.VideoCodec = videoHeader.Codec;
                    StreamInfo.VideoWidth = videoHeader.Resolution.Width;
                    StreamInfo.VideoHeight = videoHeader.Resolution.Height;
                    LastVideoKeyFrame = frame;
                }

                break;
            case StreamType.Audio:
                IsAudioIn = true;
                audioHeader = frame.AudioHeader;
                if (generateFrameID) audioHeader.Id = _idAudio++;
                Stats.AudioInfo = audioHeader;
                break;
            case StreamType.Events:
                if (generateFrameID) frame.head.Id = _idEvents++;
                OnDataEventFrameDetected(frame);
                break;
        }

        Stats.TimeStampLastFrameReceived = DateTime.Now;
        DataBuffer.AddFrame(frame);
        Stats.FramesProccesed = DataBuffer.LastAddFrame;
        OnNewFrameInBuffer();
    }

    protected virtual void OnEveryHalfSecond()
    {
    }

    protected virtual void OnEverySecond()
    {
        // A POS buffer untouched for 10 seconds and not empty gets a blank line for admins and for
        // operators with POS rights; for other users it is cleared.
        if (PosBuffer != null)
        {
            if (TimestampPosBuffer < DateTime.Now.AddSeconds(-10) && PosBuffer.Count != 0)
            {
                var userManager = Root.BaseQuasarenRoot.UserManager;
                if (userManager != null && userManager.CurrentGroup != null)
                {
                    if (userManager.CurrentGroup.GroupType == GroupType.Admin ||
                        userManager.CurrentGroup.GroupType == GroupType.Operator && userManager.CurrentGroup.Pos)
                        AddPosLine(new PosListView(" "));
                    else
                        PosBuffer.Clear();
                }
            }
        }

        // An active communicate is reset and turned into an annotation event frame in the data
        // buffer.
        if (IsComunicate)
        {
            Stats.TimeStampLastComunicate = DateTime.MinValue;
            var hf = new HeadFrameEvent();
            hf.ChannelId = (sbyte)Number;
            hf.FrameType = FrameType.isWithAnnotation;
            hf.TimeStamp = DateTime.Now;
            hf.DataLength = 0;
            DataBuffer.AddFrame(new DataFrame(hf, new byte[0]));
        }
    }

    protected virtual void OnEvery3Seconds()
    {
    }

    protected virtual void OnEvery5Second()
    {
        // Old recordings are removed every 5 seconds.
        if (Record != null)
            Record.RemoveOldRecordings();
    }

    protected virtual void OnNewFrameInBuffer()
    {
    }

    protected virtual void OnWorkBegin()
    {
        // Counters, resolution and the start-of-play hook are reset at the start of every run;
        // errors here are dropped.
        try
        {
            _noVideo = 0;
            _idVideo = 0;
            _idAudio = 0;
            _idEvents = 0;
            _videoResolution = Size.Empty;
            OnStartPlayLive(new CameraEventArgs(this));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Metoda tworzy nowy track dla Strumienia o danym typie
    /// </summary>
    /// <param name="ft"></param>
    /// <returns></returns>
    protected RtpMediaTrack CreateMediaTrack(FrameType ft)
    {
        Codec codec;

        // Maps a frame type to an RTP codec; other known frame types are carried as VssDataFrame
        // and Unknown stays Unknown. The packet buffer follows the RTSP server's configured length
        // when that server is in use.
        switch (ft)
        {
            case FrameType._MJPEG:
                codec = Codec.MJPEG;
                break;
            case FrameType._MPEG4ES:
            case FrameType.MPEG4_I_Frame:
            case FrameType.MPEG4_P_Frame:
                codec = Codec.MP4;
                break;
            case FrameType.H264_I_Frame:
            case FrameType.H264_P_Frame:
            case FrameType.H264_SPS_Frame:
            case FrameType.H264_B_Frame:
                codec = Codec.AVC;
                break;
            case FrameType.H265_I_Frame:
            case FrameType.H265_P_Frame:
            case FrameType.H265_B_Frame:
            case FrameType.H265_PPS_Frame:
                codec = Codec.HVC;
                break;
            case FrameType.Audio_Law:
                codec = Codec.PCMA;
                break;
            case FrameType.Audio_G711U:
                codec = Codec.PCMU;
                break;
            case FrameType.Audio_ADPCM:
                codec = Codec.DVI;
                break;
            case FrameType.MP3:
                codec = Codec.MP3;
                break;
            case FrameType.Audio_AAC:
                codec = Codec.MP4A_LATM;
                break;
            default:
                codec = ft != FrameType.Unknown ? Codec.VssDataFrame : Codec.Unknown;
                break;
        }

        var track = RtpMediaTrack.CreateMediaTrack(codec);
        track.Name = "track" + ft.GetStreamType();
        if (Root.QuasarenRtspServer is global::Quasaren.Net.RtspServer.RtspServer server) track.PacketBufferSize = server.Configure.RtpBufferLength;

        return track;
    }

    /// <summary>
    /// Metoda tworzy nowy track dla Strumienia o danym typie jeżeli on nie istnieje, dodaje klatkę do kolejki kamery
    /// </summary>
    /// <param name="df"></param>
    /// <returns></returns>
    protected virtual ReturnCode AddFrameToRtpStream(DataFrame df)
    {
        IRtpMediaTrack track;
        // A track is created on the first frame of a stream type. The lookup below is done again
        // under the lock so the frame goes to the track that is in the list at that moment.
        if (!RtpTracks.ContainsKey(df.head.StreamType))
        {
            track = CreateMediaTrack(df.head.FrameType);
            if (track != null)
            {
                lock (RtpTracks)
                {
                    RtpTracks[df.head.StreamType] = track;
                }
            }
            else return ReturnCode.Nok;
        }
        lock (RtpTracks)
        {
            track = RtpTracks[df.head.StreamType];
        }


        switch (df.head.StreamType)
        {
            case StreamType.Video:
                AddVideoFrameToRtpStream(df, track);
                break;
            case StreamType.Audio:
                AddAudioFrameToRtpStream(df, track);
                break;
            default:
                AddOtherFrameToRtpStream(df, track);
                break;
        }

        return ReturnCode.Ok;
    }

    protected virtual bool OnPtzMove(int x, int y, int z)
    {
        return false;
    }

    protected virtual bool OnPtzStop()
    {
        return false;
    }

    protected virtual bool OnRunPtzFunction(PTZcameraFunction function, int param)
    {
        return false;
    }

    protected bool OnFisheyeMove(int x, int y, int z)
    {
        // Joystick values are divided by 64 before being passed on: 32 becomes 0.5. Returns true
        // even without a video control.
        var videoControl = VideoControl;
        if (videoControl != null)
        {
            videoControl.FisheyeMoveJoy(x / 64d, y / 64d, z / 64d);
        }

        return true;
    }

    protected bool OnFisheyeStop()
    {
        var videoControl = VideoControl;
        if (videoControl != null)
        {
            videoControl.FisheyeMoveJoy(0d, 0d, 0d);
        }

        return true;
    }

    protected virtual ReturnCode DoPlayLive()
    {
        // The base start only clears buffers; derived classes connect here.
        ClearBuffers();
        frameNumber = 0;
        return ReturnCode.Ok;
    }

    protected virtual ReturnCode DoStopLive()
    {
        // Raises the configuration-changed hook before clearing buffers.
        OnStreamConfigurationChanged(new EventArgs());
        ClearBuffers();
        return ReturnCode.Ok;
    }

    protected virtual void ClearBuffers()
    {
        DataBuffer?.Clear();
        // Works on a copy of the track list, skipping null entries and dropping packets not yet
        // sent.
        RtpTracks.Values.ToList().ForEach(t =>
        {
            if (t == null) return;
            t.Packets?.Clear();
        });
    }

    protected override void OnEnabledChanged()
    {
        base.OnEnabledChanged();
        // Disabling stops the stream and enabling moves a stopped channel to lost connection, the
        // same state OpenInit gives an enabled channel; both are logged.
        if (!Enabled)
        {
            StopLive();
            State = ECameraState.Stop;
            Root.LogCamera(LogType.StreamRecovered, Priority.Low, Confirm.Real, this, StaticTexts.text_StreamDisabled);
        }
        else
        {
            if (State == ECameraState.Stop) State = ECameraState.CamGotLostConnection;
            Root.LogCamera(LogType.StreamRecovered, Priority.Low, Confirm.Real, this, StaticTexts.text_StreamEnabled);
        }
    }

    protected override Quasaren.Common.Base.Stats CreateStats()
    {
        return new CameraStats();
    }

    protected virtual void OnStreamConfigurationChanged(EventArgs e)
    {
    }

    protected void CloseRtpTracks()
    {
        // Every track is marked closed before the list is emptied, under the list lock.
        lock (RtpTracks)
        {
            foreach (var track in RtpTracks.Values)
            {
                track.IsClosed = true;
            }

            RtpTracks.Clear();
        }
    }

    private static int GetIndexFromDefaultPath(string Lpath)
    {
        // Example: "stream_7" gives 7 and "cam1" gives -1; "stream_x" gives 0 because TryParse
        // leaves 0 when parsing fails.
        if (Lpath == null) return -1;
        if (Lpath.Contains(defalutBasePath))
        {
            var str = Lpath.Replace(defalutBasePath, "");
            var Index = -1;
            try
            {
                int.TryParse(str, out Index);
            }
            catch
            {
            }

            return Index;
        }

        return -1;
    }

    private bool RecFrame(IDataItem item)
    {
        // The recorder may replace the item through the ref argument; a success updates the last
        // recorded stamp and the time IsRecording checks.
        if (Record.Rec(ref item))
        {
            Stats.TimeStampLastFrameRecorded = item.DataTimeStamp;
            _lastRecordTime = DateTime.Now;
            return true;
        }

        return false;
    }

    private bool RecBuffer(List<IDataItem> buffer, bool onlyFull, bool panic)
    {
        // In onlyFull mode only key frames not yet recorded are written; otherwise every frame
        // from the first video frame on is a candidate, so leading audio or events are skipped.
        // Example: [audio, video, audio] writes the last two. Each candidate is checked against
        // the schedule with its own time unless panic is set.
        if (_tmpScheduleInfo == null)
            _tmpScheduleInfo = new ScheduleRun(RecorderSettings);
        _tmpScheduleInfo.RecordTo = _schInfo.RecordTo;
        if (buffer == null)
            return false;

        var reciveResult = false;
        var recCounter = 0;
        var numberOfBytes = 0;
        var hasVideoFrame = false;
        for (var i = 0; i < buffer.Count; i++)
        {
            var item = buffer[i];
            var rec = false;
            if (item.IsVideoFrame) hasVideoFrame = true;
            if (onlyFull)
            {
                if (item.IsFullFrame && !item.IsRec)
                    rec = true;
            }
            else
            {
                rec = hasVideoFrame;
            }

            if (panic | rec)
            {
                _tmpScheduleInfo.Reset();
                _tmpScheduleInfo.FrameDateTime = item.DataTimeStamp;
                _tmpScheduleInfo.FrameType = ((DataFrame)item).head.FrameType;
                _tmpScheduleInfo.LastRecordedFrameTime = CameraStats.TimeStampLastFrameRecorded;
                if (panic || Schedule.Record(_tmpScheduleInfo, DynamicFPS.On))
                    if (RecFrame(item))
                    {
                        reciveResult = true;
                        recCounter++;
                    }
            }

            numberOfBytes += item.BuffSize;
        }

        return reciveResult;
    }

    /// <summary>
    ///     Zapis klatki do innego folderu (do testu)
    /// </summary>
    /// <param name="df"></param>
    private void SaveFrame(DataFrame df, string mark = "")
    {
        // Writes the raw payload under c:\tmp in a folder named after the device, the channel and
        // mark; the file name carries the frame ID, both time stamps and _full for key frames.
        var folderPath = Path.Combine("c:\\tmp\\", Device.Name + "_" + ToString() + mark);
        var framePath = folderPath + "\\" + df.FrameId + "_" + df.DataTimeStamp.ToString("hhmmss.fff") + "_"
                        + df.VideoHeader.TimeStamp.ToString("hhmmss.fff") + (df.IsFullFrame ? "_full" : "") + ".bin";

        if (!Directory.Exists(folderPath))
            Directory.CreateDirectory(folderPath);


        using var fs = new FileStream(framePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
        fs.Write(df.data, 0, df.data.Length);
    }

    /// <summary>
    /// Metoda dodaje klatki wideo do kolejki kamery (przygotowanie RTPa i kompresji)
    /// </summary>
    /// <param name="df"></param>
    /// <param name="track"></param>
    /// <returns></returns>
    private ReturnCode AddVideoFrameToRtpStream(DataFrame df, IRtpMediaTrack track)
    {
        // Maps the frame type to a codec and sends any codec configuration to the track: MPEG-4
        // config is collected until complete, H.264 from an I-frame, H.265 from a PPS frame. Other
        // frame types are ignored.
        if (!RTSPVideoStreamEnable)
            return ReturnCode.Nok;
        bool reOpenVideoStream = false;
        Codec codec;
        switch (df.head.FrameType)
        {
            case FrameType._MJPEG:
                codec = Codec.MJPEG;
                if (track is RtpMediaTrackMJPEG t)
                {
                    t.Width = ((HeadFrameVideo)df.head).Resolution.Width;
                    t.Height = ((HeadFrameVideo)df.head).Resolution.Height;
                }

                break;
            case FrameType.MPEG4_I_Frame:
            case FrameType.MPEG4_P_Frame:
                codec = Codec.MP4;
                break;
            case FrameType._MPEG4ES:
                codec = Codec.MP4;
                if (Mpeg4ConfigData?.IsCompleted != true)
                {
                    var config = Mpeg4ConfigData ?? new Mpeg4ConfigRtsp();
                    config.Parse(df.data);
                    Mpeg4ConfigData = config;
                    if (Mpeg4ConfigData.IsCompleted)
                        ((RtpMediaTrackMPEG4ES)track).SetConfigAttribute(Mpeg4ConfigData.ToArray());
                }

                break;
            case FrameType.H264_P_Frame:
            case FrameType.H264_SPS_Frame:
            case FrameType.H264_B_Frame:
                codec = Codec.AVC;
                break;
            case FrameType.H264_I_Frame:
                codec = Codec.AVC;
                if (!IsInitRtspForH264) IsInitRtspForH264 = ((RtpMediaTrackH264)track).SetConfigAttribute(df.data);
                break;
            case FrameType.H265_B_Frame:
            case FrameType.H265_I_Frame:
            case FrameType.H265_P_Frame:
                codec = Codec.HVC;
                break;
            case FrameType.H265_PPS_Frame:
                codec = Codec.HVC;
                if (!isRtspH265Initialized)
                    isRtspH265Initialized = ((RtpMediaTrackH265)track).SetConfigAttribute(df.data);
                break;
            default:
                return ReturnCode.None;
        }


        // The first frame sets the resolution and codec baselines; a later difference restarts the
        // RTP streams and clears the key frame, so this frame is dropped and forwarding waits for
        // the next key frame.
        if (_rtpVideoResolution != Size.Empty)
        {
            if (((HeadFrameVideo)df.head).Resolution != _rtpVideoResolution)
                reOpenVideoStream = true;
        }
        else _rtpVideoResolution = ((HeadFrameVideo)df.head).Resolution;


        if (_rtpVideoCodec != Codec.Unknown)
        {
            if (_rtpVideoCodec != codec)
                reOpenVideoStream = true;
        }
        else _rtpVideoCodec = codec;


        if (reOpenVideoStream)
        {
            InitializeRtpStreams();
            LastVideoKeyFrame = null;
            return ReturnCode.Ok;
        }


        // Each timestamp is the track's last frame time plus one average frame interval: 40 ms at
        // 25 fps.
        var timestamp = track.LastFrameTime.AddMilliseconds(
            CameraChannel.CalculateFrameTime(Stats.VideoFPSAverage));
        // Frame IDs that are not consecutive start a new segment. Example: 100 then 102 drops
        // frames until the next full frame.
        if (_lastVideoRtpFrame?.FrameId + 1 != df.FrameId)
            _rtpStreamNewSegment = true;
        if (_rtpStreamNewSegment)
        {
            if (df.IsFullFrame)
            {
                _rtpStreamNewSegment = false;
                _lastVideoRtpFrame = null;
            }
            else return ReturnCode.RtspStreamAborted;
        }

        track.AddFrame(df.data, timestamp, df.IsFullFrame);

        _lastVideoRtpFrame = df;

        return ReturnCode.Ok;
    }

    /// <summary>
    /// Metoda dodaje klatki audio do kolejki kamery (przygotowanie RTPa i kompresji)
    /// </summary>
    /// <param name="df"></param>
    /// <param name="track"></param>
    /// <returns></returns>
    private ReturnCode AddAudioFrameToRtpStream(DataFrame df, IRtpMediaTrack track)
    {
        // The track takes this frame's bit depth and sampling rate before the checks, so a change
        // against the first values seen restarts the RTP streams, and this frame is dropped.
        if (!RTSPAudioStreamEnable)
            return ReturnCode.Nok;

        // Parsowanie parametrów audio
        if (track is RtpMediaTrackAudio a)
        {
            var header = (HeadFrameAudio)df.head;
            a.Bits = header.BitsPerSample;
            a.Frequency = header.SamplingFrequency;
        }
        else
            return ReturnCode.CamNotInitialize;

        Codec codec;
        var reOpenAudioStream = false;
        switch (df.head.FrameType)
        {
            case FrameType.Audio_Law:
                codec = Codec.PCMA;
                break;
            case FrameType.Audio_G711U:
                codec = Codec.PCMU;
                break;
            case FrameType.Audio_ADPCM:
                codec = Codec.DVI;
                break;
            case FrameType.MP3:
                codec = Codec.MP3;
                break;
            case FrameType.Audio_AAC:
                codec = Codec.MP4A_LATM;
                break;
            default:
                return ReturnCode.None;
        }

        if (_rtpAudioCodec != Codec.Unknown)
        {
            if (_rtpAudioCodec != codec)
                reOpenAudioStream = true;
        }
        else _rtpAudioCodec = codec;

        if (_rtpAudioBit > 0)
        {
            if (_rtpAudioBit != ((RtpMediaTrackAudio)track).Bits)
                reOpenAudioStream = true;
        }
        else _rtpAudioBit = ((RtpMediaTrackAudio)track).Bits;


        if (_rtpAudioFrequency > 0)
        {
            if (_rtpAudioFrequency != ((RtpMediaTrackAudio)track).Frequency)
                reOpenAudioStream = true;
        }
        else _rtpAudioFrequency = ((RtpMediaTrackAudio)track).Frequency;

        if (reOpenAudioStream)
        {
            this.InitializeRtpStreams();
            LastVideoKeyFrame = null;
            return ReturnCode.Ok;
        }

        // Like video, the timestamp advances by one average audio frame interval.
        var timestamp = track.LastFrameTime.AddMilliseconds(
            CameraChannel.CalculateFrameTime(Stats.AudioFPSAverage));
        track.AddFrame(df.data, timestamp, true);
        return ReturnCode.Ok;
    }

    /// <summary>
    /// Metoda dodaje klatki eventowe do kolejki kamery (przygotowanie RTPa i kompresji)
    /// </summary>
    /// <param name="df"></param>
    /// <param name="track"></param>
    /// <returns></returns>
    private ReturnCode AddOtherFrameToRtpStream(DataFrame df, IRtpMediaTrack track)
    {
        if (!RTSPOtherStreamEnable)
            return ReturnCode.Nok;
        // Sends the whole serialized frame, header included, stamped with the header time.
        track.AddFrame(df.ToArray(), df.head.TimeStamp, true);
        return ReturnCode.Ok;
    }

    /// <summary>
    /// Metoda zwraca unikalną ścierzkę pod String RTSP dla danej kamery
    /// </summary>
    /// <returns></returns>
    private string GetNewRtspPath()
    {
        // Starts the search just past the number of registered paths and counts up until a free
        // name is found. Example: with 3 paths registered the first try is stream_4. The registry
        // lock is held for the whole search; RegisterRtspPath takes the same lock again on the
        // same thread, which Monitor allows.
        var uniqueId = -1;
        string defaultString;
        lock (REGISTERED_RTSP_PATHS)
        {
            uniqueId = REGISTERED_RTSP_PATHS.Count;
            do
            {
                uniqueId++;
                defaultString = defalutBasePath + uniqueId;
            } while (!RegisterRtspPath(defaultString));
        }

        return defaultString;
    }

    /// <summary>
    /// Generates a default path only when none is set; assigning goes through the Path setter, so
    /// the new path is registered before it is stored.
    /// </summary>
    private void CheckAndUpdateRtspPath()
    {
        if (_rtspPath == null || _rtspPath == "")
            ((IRtpMediaSource)this).Path = GetNewRtspPath();
    }

    /// <summary>
    /// Waits up to timeout for a video track. Once it appears, the clock restarts and the window
    /// drops to 500 so that audio, if enabled, has a short chance to appear too. Returns false on
    /// timeout; the timeout is converted to seconds for Time.IsTimeout.
    /// </summary>
    private bool WaitForVideoRtpTrack(int timeout = 5000)
    {
        var timestamp = DateTime.Now;
        var firstCheckVideo = true;
        var firstCheckAudio = RTSPAudioStreamEnable;
        IRtpMediaTrack v, a;
        do
        {
            lock (RtpTracks)
            {
                if (firstCheckVideo)
                {
                    v = RtpTracks.Values.FirstOrDefault(x => x.IsVideo);
                    if (v != null)
                    {
                        firstCheckVideo = false;
                        timestamp = DateTime.Now;
                        timeout = MAX_BUFFER_SIZE;
                    }
                }
                else if (firstCheckAudio)
                {
                    a = RtpTracks.Values.FirstOrDefault(x => x.IsAudio);
                    if (a != null)
                        firstCheckAudio = false;
                }

                if (!firstCheckVideo && !firstCheckAudio)
                    return true;
            }

            Thread.Sleep(10);
        } while (!Time.IsTimeout(timeout / 1000d, timestamp));

        return false;
    }

    /// <summary>
    /// Rejestracja ścieżki RTSP
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    private bool RegisterRtspPath(string path)
    {
        // A free path is taken for this channel; a path this channel already owns also returns
        // true. A path owned by another channel, or an empty one, returns false.
        if (string.IsNullOrEmpty(path))
            return false;
        lock (REGISTERED_RTSP_PATHS)
        {
            if (!REGISTERED_RTSP_PATHS.ContainsKey(path))
            {
                REGISTERED_RTSP_PATHS[path] = QuasarenId;
                return true;
            }

            if (REGISTERED_RTSP_PATHS[path] == QuasarenId)
                return true;
            return false;
        }
    }

    /// <summary>
    /// Usunięcie ścieżki RTSP
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    private bool UnregisterRtspPath(string path)
    {
        // Only the owner can release a path; unknown paths and those owned by another channel
        // return false.
        if (string.IsNullOrEmpty(path))
            return false;
        lock (REGISTERED_RTSP_PATHS)
        {
            if (!REGISTERED_RTSP_PATHS.ContainsKey(path))
            {
                return false;
            }

            if (REGISTERED_RTSP_PATHS[path] == QuasarenId)
            {
                REGISTERED_RTSP_PATHS.Remove(path);
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Try to Load last, fresh video key frame.
    /// </summary>
    /// <param name="timeout"></param>
    /// <returns>Loaded frame or <see langword="null"/></returns>
    public DataFrame LoadFreshVideoKeyFrame(int timeout = 5000)
    {
        // A live stream hands over the cached key frame at once; otherwise the call waits up to
        // 3000 for a fresh one.
        if(IsPlaying || WaitForFreshVideoFrame(3000))
            return GetLastVideoKeyFrame() as DataFrame; 
        return null;
    }

    private bool WaitForFreshVideoFrame(int timeout = 3000)
    {
        // Needs a key frame no older than one second before the wait began. Each pass sets
        // IsWatching so the stream is kept wanted, then sleeps 100 ms. A device that is not ready
        // returns false at once; both failures log a warning.
        if (IsReadyToPlay)
        {
            DateTime timestamp = DateTime.Now;
            while (LastVideoKeyFrame == null || LastVideoKeyFrame.DataTimeStamp < timestamp.AddSeconds(-1))
            {
                IsWatching = true;
                if (Seldelor.Utilities.Date.DateTimeExtension.IsTimeout(timestamp, timeout))
                {
                    QuasarenLogger.Instance.Video.Warning("WaitForFreshVideoFrame returned false (in checking if timeout)");
                    return false;
                }

                Thread.Sleep(100);
            }

            return true;
        }
        QuasarenLogger.Instance.Video.Warning("WaitForFreshVideoFrame returned false (in checking if camera IsReadyToPlay)");
        return false;
    }

    public IInput_DirectoryNotExist DirectoryNotExist
    {
        get
        {
            // The recorder provides these inputs when it implements the interfaces; otherwise they
            // are null.
            return record as IInput_DirectoryNotExist;
        }
    }

    public IInput_DirectoryChangeSize DirectoryChangeSize
    {
        get
        {
            return record as IInput_DirectoryChangeSize;
        }
    }

    protected virtual void AddElementsToKeyList()
    {
    }

    private void InitInputsCollection()
    {
        // Slot 0 is the simple motion input, or the per-zone input when zones exist; slots 1 to 7
        // are fixed, and slot 8 holds the analytics inputs only when analytics exist. Existing
        // input objects are reused, so their edge state carries over. Derived classes add their
        // own slots last.
        keyList = new Dictionary<int, IInputBaseElement>();

        if (input_MotionDetection == null)
            input_MotionDetection = new
                Input_MotionDetection(this);
        if (input_ExtendedMotionDetection == null)
            input_ExtendedMotionDetection = new Input_ExtendedMotionDetection(this);
        if (input_ExtendedAnalytics == null)
            input_ExtendedAnalytics = new Input_ExtendedAnalytics(this);
        if (input_Termal == null)
            input_Termal = new Input_ThermalExtras(this);
        if(input_TermalWithAreas == null)
            input_TermalWithAreas = new Input_ThermalWithAreasExtras(this);
        if (input_CounterMotionDetection == null)
            input_CounterMotionDetection = new Input_CounterMotionDetection(this);
        if (input_StreamLost == null)
            input_StreamLost = new Input_StreamLost(this);
        if (input_StreamRecovered == null)
            input_StreamRecovered = new Input_StreamRecovered(this);
        if (input_ComunicateDetection == null)
            input_ComunicateDetection = new Input_ComunicateDetection(this);
        if (input_AlarmCommand == null)
            input_AlarmCommand = new Input_AlarmCommand(this);

        if (MotionZones == null || MotionZones.Length == 0)
            keyList.Add(0, input_MotionDetection);
        else
            keyList.Add(0, input_ExtendedMotionDetection);

        keyList.Add(1, input_StreamLost);
        keyList.Add(2, input_StreamRecovered);
        keyList.Add(3, input_ComunicateDetection);
        keyList.Add(4, input_Termal);
        keyList.Add(5, input_TermalWithAreas);
        keyList.Add(6, input_AlarmCommand);
        keyList.Add(7, record);

        if (Analytics != null && Analytics.Length > 0) keyList.Add(8, input_ExtendedAnalytics);

        AddElementsToKeyList();
    }

    public Dictionary<int, IInputBaseElement> GetInputsCollection()
    {
        // Built on first request, so inputs exist even if OpenInit has not run.
        if (keyList == null)
            InitInputsCollection();
        return keyList;
    }

    public string NameElement => StaticTexts.text_inputsList;

    public string DescriptionElement => StaticTexts.text_inputsList;

    /// <summary>
    /// Groups one input per analytics entry, keyed by its index in camera.Analytics.
    /// </summary>
    [Serializable]
    protected class Input_ExtendedAnalytics : IInputElementList
    {
        private CameraChannel camera;
        private Input_Analytics[] input_AnalyticsNaStrefie;
        [NonSerialized] protected Dictionary<int, IInputBaseElement> keyList = null;

        public Input_ExtendedAnalytics(CameraChannel _camera)
        {
            camera = _camera;
        }

        private void InitICollection()
        {
            // The array is rebuilt when the analytics count changed; entries that exist are kept.
            if (input_AnalyticsNaStrefie == null || input_AnalyticsNaStrefie.Length != camera.Analytics.Length)
                input_AnalyticsNaStrefie = new Input_Analytics[camera.Analytics.Length];

            keyList = new Dictionary<int, IInputBaseElement>();
            for (int i = 0; i < camera.Analytics.Length; i++)
            {
                if (input_AnalyticsNaStrefie[i] == null)
                    input_AnalyticsNaStrefie[i] = new Input_Analytics(camera, i);
            }

            for (int i = 0; i < camera.Analytics.Length; i++) keyList.Add(i, input_AnalyticsNaStrefie[i]);
        }

        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            if (keyList == null)
                InitICollection();
            return keyList;
        }

        public string NameElement => StaticTexts.text_analytics;

        public string DescriptionElement => StaticTexts.text_analytics;

        /// <summary>
        /// One analytics entry as an input, looked up by index in the camera's Analytics array on
        /// every read.
        /// </summary>
        [Serializable]
        protected class Input_Analytics : IInput_Analytics
        {
            public static string text_analyticsDesctiptionElement = "Analytics input";
            private int analyticsNumber = -1;
            [NonSerialized] private bool detectedState = false;

            [NonSerialized] private DateTime lastTimestamp;
            private CameraChannel camera;

            public Input_Analytics(CameraChannel _camera, int AnalyticsNumber)
            {
                camera = _camera;
                analyticsNumber = AnalyticsNumber;
            }

            /// <summary>
            /// Marks entries of type REDLIGHT, which give an ON pulse for every new detection time,
            /// not just at the start of a detection.
            /// </summary>
            public bool Test => camera.Analytics[analyticsNumber].Type == AnalysisType.REDLIGHT;

            [XmlIgnore] private DateTime Timestamp { get => lastTimestamp; set => lastTimestamp = value; }

            public InputOutputState IsOn
            {
                get
                {
                    bool inputState;
                    // A detection counts as active within 2 seconds of its timestamp in either
                    // direction; the absolute value covers a stamp that lies ahead of the local
                    // clock.
                    var ts = DateTime.Now -
                             camera.Analytics[analyticsNumber]
                                 .Timestamp; //zapisujemy dostatnia wielkosc i do tego zegar za nami
                    if (ts < TimeSpan.Zero) ts = -ts;
                    if (ts.TotalSeconds <= 2) //dajemy dlugosc stanu WLACZONY to 2s
                        inputState = true;
                    else inputState = false;

                    // The state is held between polls, so ON is returned only on the poll where
                    // the detection becomes active.
                    if (detectedState != inputState)
                    {
                        detectedState = inputState;
                        if (detectedState && TempIsGood)
                            return InputOutputState.ON;
                    }
                    else if (Test)
                    {
                        if (Timestamp != camera.Analytics[analyticsNumber].Timestamp)
                        {
                            Timestamp = camera.Analytics[analyticsNumber].Timestamp;
                            if (Timestamp != DateTime.MinValue && TempIsGood)
                                return InputOutputState.ON;
                        }
                    }

                    return InputOutputState.OFF;
                }
            }

            private bool TempIsGood => true;

            public DateTime LastOnStamp => camera.Analytics[analyticsNumber].Timestamp;

            public string NameElement =>
                AnalyticsText.AnalyticDescription(camera.Analytics[analyticsNumber].Type);

            public string DescriptionElement => StaticTexts.text_analytics;

            public int Id => analyticsNumber;

            /// <summary>
            /// A negative index gives no data instead of reading outside the array.
            /// </summary>
            public IDetectionData Data =>
                analyticsNumber < 0 ? null : camera?.Analytics[analyticsNumber].AnalyticsDetectedDetails;

            public Type GetTypeOfData()
            {
                return analyticsNumber < 0 ? null : camera?.Analytics[analyticsNumber].GetTypeOfData();
            }
        }
    }

    /// <summary>
    /// Frame rates for dynamic FPS recording. Each getter and setter enforces a minimum: 2 for the
    /// normal rate and 10 for the alarm rate. Example: setting NormalFPS to 0 stores 2, and
    /// AlarmFPS starts at 25.
    /// </summary>
    [Serializable]
    public class DynamicFPSParams
    {
        public bool On
        {
            get => on;
            set => on = value;
        }

        private int normalFPS;
        public int NormalFPS
        {
            get
            {
                if (normalFPS < 2)
                    normalFPS = 2;
                return normalFPS;
            }
            set
            {
                if (value < 2)
                    normalFPS = 2;
                else 
                    normalFPS = value;
            }
        }
        private int alarmFPS = 25; 
        public int AlarmFPS
        {
            get
            {
                if (alarmFPS < 10)
                    alarmFPS = 10;
                return alarmFPS;
            }
            set
            {
                if (value < 10)
                    alarmFPS = 10;
                else
                    alarmFPS = value;
            }
        }

        private bool on = false;
    }

    /// <summary>
    /// Gives one ON pulse when a live stream is lost, or when a lost stream is then stopped, and
    /// records the time of that pulse.
    /// </summary>
    [Serializable]
    protected class Input_StreamLost : IInput_StreamLost
    {
        [NonSerialized] private bool isDisconnect = false;
        private CameraChannel camera;
        private DateTime lastOnStamp;

        static Input_StreamLost()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(Input_StreamLost), "");
        }

        public Input_StreamLost(CameraChannel _camera)
        {
            camera = _camera;
        }

        public InputOutputState IsOn
        {
            get
            {
                InputOutputState r = InputOutputState.OFF;
                bool inputState = false;
                if (camera.State == ECameraState.CamGotLostConnection && camera.LastState == ECameraState.PlayLive)
                    inputState = true;
                if (camera.State == ECameraState.Stop && camera.LastState == ECameraState.CamGotLostConnection)
                    inputState = true;

                if (inputState != isDisconnect)
                {
                    isDisconnect = inputState;
                    if (isDisconnect)
                    {
                        lastOnStamp = DateTime.Now;

                        r = InputOutputState.ON;
                    }
                }

                return r;
            }
        }

        public DateTime LastOnStamp => lastOnStamp;

        public string NameElement => StaticTexts.text_streamLost;

        public string DescriptionElement => NameElement;
    }

    /// <summary>
    /// Gives one ON pulse when a stream goes live straight from PlayAttempt.
    /// </summary>
    [Serializable]
    protected class Input_StreamRecovered : IInput_StreamRecovered
    {
        /// <summary>
        /// After deserialization this NonSerialized field is null, so the first poll only records
        /// the current state and gives no pulse.
        /// </summary>
        [NonSerialized] private bool? isConnect = false;
        private CameraChannel camera;

        static Input_StreamRecovered()
        {
        }

        public Input_StreamRecovered(CameraChannel _camera)
        {
            camera = _camera;
        }

        public InputOutputState IsOn
        {
            get
            {
                InputOutputState r = InputOutputState.OFF;
                var inputState = false;
                if (camera.State == ECameraState.PlayLive && camera.LastState == ECameraState.PlayAttempt)
                    inputState = true;

                if (!isConnect.HasValue)
                    isConnect = inputState;
                else if (inputState != isConnect.Value)
                {
                    isConnect = inputState;


                    if (isConnect.Value)
                    {
                        r = InputOutputState.ON;
                    }
                }

                return r;
            }
        }

        private void LogAdd(LogType logType, string description)
        {
            IQuasarenRoot root = null;
            if (Root.BaseQuasarenRoot != null) root = Root.BaseQuasarenRoot;

            var u = root?.CurrentLogin;
            Root.LogSystemObject.AddLogDevice(logType, Priority.Low, DevTypes.Camera, Confirm.Real, u,
                camera.Device, camera, description);
        }

        /// <summary>
        /// The recovery time comes from the camera statistics, not from this input.
        /// </summary>
        public DateTime LastOnStamp => camera.Stats.TimeStampStreamRecovered;

        public string NameElement => StaticTexts.text_streamRecovered;

        public string DescriptionElement => NameElement;
    }

    /// <summary>
    /// Gives one ON pulse when an ActivateAlarm window opens.
    /// </summary>
    [Serializable]
    protected class Input_AlarmCommand : IInput_AlarmCommand
    {
        private CameraChannel camera;

        [NonSerialized] private bool lastIsOn = false;

        private DateTime lastOnStamp = DateTime.MinValue;

        public Input_AlarmCommand(CameraChannel _camera)
        {
            camera = _camera;
        }

        public InputOutputState IsOn
        {
            get
            {
                var isOn = camera.IsAlarmActivated;

                if (isOn != lastIsOn)
                {
                    lastIsOn = isOn;
                    if (isOn)
                    {
                        lastOnStamp = DateTime.Now;
                        return InputOutputState.ON;
                    }
                }

                return InputOutputState.OFF;
            }
        }

        public DateTime LastOnStamp => lastOnStamp;

        public string NameElement => StaticTexts.text_AlarmCommand;

        public string DescriptionElement => NameElement;
    }

    /// <summary>
    /// Per-zone motion inputs keyed by zone index; the array is sized from MotionZonesCount on
    /// first build and kept after that.
    /// </summary>
    [Serializable]
    protected class Input_ExtendedMotionDetection : IInputElementList
    {
        private CameraChannel camera;
        private Input_MotionDetectionZone[] input_MotionDetectionNaStrefie;
        [NonSerialized] protected Dictionary<int, IInputBaseElement> keyList = null;

        public Input_ExtendedMotionDetection(CameraChannel _camera)
        {
            camera = _camera;
        }

        private void InitInputsCollection()
        {
            if (input_MotionDetectionNaStrefie == null)
                input_MotionDetectionNaStrefie = new Input_MotionDetectionZone[camera.MotionZonesCount];

            keyList = new Dictionary<int, IInputBaseElement>();
            for (int i = 0; i < camera.MotionZonesCount; i++)
                if (input_MotionDetectionNaStrefie[i] == null)
                    input_MotionDetectionNaStrefie[i] = new Input_MotionDetectionZone(camera, i);

            for (int i = 0; i < camera.MotionZonesCount; i++) keyList.Add(i, input_MotionDetectionNaStrefie[i]);
        }

        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            if (keyList == null)
                InitInputsCollection();
            return keyList;
        }

        public string NameElement => StaticTexts.text_motionDetection;

        public string DescriptionElement => StaticTexts.text_motionDetection;

        /// <summary>
        /// A zone input is on while Time.DateEqualsNow holds for the zone's last motion time, and
        /// gives ON only on the poll where that begins.
        /// </summary>
        [Serializable]
        protected class Input_MotionDetectionZone : IInput_MotionDetectionZone
        {
            public static string text_motionDetectionDesctiptionElement;
            private CameraChannel camera;
            private int zoneNumber = -1;

            [NonSerialized] private bool isMotion = false;

            static Input_MotionDetectionZone()
            {
                text_motionDetectionDesctiptionElement = "Motion detection input";
                Globalizator.Globalizator.TranslateStaticStrings(typeof(Input_MotionDetectionZone), "");
            }

            public Input_MotionDetectionZone(CameraChannel _camera, int ZoneNumber)
            {
                camera = _camera;
                zoneNumber = ZoneNumber;
            }

            public InputOutputState IsOn
            {
                get
                {
                    var inputState = Time.DateEqualsNow(camera.MotionZones[zoneNumber].timestamp);
                    if (isMotion != inputState)
                    {
                        isMotion = inputState;
                        if (isMotion)
                            return InputOutputState.ON;
                    }

                    return InputOutputState.OFF;
                }
            }

            public DateTime LastOnStamp => camera.MotionZones[zoneNumber].timestamp;

            public string NameElement => StaticTexts.text_MotionZone + " " + zoneNumber;

            public string DescriptionElement => StaticTexts.text_MotionZone;

            public int Id => zoneNumber;
        }
    }

    /// <summary>
    /// Thresholds for thermal analytics without area support, keyed by their index in
    /// camera.Thermal. Slots of analytics with area support stay empty here and are covered by
    /// Input_ThermalWithAreasExtras.
    /// </summary>
    [Serializable]
    protected class Input_ThermalExtras : IInputElementList
    {
        private CameraChannel camera;
        private Input_ThermalActionElement[] ThermalThreshold;
        [NonSerialized] protected Dictionary<int, IInputBaseElement> keyList = null;

        public Input_ThermalExtras(CameraChannel _camera)
        {
            camera = _camera;
        }

        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            if (keyList == null)
                InitICollection();
            return keyList;
        }

        private void InitICollection()
        {
            keyList = new Dictionary<int, IInputBaseElement>();
            if (camera.Thermal != null)
            {
                if (ThermalThreshold == null)
                    ThermalThreshold = new Input_ThermalActionElement[camera.Thermal.Length];

                for (var i = 0; i < camera.Thermal.Length; i++)
                    if (!camera.Thermal[i].areasSupport)
                        if (ThermalThreshold[i] == null)
                            ThermalThreshold[i] = new Input_ThermalActionElement(camera, i);

                for (var i = 0; i < ThermalThreshold.Length; i++) keyList.Add(i, ThermalThreshold[i]);
            }
        }

        public string NameElement => StaticTexts.text_thermal;

        public string DescriptionElement => NameElement;

        [Serializable]
        protected sealed class Input_ThermalActionElement : Input_BoolCamera, IInput_ThermalActionElement
        {
            private int elementNumber = -1;


            public Input_ThermalActionElement(CameraChannel _camera, int ElementNumber) : base(_camera)
            {
                elementNumber = ElementNumber;
            }

            protected override bool CheckCondition()
            {
                return camera.Thermal[elementNumber].IsEventContinues;
            }

            protected override bool externalConditionMode => false;

            public override string NameElement => AnalyticsText.ThermalanalyticsDescription(camera.Thermal[elementNumber].type);

            public int Id => elementNumber;
        }
    }

    /// <summary>
    /// Area-based thermal inputs keyed by their index in camera.Thermal; analytics without area
    /// support keep empty slots.
    /// </summary>
    [Serializable]
    public class Input_ThermalWithAreasExtras : IInputElementList
    {
        private CameraChannel camera;
        private Input_ThermalWithAreasActionList[] ThermalThreshold;
        [NonSerialized] protected Dictionary<int, IInputBaseElement> keyList = null;


        public Input_ThermalWithAreasExtras(CameraChannel _camera)
        {
            camera = _camera;
        }

        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            if (keyList == null)
                InitICollection();
            return keyList;
        }

        private void InitICollection()
        {
            keyList = new Dictionary<int, IInputBaseElement>();
            if (camera.Thermal != null)
            {
                if (ThermalThreshold == null)
                    ThermalThreshold = new Input_ThermalWithAreasActionList[camera.Thermal.Length];

                for (var i = 0; i < camera.Thermal.Length; i++)
                    if (camera.Thermal[i].areasSupport)
                        if (ThermalThreshold[i] == null)
                            ThermalThreshold[i] = new Input_ThermalWithAreasActionList(camera, i);

                for (var i = 0; i < ThermalThreshold.Length; i++) keyList.Add(i, ThermalThreshold[i]);
            }
        }

        public string NameElement => StaticTexts.text_thermal;

        public string DescriptionElement => NameElement;

        /// <summary>
        /// One thermal analytic with a fixed set of 10 areas, numbered 0 to 9, each a separate
        /// input.
        /// </summary>
        [Serializable]
        public class Input_ThermalWithAreasActionList : IInputElementList
        {
            private CameraChannel camera;
            private Input_ThermalAreaActionElement[] ThermalAreas;
            private int thermalAnalyticIndex = -1;
            [NonSerialized] protected Dictionary<int, IInputBaseElement> keyList = null;

            public Input_ThermalWithAreasActionList(CameraChannel _camera, int thermalAnalyticIndex)
            {
                camera = _camera;
                this.thermalAnalyticIndex = thermalAnalyticIndex;
            }

            public Dictionary<int, IInputBaseElement> GetInputsCollection()
            {
                if (keyList == null)
                    InitICollection();
                return keyList;
            }

            private void InitICollection()
            {
                var size = 10;

                keyList = new Dictionary<int, IInputBaseElement>();
                if (camera.Thermal != null)
                {
                    if (ThermalAreas == null)
                        ThermalAreas = new Input_ThermalAreaActionElement[size];
                    for (var areasIndex = 0; areasIndex < size; areasIndex++)
                        if (ThermalAreas[areasIndex] == null)
                            ThermalAreas[areasIndex] =
                                new Input_ThermalAreaActionElement(camera, thermalAnalyticIndex, areasIndex);

                    for (var i = 0; i < ThermalAreas.Length; i++) keyList.Add(i, ThermalAreas[i]);
                }
            }

            public string NameElement => AnalyticsText.ThermalanalyticsDescription(camera.Thermal[thermalAnalyticIndex].type);

            public string DescriptionElement => NameElement;

            /// <summary>
            /// Reports whether the thermal event is still going on in this one area.
            /// </summary>
            [Serializable]
            protected sealed class Input_ThermalAreaActionElement : Input_BoolCamera, IInput_ThermalAreaActionElement
            {
                private int thermalAnalyticIndex = -1;
                private int areasIndex = -1;


                public Input_ThermalAreaActionElement(CameraChannel _camera, int thermalAnalyticIndex, int areasIndex) :
                    base(_camera)
                {
                    this.thermalAnalyticIndex = thermalAnalyticIndex;
                    this.areasIndex = areasIndex;
                }


                protected override bool CheckCondition()
                {
                    return camera.Thermal[thermalAnalyticIndex].IsEventContinuesWithArea(areasIndex);
                }

                protected override bool externalConditionMode => false;

                public override string NameElement => StaticTexts.text_area + ": " + areasIndex;

                public int ThermalAnalyticIndex => thermalAnalyticIndex;

                public int AreaIndex => areasIndex;
            }
        }
    }

    /// <summary>
    /// Per-zone counter inputs that follow the same zone timestamps and the same one-poll edge rule
    /// as the zone motion inputs.
    /// </summary>
    [Serializable]
    protected class Input_CounterMotionDetection : IInputElementList
    {
        private Input_MotionDetectionCounter[] input_MotionDetectionLicznik;
        private CameraChannel camera;
        [NonSerialized] protected Dictionary<int, IInputBaseElement> keyList = null;

        public Input_CounterMotionDetection(CameraChannel _camera)
        {
            camera = _camera;
        }

        private void InitInputsCollection()
        {
            if (input_MotionDetectionLicznik == null)
                input_MotionDetectionLicznik = new Input_MotionDetectionCounter[camera.MotionZonesCount];

            keyList = new Dictionary<int, IInputBaseElement>();
            for (var i = 0; i < camera.MotionZonesCount; i++)
                if (input_MotionDetectionLicznik[i] == null)
                    input_MotionDetectionLicznik[i] = new Input_MotionDetectionCounter(camera, i);

            for (var i = 0; i < camera.MotionZonesCount; i++) keyList.Add(i, input_MotionDetectionLicznik[i]);
        }

        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            if (keyList == null)
            {
                InitInputsCollection();
            }

            return keyList;
        }

        public string NameElement => "Licznik";

        public string DescriptionElement => "Licznik";

        [Serializable]
        protected class Input_MotionDetectionCounter : IInput_MotionDetectionCounter
        {
            public static string text_motionDetectionDesctiptionElement;
            private CameraChannel camera;
            private int counterNumber = -1;

            [NonSerialized] private bool isCounter = false;

            static Input_MotionDetectionCounter()
            {
                text_motionDetectionDesctiptionElement = "Motion counter input";
                Globalizator.Globalizator.TranslateStaticStrings(typeof(Input_MotionDetectionCounter), "");
            }

            public Input_MotionDetectionCounter(CameraChannel _camera, int CounterNumber)
            {
                camera = _camera;
                counterNumber = CounterNumber;
            }

            public InputOutputState IsOn
            {
                get
                {
                    var inputState = Time.DateEqualsNow(camera.MotionZones[counterNumber].timestamp);
                    if (isCounter != inputState)
                    {
                        isCounter = inputState;
                        if (isCounter)
                            return InputOutputState.ON;
                    }

                    return InputOutputState.OFF;
                }
            }

            public DateTime LastOnStamp => camera.MotionZones[counterNumber].timestamp;

            public string NameElement => "Motion counter " + counterNumber;

            public string DescriptionElement => "Motion counter";

            public int Id => counterNumber;
        }
    }

    /// <summary>
    /// Simple motion input: on within 1 second of the last motion, with one ON pulse when motion
    /// starts, stamped with the time of that pulse.
    /// </summary>
    [Serializable]
    protected class Input_MotionDetection : IInput_MotionDetection
    {
        public static string text_motionDetectionDesctiptionElement;
        private CameraChannel camera;

        static Input_MotionDetection()
        {
            text_motionDetectionDesctiptionElement = "Motion detection input";
            Globalizator.Globalizator.TranslateStaticStrings(typeof(Input_MotionDetection), "");
        }

        protected bool externalConditionMode => true;

        [NonSerialized] protected InputState condition = new InputState();

        [NonSerialized] private bool isMotion = false;

        private DateTime stamp = DateTime.MinValue;

        protected InputState Condition
        {
            get
            {
                if (condition == null) condition = new InputState();
                return condition;
            }
            set => condition = value;
        }

        public Input_MotionDetection(CameraChannel _camera)
        {
            camera = _camera;
        }

        /// <summary>
        /// Called by OnMotionDetected when motion starts; sets the change flag, which also stamps
        /// the time.
        /// </summary>
        public void SetOnChangesState()
        {
            if (externalConditionMode)
                Condition.ChangesStateFlag = true;
        }

        public InputOutputState IsOn
        {
            get
            {
                var inputState = !Time.IsTimeout(1, camera.Stats.TimeStampLastMotion);
                if (isMotion != inputState)
                {
                    isMotion = inputState;
                    if (isMotion)
                    {
                        stamp = DateTime.Now;
                        return InputOutputState.ON;
                    }
                }

                return InputOutputState.OFF;
            }
        }

        public DateTime LastOnStamp => stamp;

        public string NameElement => StaticTexts.text_motionDetection;

        public string DescriptionElement => text_motionDetectionDesctiptionElement;

        /// <summary>
        /// Holds a condition and a change flag; turning the condition from false to true raises the
        /// flag, and raising the flag records the time.
        /// </summary>
        protected class InputState
        {
            private bool changesStateFlag = false;

            private DateTime stamp;

            private bool? lastConditionState = false;

            public bool ConditionState
            {
                get => lastConditionState.GetValueOrDefault();
                set
                {
                    if (value)
                    {
                        if (lastConditionState == false)
                            ChangesStateFlag = true;
                    }

                    lastConditionState = value;
                }
            }

            public bool ChangesStateFlag
            {
                get => changesStateFlag;
                set
                {
                    if (value) stamp = DateTime.Now;
                    changesStateFlag = value;
                }
            }

            public DateTime Stamp => stamp;
        }
    }

    /// <summary>
    /// Communicate input: one ON pulse on the poll where Time.DateEqualsNow starts to hold for the
    /// last communicate time. Its Id stays -1.
    /// </summary>
    [Serializable]
    protected class Input_ComunicateDetection : IInput_ComunicateDetection
    {
        public static string text_comunicationDetectionDesctiptionElement;
        private CameraChannel camera;
        private int comunicateDetectionNumber = -1;

        [NonSerialized] private bool isComunicate = false;

        static Input_ComunicateDetection()
        {
            text_comunicationDetectionDesctiptionElement = "Comunicate detection input";
            Globalizator.Globalizator.TranslateStaticStrings(typeof(Input_ComunicateDetection), "");
        }


        public Input_ComunicateDetection(CameraChannel _camera)
        {
            camera = _camera;
        }

        public InputOutputState IsOn
        {
            get
            {
                var inputState = Time.DateEqualsNow(camera.Stats.TimeStampLastComunicate);
                if (isComunicate != inputState)
                {
                    isComunicate = inputState;
                    if (isComunicate)
                        return InputOutputState.ON;
                }

                return InputOutputState.OFF;
            }
        }

        public DateTime LastOnStamp => camera.Stats.TimeStampLastComunicate;

        public string NameElement => StaticTexts.text_communicateDetection;

        public string DescriptionElement => StaticTexts.text_comunicateDetectionInput;

        public int Id => comunicateDetectionNumber;
    }
}
