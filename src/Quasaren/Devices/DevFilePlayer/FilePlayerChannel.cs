/*
 * Provides the abstract base for file-playback channels, so that a media file appears to the rest
 * of the system as a camera, a playback stream and a virtual camera. Most interface members return
 * fixed values or do nothing, and subclasses such as FileNDAT override the playback members.
 * Playback state lives in one serializable holder, varFP, whose position, duration, seeking flag
 * and statistics are NonSerialized; InitVar rebuilds whatever comes back null. PlayablePlay,
 * PlayableStop, PlayableNextFrame, PlayLive and StopLive move State between Playing, NextFrame and
 * Terminating, and each State assignment calls OnStateChanged. Positions are long tick counts:
 * TimePosition and LastSharedItemStamp read them as DateTime ticks, the CurrentPosition setter
 * stores a value under a lock on this and raises PositionChanged, and ChangePosition then marks
 * the channel as seeking.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Controller.Interfaces;
using Quasaren.Devices.Camera;
using Quasaren.Vss.DataStream;
using Quasaren.Vss.Interfaces;
using XmlIgnoreAttribute = System.Xml.Serialization.XmlIgnoreAttribute;


namespace Quasaren.Devices.DevFilePlayer
{
    [Serializable]
    public abstract partial class FilePlayerChannel : QuasarenObject, IQuasarenObject, IInit, IPlayable, IVirtualCamera, ICamera, ICameraStream, IIdentity, IPlaybackStream, IFilePlayerChannel
    {
        /// <summary>
        /// File extensions (lower case, with the leading dot) that this player accepts;
        /// AcceptedFilesExtension returns this same list instance, so changes made through it
        /// affect every channel.
        /// </summary>
        internal static readonly List<string> ACCEPT_FILES = new List<string>{ ".avi", ".mpg", ".mpeg", ".rmvb", ".mp4", ".ndat" };

        /// <summary>
        /// Groups the playback state in one object so InitVar can recreate it as a whole. After
        /// binary deserialization the NonSerialized fields (position, duration, seeking flag,
        /// statistics) hold default values, with camStats null, while isWatch, state, speed and
        /// virtualState keep their saved values.
        /// </summary>
        [Serializable]
        private class FileReaderChannelVar
        {
            public bool isWatch;
            /// <summary>
            /// Backs CurrentPosition. The time-based properties read it as DateTime ticks, so 0
            /// stands for DateTime.MinValue.
            /// </summary>
            [NonSerialized()]
            internal long currentPosition;
            /// <summary>
            /// Backs the base Duration. FileNDAT overrides the getter to return the reader's length
            /// instead, but its setter still writes here.
            /// </summary>
            [NonSerialized]
            internal long duration;
            [NonSerialized()]
            internal bool isSeeking;
            /// <summary>
            /// A channel starts stopped; PlayLive and PlayablePlay move it to Playing.
            /// </summary>
            public ECameraState state = ECameraState.Terminating;
            [NonSerialized()]
            public CameraStats camStats = new CameraStats();
            /// <summary>
            /// Serialized, unlike the position fields, so a restored channel keeps its speed value.
            /// It starts at 1.0.
            /// </summary>
            public double speed = 1.0;
            /// <summary>
            /// Exposed through VirtualCameraStat. It starts as Free and is saved with the channel.
            /// </summary>
            public VirtualCameraState virtualState = VirtualCameraState.Free;
        };

        /// <summary>
        /// Backs IsWatching. Because it is protected, subclasses can change it directly without
        /// raising OnWatchingChanged.
        /// </summary>
        protected bool					 bWatching;
        /// <summary>
        /// Every state-backed property (State, Speed, CurrentPosition, Duration, IsSeeking,
        /// VirtualCameraStat) dereferences this directly, so InitVar recreates it when it is null.
        /// </summary>
        private FileReaderChannelVar 	 varFP = new FileReaderChannelVar();
        private bool                    overwriteMode;
        /// <summary>
        /// Starts as settings built from 3 and 5. The RecorderSettings getter rebuilds it only
        /// after it has been set to null.
        /// </summary>
        private StreamRecordingSettings recorderSettings = new StreamRecordingSettings(3, 5);
        private AspectRatio             videoAspectRatio;
        /// <summary>
        /// MotionRegions returns this same list instance, so callers who change it change this
        /// channel's list directly.
        /// </summary>
        protected List<MotionRegion> motionRegions = new List<MotionRegion>();

        /// <summary>
        /// Getter-only and created together with the channel, so the instance cannot be replaced,
        /// though its contents can still change.
        /// </summary>
        public StreamDescribe   StreamInfo   { get; } = new();

        /// <summary>
        /// Falls back to the schedule's pre-alarm and interval only when the settings were cleared
        /// to null. Schedule always returns null here, so in that case the getter returns null.
        /// </summary>
        public StreamRecordingSettings RecorderSettings
        {
            get
            {
                if (recorderSettings == null && Schedule != null)
                {
                    recorderSettings = new StreamRecordingSettings(Schedule.PreAlarm, Schedule.Interval);
                }

                return recorderSettings;
            }
            // Assigning null makes the next get try the schedule fallback.
            set => recorderSettings = value;
        }

        /// <summary>
        /// The backing field is NonSerialized, so subscribers are not saved with the channel, and
        /// the event has no handlers after loading.
        /// </summary>
        [field: NonSerialized()]
        public event CameraEventHandler LoopThread = null;

        /// <summary>
        /// dev may be null; FileNDAT and SFilePlayerChannel pass null from their parameterless
        /// constructors, and Device, DeviceFile and Number then have no parent to work with.
        /// </summary>
        public FilePlayerChannel(FilePlayerDevice dev)
            : base(dev)
        {

        }

        public string CameraName
        {
            get
            {
                // BaseCamera returns this channel, so the result is this object's own ToString.
                if (BaseCamera != null)
                {
                    return BaseCamera.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        [XmlIgnore]
        public FilePlayerDevice DeviceFile
        {
            // Null when the parent is not a FilePlayerDevice, for example when the channel was
            // built with a null device.
            get { return this.Parent as FilePlayerDevice; }
        }

        /// <summary>
        /// The full path is stored in Description and only the file part goes into Name. For
        /// example "C:\v\a.mp4" gives Name "a.mp4".
        /// </summary>
        public string Filename
        {
            get
            {
                return this.Description;
            }
            set
            {
                // Description must be set before Name, because the getter reads the path back from
                // Description.
                this.Description = value;
                // Path.GetFileName returns null for a null path, so Name then becomes null as
                // well.
                this.Name = System.IO.Path.GetFileName(value);
            }
        }

        /// <summary>
        /// Runs after construction or deserialization and recreates state that is null; camStats is
        /// NonSerialized and so is null after loading.
        /// </summary>
        protected override ReturnCode InitVar()
        {
            if (varFP == null)
            {
                varFP = new FileReaderChannelVar();
            }

            if (varFP.camStats == null)
            {
                varFP.camStats = new CameraStats();
            }

            // The base InitVar runs last, so it already sees varFP and camStats in place.
            return base.InitVar();
        }

        /// <summary>
        /// Always reports enabled whatever was stored, so a file channel is never filtered out as
        /// disabled.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return true;
            }
            set
            {
                // The assigned value is still passed to the base and stored there, although this
                // getter ignores it.
                base.Enabled = value;
            }
        }

        public byte PtzKeyboardSpeed
        {
            get
            {
                return 0;
            }
            set { }
        }

        /// <summary>
        /// Returns UnknowCmd for any arguments. Subclasses can override it to handle commands.
        /// </summary>
        public virtual ReturnCode PTZsendCommand(int X, int Y, int Z, PTZfunctionMain functionMain, PTZcameraFunction function, params int[] param)
        {
            return ReturnCode.UnknowCmd;
        }

        /// <summary>
        /// An overridable hook that returns NotImplemented unless a subclass supplies an
        /// implementation.
        /// </summary>
        protected virtual ReturnCode SendPtzData(byte[] cmd)
        {
            return ReturnCode.NotImplemented;
        }

        /// <summary>
        /// Sets Playing before PlayablePlay, which sets it again. Every State assignment raises
        /// OnStateChanged, so this raises the event twice.
        /// </summary>
        public ReturnCode PlayLive()
        {
            State = ECameraState.Playing;

            PlayablePlay();

            return ReturnCode.OK;
        }

        /// <summary>
        /// Stops, then rewinds to position 0. That goes through ChangePosition, which leaves
        /// IsSeeking set to true.
        /// </summary>
        public ReturnCode StopLive()
        {
            // For FileNDAT this call blocks until the reader thread has exited, so the rewind
            // below runs without the thread reading at the same time.
            PlayableStop();

            State = ECameraState.Terminating;

            // For FileNDAT the CurrentPosition setter also clears the data buffer and moves the
            // reader back to position 0.
            ChangePosition(0);

            return ReturnCode.OK;
        }

        [Bindable(true)]
        [ReadOnly(true)]
        [Category("Status information")]
        [XmlIgnore()]
        public virtual bool IsRecording
        {
            // A file channel reports that it is not recording, and the setter discards any value.
            get { return false; }
            set { }
        }

        public virtual bool IsRecordSpace
        {
            get
            {
                return false;
            }
        }

        [Category("Status information")]
        [Browsable(false)]
        public int Number
        {
            // Throws if the channel has no parent IDevice, because Device is then null.
            get
            {
                return (Device.GetChannelId(this));
            }
        }

        [XmlIgnore]
        public IDevice Device
        {
            // Reads the protected parent field. It is null when the parent is not an IDevice,
            // which also makes Number and Index throw.
            get { return parent as IDevice; }
        }

        [Browsable(true)]
        [Category("PTZ")]
        public virtual bool IsPtzControl
        {
            get { return false; }
            set { }
        }

        [XmlIgnore]
        public virtual DataItemBuffer DataBuffer
        {
            // The base returns null and ignores writes. FileNDAT overrides it with a buffer that
            // is created when first read.
            get { return null; }
            set { }
        }

        [XmlIgnore]
        public ECameraState State
        {
            get
            {
                return varFP.state;
            }
            // Every assignment raises OnStateChanged, even when the value has not changed.
            protected set
            {
                // The value is stored before the event, so handlers that read State see the new
                // value.
                varFP.state = value;

                OnStateChanged(new CameraEventArgs(this));
            }
        }

        [Category("Debug properties")]
        [Browsable(false)]
        public List<MotionRegion> MotionRegions
        {
            get { return motionRegions; }
        }

        public virtual ReturnCode InitCamera()
        {
            return ReturnCode.OK;
        }

        [ReadOnly(true)]
        [Category("Status information")]
        [Browsable(false)]
        public bool IsWatching
        {
            get
            {
                return bWatching;
            }
            set
            {
                bWatching = value;
                // Raised after the store and on every assignment, even when the value has not
                // changed. The base handler is empty.
                OnWatchingChanged(new CameraEventArgs(this));
            }
        }

        public PTZprotocolType PtzProtocol
        {
            get
            {
                // Always reports AIVACK and ignores assignments, as PtzId and PtzKeyboardSpeed do
                // with their fixed values.
                return PTZprotocolType.AIVACK;
            }
            set { }
        }

        public byte PtzId
        {
            get
            {
                return 0;
            }
            set { }
        }

        public ISetupVideo SetupVideo
        {
            get { return null; }
        }

        public ISetupAudio SetupAudio
        {
            get { return null; }
        }

        public void Delete()
        {

        }

        [XmlIgnore()]
        public IRecorder Record
        {
            get { return null; }
            set { }
        }

        public Schedule Schedule
        {
            get { return null; }
            set { }
        }

        public bool IsSequence
        {
            get { return false; }
            set { }
        }

        public IDataItem GetLastVideoKeyFrame()
        {
            return null;
        }

        public bool IsDisabled
        {
            get { return false; }
            set { }
        }

        public bool IsInFilter
        {
            // Always true, so the channel passes any filter that checks this flag. Writes are
            // discarded.
            get { return true; }
            set { }
        }

        [Browsable(true)]
        [Category("Stream configuration")]
        public RecMode RecordingMode
        {
            // The getter returns the enum's default value whatever was assigned.
            get { return default(RecMode); }
            set
            {
                // The value is discarded. The setter only raises OnRecordingStateChanged, whose
                // base body is empty.
                OnRecordingStateChanged(new CameraEventArgs(this));
            }
        }

        [Browsable(false)]
        [Category("Status information")]
        public int Index
        {
            get
            {
                // Delegates to Number, so it needs a parent IDevice in the same way.
                return Number;
            }
        }

        [Browsable(false)]
        public int Id
        {
            // Maps directly onto QuasarenId, so both names always hold the same value.
            get { return QuasarenId; }
            set { QuasarenId = value; }
        }

        [Category("Status information")]
        [Browsable(false)]
        public bool IsPlayback
        {
            get { return true; }
        }

        public void ProcessDataInput()
        {

        }

        public CameraStats Stats
        {
            // The as cast gives null if base.Stats holds something other than a CameraStats.
            get { return base.Stats as CameraStats; }
        }

        protected override Quasaren.Common.Base.Stats CreateStats()
        {
            // Overrides the base factory so that base.Stats holds a CameraStats, which Stats and
            // CameraStats then cast back.
            return new CameraStats();
        }

        [XmlIgnore]
        public CameraStats CameraStats
        {
            get
            {
                // A direct cast, so unlike Stats this throws InvalidCastException when base.Stats
                // is another type. The setter discards the value.
                return (CameraStats)base.Stats;
            }
            set { }
        }

        public virtual void PlayablePlay()
        {
            // Clearing TextState first removes an earlier status message, such as FileNDAT's
            // no-records text, when play restarts.
            TextState = "";
            State = ECameraState.Playing;
        }

        public int PlayableFillDay(DateTime date, ref Day SharedDay, bool onlyCache)
        {
            // Returns 0 and leaves SharedDay as it was passed in.
            return 0;
        }

        public virtual void PlayableStop()
        {
            TextState = "";
            State = ECameraState.Terminating;
        }

        public void PlayableNextFrame(bool useTime)
        {
            // useTime is ignored; only the state changes. In FileNDAT the reader thread then
            // fetches the frame at the pending target time.
            State = ECameraState.NextFrame;
        }

        public void PlayableNextFullFrame()
        {

        }

        public virtual void PlayableBack()
        {

        }

        public virtual void PlayableBackFrame()
        {

        }

        /// <summary>
        /// Empty here. FileNDAT overrides it to switch to NextFrame.
        /// </summary>
        public virtual void PlayablePause()
        {

        }

        public void PlayablePauseForward()
        {

        }

        public void PlayablePauseBack()
        {

        }

        public DateTime GetSharedItemStamp()
        {
            return DateTime.MinValue;
        }

        public DateTime GetSharedItemStampPrev()
        {
            return DateTime.MinValue;
        }

        public double Speed
        {
            get
            {
                return varFP.speed;
            }
            set
            {
                // The value is not checked, so zero or negative speeds are stored as given.
                varFP.speed = value;
            }
        }

        public DateTime GetLastTime()
        {
            return DateTime.MinValue;
        }

        public string ErrorMessage
        {
            get
            {
                return "";
            }
        }

        public DateTime MinMaxDateTime
        {
            get
            {
                return DateTime.MinValue;
            }
            set
            {

            }
        }

        /// <summary>
        /// The position is read as DateTime ticks, so a position of 0 gives DateTime.MinValue.
        /// </summary>
        [XmlIgnore]
        public DateTime LastSharedItemStamp
        {
            get
            {
                // DateTime's constructor throws ArgumentOutOfRangeException when CurrentPosition
                // is negative or larger than DateTime.MaxValue.Ticks.
                return new DateTime(this.CurrentPosition);
            }
        }

        [XmlIgnore]
        public ICamera BaseCamera
        {
            // Returns this channel itself, and assignments are ignored, so the channel acts as its
            // own base camera.
            get { return this; }
            set { }
        }

        [XmlIgnore]
        public VirtualCameraState VirtualCameraStat
        {
            get
            {
                return this.varFP.virtualState;
            }
            set
            {
                this.varFP.virtualState = value;
            }
        }

        public void Release()
        {

        }

        public void Initialize()
        {

        }

        [XmlIgnore()]
        int IVirtualCamera.Index
        {
            get
            {
                // An explicit implementation, so callers using IVirtualCamera also get Number.
                // Writes through the interface are discarded.
                return Number;
            }
            set { }
        }

        [XmlIgnore()]
        public IReader Reader
        {
            // FileNDAT declares a separate private Reader of type RawReader, which hides this
            // property inside that class.
            get { return null; }
            set { }
        }

        public void DestroyVirtualCamera(IRecorder irec)
        {

        }

        public void InitializeReader(DateTime selectDay, int hour, int min, int sec, bool setPosition)
        {

        }

        public List<DateTimeAndCount> GetRecordedDate()
        {
            // Returns null rather than an empty list, so callers must check for null before
            // iterating.
            return null;
        }

        public void AddNoVideoFrame()
        {

        }

        [XmlIgnore()]
        public bool IsRemotePlayer
        {
            get { return false; }
        }

        protected virtual void OnStartPlayLive(CameraEventArgs e)
        {
            // Stamps the local wall-clock time of the last play start into Stats. This throws if
            // Stats is null.
            this.Stats.TimeStampLastPlayStart = DateTime.Now;
        }

        protected virtual void OnStopPlayLive(CameraEventArgs e)
        {
            this.Stats.TimeStampLastStopPlaying = DateTime.Now;
        }

        protected virtual void OnWatchingChanged(CameraEventArgs e)
        {

        }

        protected void OnNewFrameInBuffer(CameraEventArgs e)
        {

        }

        protected virtual void OnRecordingStateChanged(CameraEventArgs e)
        {

        }

        protected virtual void OnPtzPropertyChanged(CameraEventArgs e)
        {

        }

        protected virtual void OnVideoLost(CameraEventArgs e)
        {

        }

        /// <summary>
        /// Empty here, but the State setter calls it on every assignment, so subclasses override it
        /// to react to state changes.
        /// </summary>
        protected virtual void OnStateChanged(CameraEventArgs e)
        {

        }

        public override string OpenInit(ICmd cmd)
        {
            return "";
        }

        public override string CloseInit(ICmd cmd)
        {
            return "";
        }

        /// <summary>
        /// The lock makes the store, the clearing of IsSeeking and the notification happen as one
        /// step. Because it is taken on this, callers that already hold the lock can re-enter it,
        /// as ChangePosition does.
        /// </summary>
        public virtual long CurrentPosition
        {
            get
            {
                return varFP.currentPosition;
            }
            set
            {
                lock (this)
                {
                    this.varFP.currentPosition = value;
                    // A position that was just assigned counts as settled; ChangePosition sets
                    // IsSeeking back to true afterwards.
                    this.IsSeeking = false;
                    // Raised while the lock is still held, so any other thread that locks this
                    // channel waits until the handlers return.
                    OnPositionChanged(new CameraEventArgs(this));
                }
            }
        }

        public virtual long Duration
        {
            get
            {
                return varFP.duration;
            }
            set
            {
                varFP.duration = value;
            }
        }

        /**
		 * Notifies when CurrentPosition has changed.
		 */
        [field: NonSerialized()]
        public event CameraEventHandler PositionChanged;

        /**
         * Use to notify when CurrentPosition has changed
         **/
        protected virtual void OnPositionChanged(CameraEventArgs e)
        {
            // The null-conditional call skips the invocation when there are no subscribers.
            // Handlers run on the thread that set the position.
            PositionChanged?.Invoke(this, e);
        }

        [XmlIgnore]
        public bool IsSeeking
        {
            get { return varFP.isSeeking; }
            // Only this class and its subclasses can change it.
            protected set { varFP.isSeeking = value; }
        }

        /// <summary>
        /// IsSeeking is set after the CurrentPosition setter has cleared it, so the flag stays true
        /// once the call returns. Both steps run under the same lock.
        /// </summary>
        public void ChangePosition(long position)
        {
            lock (this)
            {
                this.CurrentPosition = position;
                IsSeeking = true;
            }
        }

        /// <summary>
        /// Same as the overload above, but the target time goes through TimePosition, which
        /// subclasses may override.
        /// </summary>
        public void ChangePosition(DateTime time)
        {
            lock (this)
            {
                // In FileNDAT this setter only stores a pending target and leaves CurrentPosition
                // untouched, so it does not clear IsSeeking first.
                this.TimePosition = time;
                IsSeeking = true;
            }
        }

        public List<string> AcceptedFilesExtension
        {
            get { return ACCEPT_FILES; }
        }

        IFilePlayerDevice IFilePlayerChannel.Device
        {
            // Separate from the public Device, which casts to IDevice. Each returns null when the
            // parent lacks that interface.
            get { return Parent as IFilePlayerDevice; }
        }

        public bool IsAudioIn
        {
            get { return false; }
        }

        public bool IsAudioOut
        {
            get { return false; }
        }

        public string PublicIndex
        {
            get { return ""; }
        }

        public string Info
        {
            get { return ""; }
        }

        // IPlayable
        public virtual TimeSpan TimeDuration
        {
            // Duration is read as ticks: a Duration of 10,000,000 gives new DateTime(10,000,000)
            // minus MinValue, which is one second. FileNDAT overrides this with its reader's span
            // of timestamps.
            get { return new DateTime(this.Duration) - DateTime.MinValue; }
        }

        public virtual DateTime TimeStart
        {
            get { return DateTime.MinValue; }
        }

        /// <summary>
        /// Maps position ticks directly to a DateTime and back.
        /// </summary>
        public virtual DateTime TimePosition
        {
            // Setting goes through CurrentPosition, so it also clears IsSeeking, takes the lock
            // and raises PositionChanged.
            get { return new DateTime(this.CurrentPosition); }
            set { this.CurrentPosition = value.Ticks; }
        }

        public bool SetBufforSize(int size)
        {
            // Returns false for every size and changes nothing.
            return false;
        }

        [XmlIgnore()]
        public bool IsMotion
        {
            get { return false; }
        }

        [XmlIgnore()]
        public bool IsThermalDetected
        {
            get { return false; }
        }

        [XmlIgnore()]
        public bool IsAnalyticDetected
        {
            get { return false; }
        }

        [XmlIgnore()]
        public bool IsComunicate
        {
            get { return false; }
        }

        [XmlIgnore()]
        public bool IsFixed
        {
            get { return false; }
        }

        public DateTime GetTimeBeginRecord()
        {
            return DateTime.MinValue;
        }

        public DateTime GetTimeEndRecord()
        {
            return DateTime.MinValue;
        }

        [XmlIgnore]
        public bool IsPanic
        {
            get { return false; }
        }

        [XmlIgnore]
        public ICamera StreamMain
        {
            // StreamMain and StreamDivision both return this channel, and writes to either are
            // discarded.
            get { return this; }
            set { }
        }

        [XmlIgnore]
        public ICamera StreamDivision
        {
            get { return this; }
            set { }
        }

        public CameraStreamMode CameraStreamMode
        {
            get { return CameraStreamMode.Normal; }
            set { }
        }

        [XmlIgnore]
        public bool IsDivisionStream
        {
            get { return false; }
        }

        [XmlIgnore]
        public bool HasDivisionStream
        {
            get { return false; }
        }

        [XmlIgnore]
        public bool OverwriteMode
        {
            get
            {
                return this.overwriteMode;
            }
            set
            {
                // Marked XmlIgnore, so XML serialization skips it, while binary serialization
                // still saves the field.
                this.overwriteMode = value;
            }
        }

        [XmlIgnore]
        public bool IsAlarm
        {
            get { return false; }
        }

        [XmlIgnore]
        public bool HasAudioLightIOAlarm
        {
            get
            {
                // False for a null parent, because the is test fails on null.
                return (this.Device is ITvAudioLightIOAlarmDevice);
            }
        }

        [XmlIgnore]
        public bool IsDeviceConnected
        {
            get
            {
                // The pattern match fails for a null parent or one that is not an IDeviceIP, so
                // both cases report disconnected.
                if (this.Device is IDeviceIP deviceIP && deviceIP.IsConnected)
                {
                    return true;
                }

                return false;
            }
        }

        [XmlIgnore()]
        public List<System.Drawing.RectangleF> MaskRectangles
        {
            get { return null; }
            set { }
        }

        [XmlIgnore()]
        public MotionZone[] MotionZones
        {
            get { return null; }
        }

        public AspectRatio VideoAspectRatio
        {
            get { return this.videoAspectRatio; }
            set { this.videoAspectRatio = value; }
        }

        public bool DoesPreviewRecordingExists()
        {
            return false;
        }

        [XmlIgnore()]
        public bool PreviewPlaybackEnabled
        {
            get { return false; }
        }

        [XmlIgnore()]
        public virtual PlaybackSetup PlaybackConfig
        {
            // Virtual, so a subclass can supply its own playback setup in place of
            // PlaybackSetup.CONFIG.
            get { return PlaybackSetup.CONFIG; }
        }

        /// <summary>
        /// A getter-only auto-property, so only a constructor can assign it.
        /// </summary>
        public bool Initialized { get; }

        public User CurrentUser { get; set; }

        ICameraStream IPlaybackStream.BaseCamera => this;

        /// <summary>
        /// Getter-only with no initializer here, so it holds null unless a constructor assigns it.
        /// </summary>
        IPlaybackReader IPlaybackStream.Reader { get; }

        IPlayer IPlaybackStream.Player { get; set; }

        IVssDevice ICameraStream.Device => Device;

        /// <summary>
        /// True only in Playing. NextFrame, which FileNDAT uses for pause, reports false.
        /// </summary>
        public bool IsPlaying => State == ECameraState.Playing;

        public bool IsReadyToPlay { get; }

        public bool IsFisheye { get; }

        ICameraStream ICameraStream.StreamMain { get => StreamMain; set { } }

        ICameraStream ICameraStream.StreamDivision { get => StreamDivision; set { } }

        /// <summary>
        /// Gets or sets current time.
        /// </summary>
        public DateTime CurrentTime { get; set; }

        /// <summary>
        /// This and the getter-only flags below can only be assigned in a constructor. Otherwise
        /// they keep their default values: MinValue for the timestamp and false for the flags.
        /// </summary>
        public DateTime TimestampLastPreparedFrame { get; }

        public bool IsInitialized { get; }

        public bool IsReleased { get; }

        public bool IsInitializing { get; }

        public bool IsWaitingForData { get; }

        public void ActivateAlarm()
        {

        }

        public IVirtualCamera CreatePlaybackChannel()
        {
            // Returns this channel itself rather than a new object, so the playback view and the
            // channel share all state.
            return this;
        }

        public virtual IVirtualCamera CreateExportChannel()
        {
            // Virtual and returns null here, so callers must check for null when a subclass does
            // not override it.
            return null;
        }

        public bool InitializeReader(DateTime selectDay, bool setPosition, bool clearOnInit = true)
        {
            // Returns false for every argument and changes no state.
            return false;
        }

        public bool RestoreReader()
        {
            // Returns false and restores nothing.
            return false;
        }
    }
}
