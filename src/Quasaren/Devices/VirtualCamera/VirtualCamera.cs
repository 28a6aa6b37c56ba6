/*
 * Plays back a camera's recordings as a stream. A background play thread reads frames through a
 * reader over the base camera's recorder, holds one frame at a time in SharedItem, and hands it to
 * a playable buffer once the play time in MinMaxDateTime reaches it. Control calls such as
 * PlayablePlay, PlayableBack and PlayablePause only start the thread and change State; PlayingWork
 * then runs the matching forward, reverse or pause loop until the state changes again. Seeks are
 * queued in timeRequest or bResetReader and carried out by ResetRederIfReqested and ResetReader
 * under the syncWithPlayer lock, which use the loaded Day's second map to find the nearest record
 * and a 5-second gap rule to decide whether to show a no-video marker. Day and calendar data are
 * trimmed to what the user's group may see, side features cover POS text lines and fisheye
 * joystick moves, and a static factory picks the concrete playback class for a channel.
 */
using Seldelor.Utilities.Date;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Accounts.Permission;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Base.Recorder;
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
using Quasaren.Common.Interfaces.Net;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Controller.Interfaces;
using Quasaren.Devices.Camera;
using Quasaren.FileSystem.Recorder;
using Quasaren.NBuffer2;
using Quasaren.Vss;
using Quasaren.Vss.DataStream;
using Quasaren.Vss.Devices;
using Quasaren.Vss.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Serialization;
using WebServer.Video;

#pragma warning disable CS0612,CS0618 //Suppress obsolete warnings

namespace Quasaren.Devices.VirtualCamera
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Abstract playback counterpart of a live camera. Subclasses supply PlayableFillDay, which
    /// loads a day's record map into CurrentDay. The recorder, device, motion regions, mask
    /// rectangles and aspect ratio are forwarded to BaseCamera, while live-only members such as
    /// PlayLive, alarms and audio return fixed values or do nothing.
    /// </summary>
    public abstract class VirtualCamera : IVirtualCamera, ICamera, ICameraStream, IIdentity, IQuasarenObject, IInit, IPlayable, IPlaybackStream, IDisposable, IPos, ICameraPTZ, IBasicCameraPTZ, IFisheyeSource, IFisheye
    {
        /// <summary>
        /// Serializable envelope that pairs a Command with untyped index and value payloads.
        /// </summary>
        [Serializable]
        public class Message
        {
            public VirtualCamera.Command cmd;
            public object index;
            public object value;
        }

        [Serializable]
        public enum Command
        {
            CreateNewVC,
            FillDay,
        }

        [Obsolete]
        protected enum RunState
        {
            Play,
            Back,
            No
        }

        /// <summary>
        /// Starts non-null, so the getter's fallback to the schedule's pre-alarm and interval only
        /// takes effect after the setter has stored null.
        /// </summary>
        private StreamRecordingSettings recorderSettings = new StreamRecordingSettings(3, 5);

        private Day day;
        /// <summary>
        /// Stamp of the last frame flagged as motion, updated by AddFrame as frames are delivered.
        /// </summary>
        protected DateTime timeMotion;

        /// <summary>
        /// Live camera whose recorder this object plays. Most delegating members dereference it
        /// without a null check, so BaseCamera must be set before they are used when the
        /// parameterless constructor was called.
        /// </summary>
        private ICamera baseCamera;

        /// <summary>
        /// Implemented by subclasses to load the record map for date into CurrentDay. ResetReader
        /// calls it with onlyCache false when the target time falls on a different day than the
        /// loaded one, and GetNextRecord then searches that day.
        /// </summary>
        public abstract int PlayableFillDay(DateTime date, bool onlyCache);

        public StreamRecordingSettings RecorderSettings
        {
            get
            {
                if (recorderSettings == null)
                {
                    if (Schedule != null)
                        recorderSettings = new StreamRecordingSettings(Schedule.PreAlarm, Schedule.Interval);
                }
                return recorderSettings;
            }
            set { recorderSettings = value; }
        }
        
        private Schedule schedule;

        /// <summary>
        /// Describes the codec, resolution and audio format of the frames played so far.
        /// UpdateStreamInfo rewrites the matching fields when a delivered frame's format differs.
        /// </summary>
        public StreamDescribe StreamInfo { get; private set; } = new StreamDescribe();

        public void AddHeaderLine(PosListView newLine)
        {
        }
        
        private bool isPtzControl;

        /// <summary>
        /// Copied from BaseCamera in the constructor. HideDailyRecordsOnPlayer reads the main
        /// stream's RecordFrom when this object plays a division stream.
        /// </summary>
        protected ICamera streamMain = null;
        protected ICamera streamDivision = null;
        private DateTime ptzLastTimeStamp = DateTime.MinValue;

        [XmlIgnore]
        public DateTime PtzLastTimeStamp
        {
            get { return ptzLastTimeStamp; }
            set { ptzLastTimeStamp = value; }
        }

        private string statusPTZ = "";

        [XmlIgnore]
        public string StatusPTZ
        {
            get
            {
                // The PTZ status text is cleared once no PTZ command has arrived within the idle
                // time.
                if (PtzLastTimeStamp < DateTime.Now.AddSeconds(-Quasaren.Common.Static.Version.PtzIdleTime))
                    statusPTZ = "";
                return statusPTZ;
            }
            set { statusPTZ = value; }
        }

        private int ptzLastPriority = 5;

        [XmlIgnore]
        public int PtzLastPriority
        {
            get { return ptzLastPriority; }
            set { ptzLastPriority = value; }
        }

        private int ptzLastId = 0;

        [XmlIgnore]
        public int PtzLastId
        {
            get { return ptzLastId; }
            set { ptzLastId = value; }
        }

        private PTZprotocolType ptzProtocol;

        private byte ptzId;

        /// <summary>
        /// Output buffer the player reads from. The play thread fills it through AddFrame and
        /// through the no-video and flush markers, and it also keeps LastSharedItem and
        /// lastKeyVideoFrame, which the repositioning code relies on.
        /// </summary>
        protected NPlayableBuffer dataBuffer;

        private IVssDevice device;

        private string description;

        public virtual PlaybackSetup PlaybackConfig => PlaybackSetup.CONFIG;

        private string name;

        private bool isRecording;

        [XmlIgnore]
        public User CurrentUser { get; set; }

        /// <summary>
        /// Prefers the group of the user set on this stream and otherwise falls back to the user
        /// manager's current group. The null-conditional chain yields null when the root or the
        /// user manager is missing.
        /// </summary>
        [XmlIgnore]
        private Group CurrentGroup
        {
            get
            {
                return CurrentUser != null ? CurrentUser.OwnerGroup : Root.BaseQuasarenRoot?.UserManager?.CurrentGroup;
            }
        }

        /// <summary>
        /// Target time at which the reader was last positioned. ResetReader and InitializeReader
        /// skip a request equal to it, and the MinMaxDateTime setter clears it to MinValue whenever
        /// the play time moves, so a repeated seek to the same time is honoured once the cursor has
        /// moved.
        /// </summary>
        [NonSerialized]
        private DateTime timeLastInit = DateTime.MinValue;

        public IDataItem ActiveItem = null;

        private IDataItem sharedItem = null;

        /// <summary>
        /// Wall-clock time at which the last paused video frame was delivered; dfPause below holds
        /// that frame and ResetReader clears it.
        /// </summary>
        private DateTime timeStampLastPauseFrame = DateTime.MinValue;

        private IDataItem dfPause = null;

        private const int baseDelay = 50;

        /// <summary>
        /// Created by the camera constructor and exposed through both CameraStats and Stats;
        /// AddFrame feeds it every delivered item and UpdateStats runs at the start of each play
        /// pass.
        /// </summary>
        protected CameraStats cs;

        private const int MAX_GOP = 15;

        private bool isWatching = false;

        /// <summary>
        /// Static, so the value is shared by every playback stream in the process.
        /// </summary>
        private static bool forceFullVideo = false;

        private static int lastVirtulaCameraIndex = 0;

        public static bool ForceFullVideo
        {
            get { return forceFullVideo; }
            set { forceFullVideo = value; }
        }

        /// <summary>
        /// Static switch read by paused delivery: when set, frames decoded before the seek target
        /// are still rendered instead of being marked DoNotRender.
        /// </summary>
        public static bool RenderAllFrames { get; set; }

        /// <summary>
        /// Static switch. In preview mode ResetReader searches exactly from the target, frames are
        /// treated as reached at once, and the pause loop adds no no-video markers.
        /// </summary>
        public static bool PreviewMode { get; set; }

        /// <summary>
        /// Set by AddFrame once a virtual key frame has been played. SetNextFullVideo then scans
        /// for the next virtual or full frame instead of asking the reader for a full frame.
        /// ResetReader clears it, and so does UpdateReaderPostition before it searches forward from
        /// the last key frame.
        /// </summary>
        private bool HasVirtualFrames { get; set; }
        
        /// <summary>
        /// Counts video frames and bytes for per-second FPS and bandwidth figures. It also keeps a
        /// byte budget that AddFrames raises by each frame size and NewStatsAvalable drains at
        /// READ_LIMIT bytes per second of elapsed time.
        /// </summary>
        public class FrameStatisticBuilder
        {
            public int VideoFPS;

            public int BandwidthVideo;

            private int cntVideo = 0;

            private int bytesVideoPerSec = 0;

            private int bandwitdthLimit = 0;

            private const int READ_LIMIT = 999750000;

            private DateTime timeLastStat;

            private DateTime timeLastUpdate;

            /// <summary>
            /// Milliseconds since the last statistics reset, as measured by the latest
            /// NewStatsAvalable read.
            /// </summary>
            public int milisecondInSec = 0;

            /// <summary>
            /// Negative values are stored as 0, so draining the budget can never push it below
            /// empty.
            /// </summary>
            private int BandwitdthLimit
            {
                get { return bandwitdthLimit; }
                set
                {
                    if (value > 0)
                        bandwitdthLimit = value;
                    else
                        bandwitdthLimit = 0;
                }
            }

            internal void zero_BandwitdthLimit()
            {//Unlimited
                bandwitdthLimit = 0;
            }

            /// <summary>
            /// True while the budget built up by AddFrames, less what NewStatsAvalable has drained,
            /// stays below READ_LIMIT. RunPlayForward and RunPlayReverse request no new key frame
            /// while it is false.
            /// </summary>
            public bool InLimit
            {
                get
                {
                    return bandwitdthLimit < READ_LIMIT;
                }
            }

            /// <summary>
            /// Called from AddFrame for each video frame. The size counts toward both the
            /// per-second byte total and the read budget.
            /// </summary>
            public void AddFrames(int frameSize)
            {
                cntVideo++;
                bytesVideoPerSec += frameSize;
                bandwitdthLimit += frameSize;
            }
            
            /// <summary>
            /// Reading this has side effects. Each call lowers the read budget by the time elapsed
            /// since the last call, and once a second or more has passed it computes FPS and bytes
            /// per second and resets the counters. For example, 30 frames over 1500 ms gives 20
            /// FPS.
            /// </summary>
            public bool NewStatsAvalable
            {
                get
                {
                    DateTime now = System.DateTime.Now;
                    int sec = (int)(now - timeLastUpdate).TotalMilliseconds;
                    timeLastUpdate = now;
                    // The drain is computed in long and clamped to the 0 to int.MaxValue range
                    // before the setter sees it. For example, 500 ms since the last read drains
                    // half of READ_LIMIT.
                    BandwitdthLimit = (int)Math.Max(0L, Math.Min(int.MaxValue, bandwitdthLimit - (long)sec * READ_LIMIT / 1000));

                    milisecondInSec = (int)(now - timeLastStat).TotalMilliseconds;
                    if (milisecondInSec >= 1000)
                    {
                        VideoFPS = cntVideo * 1000 / milisecondInSec;
                        // Multiplied in long because bytes times 1000 can exceed int.MaxValue. For
                        // example, 3,000,000 bytes over 1500 ms gives 2,000,000 bytes per second.
                        BandwidthVideo = (int)((long)bytesVideoPerSec * 1000L / milisecondInSec);
                        ResetStatistic(now);
                        return true;
                    }
                    else
                    {
                        // A negative interval, which happens when the clock moves back, restarts
                        // the measurement.
                        if (milisecondInSec < 0)
                            ResetStatistic(now);
                        return false;
                    }
                }
            }

            public void ResetStatistic(System.DateTime now)
            {
                cntVideo = 0;
                bytesVideoPerSec = 0;
                timeLastStat = now;
            }
        }

        private FrameStatisticBuilder fStatisticBuilder;
        /// <summary>
        /// Created on first read, so callers never see null unless null was assigned through the
        /// setter.
        /// </summary>
        public FrameStatisticBuilder FStatisticBuilder
        {
            get { if (fStatisticBuilder == null) fStatisticBuilder = new FrameStatisticBuilder(); return fStatisticBuilder; }
            
            set { fStatisticBuilder = value; }
        }

        protected int testDecCnt;
        protected uint testDecVideoCnt;

        /// <summary>
        /// Casts Record to the concrete Recorder, so the base implementation needs BaseCamera's
        /// recorder to be of that type. Subclasses override this to build a different reader.
        /// </summary>
        protected virtual void CreateReader()
        {
            reader = new Reader((Quasaren.FileSystem.Recorder.Recorder)Record);
        }

        /// <summary>
        /// Supplies both the stream's Name and the play thread's name; a base camera named X gives
        /// "X [P]".
        /// </summary>
        protected virtual string ThreadName()
        {
            string tName = "";
            if (baseCamera != null)
                tName = baseCamera.Name;
            return tName + " [P]";
        }

        public VirtualCamera()
        {
        }

        /// <summary>
        /// Wires a playback stream to bCamera. It opens the main stream's recorder if needed,
        /// builds the reader on Record, and creates the play thread without starting it, because
        /// ThreadStart starts it on the first playback command. The main stream must be an ICamera,
        /// since it is dereferenced without a check.
        /// </summary>
        public VirtualCamera(ICamera bCamera)
        {
            baseCamera = bCamera;
            QuasarenId = bCamera.QuasarenId;
            ICamera c = bCamera.StreamMain as ICamera;
            // Reading needs an open recorder, so it is opened here when it exists and is still
            // closed.
            if (c.Record != null && !c.Record.IsOpen)
                c.Record.Open();
            CreateReader();
            dataBuffer = new NPlayableBuffer(200);
            Device = bCamera.StreamMain.Device as Quasaren.Common.Interfaces.Devices.IDevice;
            Name = ThreadName();
            State = ECameraState.Stop;
            cs = new CameraStats();
            playThread = new Thread(PlayingWork);
            playThread.Name = ThreadName();
            playThread.IsBackground = true;
            streamMain = BaseCamera.StreamMain as ICamera;
            streamDivision = BaseCamera.StreamDivision as ICamera;
        }

        [Obsolete]
        protected RunState myRunState;
        
        /// <summary>
        /// Never returns null: an empty Day is created on first read and replaced once
        /// PlayableFillDay or the setter supplies one.
        /// </summary>
        public virtual Day CurrentDay
        {
            get
            {
                if (day == null)
                    day = new Day();
                return day;
            }
            set
            {
                // Passes null when no user is set on this stream, without the fallback to the
                // manager's group that CurrentGroup uses.
                Group group = CurrentUser != null ? CurrentUser.OwnerGroup : null;
                // A day that the current user's group may not see is ignored and the old day is
                // kept.
                if (UserPermisions.IsDayAllowedInPlayback(value, group))
                    day = value;
            }
        }

        /// <summary>
        /// Pending seek target, with MinValue meaning none. InitializeReader,
        /// SetResetRequestIfNeeded and the no-frame branches set it, and ResetRederIfReqested
        /// consumes it on the play thread.
        /// </summary>
        protected DateTime timeRequest = DateTime.MinValue;
        /// <summary>
        /// True while a reset is due. It starts true, so the first ResetRederIfReqested pass tries
        /// to position the reader; IsInitializing reports it.
        /// </summary>
        protected bool bResetReader = true;

        /// <summary>
        /// Guards the seek state (timeRequest, bResetReader, timeLastInit and MinMaxDateTime)
        /// between the player's threads and the play thread. ResetReader runs inside it, so another
        /// thread that sets MinMaxDateTime waits until a running reset is done.
        /// </summary>
        private object syncWithPlayer = new object();

        public static int LastVirtulaCameraIndex
        {
            get { return lastVirtulaCameraIndex; }
            set { lastVirtulaCameraIndex = value; }
        }

        public ICamera BaseCamera
        {
            get
            {
                return baseCamera;
            }
            set
            {
                baseCamera = value;
            }
        }

        /// <summary>
        /// Set once a frame has been delivered after a reset or direction change.
        /// OnDirectionChanged does nothing until it is set, and before it is set paused delivery
        /// accepts a frame up to one second ahead of the player time.
        /// </summary>
        private bool isFirstFrame = false;
        private bool isEnable = false;

        public bool IsEnable
        {
            get
            {
                return isEnable;
            }
            set
            {
                isEnable = value;
            }
        }

        /// <summary>
        /// Once set, the MinMaxDateTime setter ignores new values. InitializeReader and the forward
        /// and reverse runners clear it again.
        /// </summary>
        private bool endOfRecords = false;
        public bool IsEndOfRecords
        {
            get
            {
                return endOfRecords;
            }
        }

        private int number = -1;

        public int Number
        {
            get
            {
                return number;
            }
            set { number = value; }
        }
        
        public Schedule Schedule
        {
            get
            {
                return schedule;
            }
            set
            {
                schedule = value;
            }
        }

        private int index = -1;

        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        /// <summary>
        /// A playback stream has no live feed, so the live commands report NoOperation.
        /// </summary>
        public ReturnCode PlayLive()
        {
            return ReturnCode.NoOperation;
        }

        public ReturnCode StopLive()
        {
            return ReturnCode.NoOperation;
        }

        private VirtualCameraState virtualCameraStat = VirtualCameraState.No;

        public bool IsPtzControl
        {
            get
            {
                return isPtzControl;
            }
            set
            {
                isPtzControl = value;
            }
        }

        /// <summary>
        /// Always reads 0, and the setter discards the value, because there is no physical PTZ to
        /// drive.
        /// </summary>
        public byte PtzKeyboardSpeed
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public PTZprotocolType PtzProtocol
        {
            get
            {
                return ptzProtocol;
            }
            set
            {
                ptzProtocol = value;
            }
        }

        public byte PtzId
        {
            get
            {
                return ptzId;
            }
            set
            {
                ptzId = value;
            }
        }

        public VirtualCameraState VirtualCameraStat
        {
            get { return virtualCameraStat; }
            set { virtualCameraStat = value; }
        }

        /// <summary>
        /// Real PTZ commands have no target in playback; fisheye views are moved through PtzMove
        /// instead.
        /// </summary>
        public ReturnCode PTZsendCommand(int X, int Y, int Z, PTZfunctionMain functionMain, PTZcameraFunction function, params int[] param)
        {
            return ReturnCode.NoOperation;
        }

        /// <summary>
        /// The setter needs an NPlayableBuffer; any other DataItemBuffer fails the cast.
        /// </summary>
        public Quasaren.Vss.DataStream.DataItemBuffer DataBuffer
        {
            get
            {
                return this.dataBuffer;
            }
            set
            {
                this.dataBuffer = (Quasaren.NBuffer2.NPlayableBuffer)value;
            }
        }

        /// <summary>
        /// Always the base camera's recorder; the setter discards the value.
        /// </summary>
        public Quasaren.Common.Interfaces.IRecorder Record
        {
            get
            {
                return BaseCamera.Record;
            }
            set
            {
            }
        }

        /// <summary>
        /// Read from BaseCamera on every access; values given to the setter are discarded.
        /// </summary>
        public Quasaren.Common.Interfaces.Devices.IVssDevice Device
        {
            get
            {
                return ((ICameraStream)BaseCamera).Device as Quasaren.Common.Interfaces.Devices.IDevice;
            }
            set
            {
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// A playback stream reports itself enabled at all times, and the setter discards the
        /// value.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return true;
            }
            set { }
        }

        public bool IsRecording
        {
            get
            {
                return isRecording;
            }
            set
            {
                isRecording = value;
            }
        }

        public virtual bool IsRecordSpace
        {
            get
            {
                return false;
            }
        }

        public void ProcessDataInput()
        {
        }

        private IReader reader = null;

        [XmlIgnore]
        public IReader Reader
        {
            get
            {
                return reader;
            }
            set
            {
                reader = value;
            }
        }

        /// <summary>
        /// Becoming true or false resets lastTimeSet and stamps timestampInitialized; assigning the
        /// same value again does nothing. It becomes true once ResetReader or paused delivery
        /// reaches the requested time, and IsReadyToPlay reports it.
        /// </summary>
        private bool initialized = false;

        private DateTime timestampInitialized = DateTime.MinValue;

        public bool Initialized
        {
            get
            {
                return initialized;
            }
            protected set
            {
                if (value != initialized)
                {
                    initialized = value;
                    lastTimeSet = DateTime.MinValue;
                    timestampInitialized = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// POS text lines shown over the video, newest last. AddPosLine keeps it within the
        /// engine's line count.
        /// </summary>
        [NonSerialized]
        private List<PosListView> posBuffer = new List<PosListView>();

        /// <summary>
        /// Wall-clock time of the last change to the POS lines; OnPlayingForward adds a blank line
        /// once this is more than 10 s old.
        /// </summary>
        private DateTime posStamp = DateTime.Now;
        
        /// <summary>
        /// Queues a seek. With setPosition the reset runs at once; otherwise the play thread runs
        /// it. A request for the time that was last initialized is ignored while the cursor is still there.
        /// </summary>
        public void InitializeReader(DateTime selectDay, int hour, int min, int sec, bool setPosition)
        {
            // Text shown for the old position is blanked first, so it does not stay on screen
            // after the seek.
            if (posBuffer != null)
                if (posBuffer.Count != 0)
                    ResetPosOSD();

            if (this.reader == null)
                return;

            lock (syncWithPlayer)
            {
                if (timeLastInit == selectDay)
                    return;

                // The buffer is emptied under the lock so the player stops showing frames from the
                // old position, and Initialized drops to false until the new target is reached.
                // Clearing endOfRecords first lets the MinMaxDateTime setter accept the new
                // target.
                this.DataBuffer?.ClearData();

                endOfRecords = false;
                Initialized = false;
                timeRequest = selectDay;
                // With setPosition the reset runs on the calling thread: MinMaxDateTime moves to
                // the target and timeRequest is cleared so the play thread does not repeat the
                // seek. Otherwise bResetReader stays set and the play thread carries out
                // timeRequest on its next ResetRederIfReqested pass.
                if (setPosition == true)
                {
                    bResetReader = false;
                    this.MinMaxDateTime = selectDay;
                    ResetReader();
                    timeRequest = System.DateTime.MinValue;
                }
                else
                    bResetReader = true;
            }
        }

        /// <summary>
        /// Whether paused delivery may show P-frames. A key frame or virtual key frame within 5 s
        /// of the player time sets it, and any frame farther away clears it, so the decoder gets a
        /// complete chain.
        /// </summary>
        private bool renderPFrames = false;
        /// <summary>
        /// Requests full frames only. NeedFullVideoFrame and SetNextVideoSharedItem read it, and
        /// the SharedItem setter clears it when a full frame is stored.
        /// </summary>
        protected bool isFullVideoNeeded = false;

        /// <summary>
        /// Play-rate multiplier, with 1 meaning real time. It selects the full-frame mode and
        /// widens the gap limits in SetResetRequestIfNeeded and TryIncrementSharedItemForward.
        /// </summary>
        private double speed = 1;

        private int defaultDelay = baseDelay;

        protected int id = -1;

        /// <summary>
        /// Repositions the reader to MinMaxDateTime. It returns early when the target equals the
        /// last initialized time or is MinValue or MaxValue, so repeated requests for the same time
        /// do nothing until playback moves on.
        /// </summary>
        protected virtual void ResetReader()
        {
            // Without a reader there is nothing to position, so the pending seek stays as it is.
            if (Reader == null)
                return;

            lock (syncWithPlayer)
            {
                // The finally block sets IsForwardDirection to true on every path, including the
                // early returns.
                try
                {
                    DateTime timeMinMax = this.MinMaxDateTime;
                    if (CurrentDay == null || timeLastInit == timeMinMax || Seldelor.Utilities.Date.DateTimeExtension.IsMinOrMax(timeMinMax))
                    {

                        return;
                    }

                    timeLastInit = timeMinMax;
                    // In preview mode the search starts exactly at the target. Otherwise it starts
                    // 5 seconds earlier, so a record just before the requested time is still used.
                    bool firstPopulating = PreviewMode;
                    // The day's second map must belong to the target day before GetNextRecord can
                    // find anything in it.
                    if (CurrentDay.DayStamp != timeMinMax.TrimToDay())
                        PlayableFillDay(timeMinMax.TrimToDay(), false);

                    // GetNextRecord returns MaxValue when the day has nothing at or after the
                    // search start. In that case the reader is not moved, OKwithSkip comes out
                    // true, and the reset ends with a no-video marker and Initialized set. A
                    // record found up to 5 s before the target, for example at 09:59:57 for
                    // 10:00:00, gives a negative gap and no skip.
                    DateTime nearestRecord = GetNextRecord(timeMinMax.AddSeconds(firstPopulating ? 0 : -5));
                    if (nearestRecord < DateTime.MaxValue)
                        timeMinMax = nearestRecord;
                    
                    // A gap of more than 5 seconds between the request and the nearest record
                    // means playback jumps over empty time. The buffer then gets a no-video marker
                    // instead of a stale full frame. For example, a request at 10:00:00 with the
                    // nearest record at 10:00:20 gives a gap of 20 s, so the skip applies.
                    bool OKwithSkip = (nearestRecord - this.MinMaxDateTime).TotalSeconds > 5;
                    endOfRecords = false;

                    // The reader is positioned at the found second, which may be up to 5 s before
                    // the requested time in non-preview mode.
                    if (nearestRecord < DateTime.MaxValue)
                        this.Reader.Initialize(timeMinMax, timeMinMax.Hour, timeMinMax.Minute, timeMinMax.Second);

                    // Everything held from the old position is dropped, so the first frame
                    // delivered comes from the new reader position.
                    dataBuffer.ClearData();
                    cntFrame = 0;
                    isFirstFrame = false;
                    SharedItem = null;
                    timeLastPause = DateTime.MinValue;
                    this.dfPause = null;
                    HasVirtualFrames = false;
                    // Without a skip, the first full frame is fetched at once. In non-preview
                    // mode, a frame later than the target is replaced by the previous full frame
                    // so the picture at the target time shows.
                    if (this.Reader.IsInitialize && !OKwithSkip)
                    {
                        SharedItem = null;

                        // With MinValue the reader's next full frame from its new position is
                        // loaded. If none exists, SetNextFullVideo queues a further seek to the
                        // play time through timeRequest.
                        SetNextFullVideo(DateTime.MinValue);
                        if (!firstPopulating)
                        {
                            if (SharedItem?.DataTimeStamp > this.MinMaxDateTime)
                            {
                                SharedItem = null;
                                SetSharedItemPrev(this.MinMaxDateTime);
                            }
                            dataBuffer.flushReq = true;
                            lastFrameForward = true;
                            // A frame from before the target is left for the play loop to consume,
                            // and Initialized stays false until a frame reaches the requested
                            // time.
                            if (SharedItem?.DataTimeStamp < this.MinMaxDateTime)
                                return;
                        }
                    }

                    if (OKwithSkip)
                        dataBuffer.AddFrameNoVideo(this.MinMaxDateTime);
                    Initialized = true;
                    lastFrameForward = true;
                }
                catch (ThreadAbortException) { }
                catch (Exception ex)
                {
                    Root.LogSystemObject.AddLogException("VirtualCamera: function: " + ex.TargetSite + "\n" + ex.ToString());
                }
                finally { IsForwardDirection = true; }
            }
        }

        /// <summary>
        /// Runs a pending seek. A reset is also forced when the held frame is more than 300 s
        /// behind the current time, because reading forward from there would take too long.
        /// </summary>
        protected void ResetRederIfReqested()
        {
            // Runs on the play thread at the start of every pass through OnPlayingForward,
            // OnPlayingReverse or OnPlayingPause, and again in the pause loop.
            lock (syncWithPlayer)
            {
                // A pending request becomes the new play time, which also clears timeLastInit
                // through the setter so ResetReader will not skip it. While endOfRecords is set
                // the setter ignores the value and the time stays where it is.
                if (timeRequest != DateTime.MinValue && timeRequest != DateTime.MaxValue)
                {
                    this.MinMaxDateTime = timeRequest;
                    bResetReader = true;
                    timeRequest = System.DateTime.MinValue;
                }

                if (SharedItem != null && SharedItem.DataTimeStamp.AddSeconds(300) < this.MinMaxDateTime)
                {
                    bResetReader = true;
                }

                if (bResetReader)
                {
                    DateTime d1 = System.DateTime.Now;
                    ResetReader();
                    // For example, a reset that took 15 ms sleeps 25 ms more, while a negative
                    // difference, caused by the clock moving back, skips the sleep.
                    int dif = (int)(System.DateTime.Now - d1).TotalMilliseconds;
                    // Makes each reset take at least 40 ms, so repeated seeks cannot spin the play
                    // thread.
                    if (dif < 40 && dif >= 0)
                        Thread.Sleep(40 - dif);
                }
                // Cleared on every pass, so one request causes at most one reset.
                bResetReader = false;
            }
        }

        /// <summary>
        /// Setting a new item first stores the old one in the buffer as LastSharedItem, which is
        /// later used to compare stamps and to recover position on a change of direction. A full
        /// frame clears the pending full-video request.
        /// </summary>
        protected IDataItem SharedItem
        {
            get
            {
                return this.sharedItem;
            }
            set
            {
                if (this.sharedItem != null)
                    this.dataBuffer.LastSharedItem = this.sharedItem as DataFrame;
                this.sharedItem = value;
                if (sharedItem != null && sharedItem.IsFullFrame)
                    isFullVideoNeeded = false;
            }
        }

        /// <summary>
        /// Returns MinValue when no frame is held.
        /// </summary>
        public DateTime GetSharedItemStamp()
        {
            IDataItem s = this.SharedItem;
            if (s != null)
            {
                return s.DataTimeStamp;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// When no frame is held it first fetches the previous full frame, so calling it can move
        /// the reader backward. A missing frame or one with a raw Stamp of 0 yields MaxValue.
        /// </summary>
        public DateTime GetSharedItemStampPrev()
        {
            if (this.SharedItem == null)
                SetSharedItemPrev();
            if (this.SharedItem != null)
            {
                if (this.SharedItem.Stamp != 0)
                    return this.SharedItem.DataTimeStamp;
            }
            return DateTime.MaxValue;
        }

        /// <summary>
        /// Drops a held item whose raw Stamp is 0, so PlayOneVideoFrameNext reads a fresh frame in
        /// its place; forward and backward delivery skip such items too.
        /// </summary>
        private void SharedItem_StampEqualMaybeZero()
        {
            if (this.SharedItem != null)
                if (this.SharedItem.Stamp == 0)
                    SharedItem = null;
        }

        /// <summary>
        /// Comes from the buffer, which receives each SharedItem as it is replaced. RunPlayPause
        /// compares it with the play time to choose its polling interval.
        /// </summary>
        public DateTime LastSharedItemStamp { get { return dataBuffer.LastSharedItemStamp; } }

        /// <summary>
        /// Reads forward until a virtual key frame or a full frame appears, giving up after about
        /// 100 other frames. The minTime argument is not used.
        /// </summary>
        private DataFrame GetNextVirtualFrame(DateTime minTime)
        {
            // A null read ends the scan at once. When the count runs out, the 101st frame read is
            // returned whatever its kind.
            DataFrame nextFrame = null;
            int protect = 100;
            do
            {
                nextFrame = reader.GetNextFrame(DateTime.MinValue);
            } while (nextFrame != null && !nextFrame.IsVirtualKeyFrame && !nextFrame.IsFullFrame && protect-- > 0);
            return nextFrame;
        }

        /// <summary>
        /// Fetches the next item only when none is held. In normal mode a frame that has fallen
        /// more than the allowed minutes behind the play time requests a seek instead of being
        /// shown.
        /// </summary>
        protected virtual void SetNextSharedItem(bool needFullFrame)
        {
            // Without a reader nothing is fetched, and the end-of-records check below is not
            // reached.
            if (this.reader == null)
                return;

            IDataItem nextFrame = null;
            
            if (this.SharedItem == null)
            {
                if (needFullFrame)
                {
                    // The full-frame path searches from the play time and skips the distance
                    // check.
                    nextFrame = this.reader.GetNextFullVideo(MinMaxDateTime);
                }
                else
                {
                    nextFrame = this.reader.GetNextFrame(DateTime.MinValue);
                    if (nextFrame != null)
                    {
                        // The distance check applies only when the previous read also went
                        // forward; a frame too far behind queues a seek and is discarded.
                        if (lastFrameForward)
                            if (SetResetRequestIfNeeded(nextFrame.DataTimeStamp, true))
                            {
                                nextFrame = null;
                                return;
                            }
                    }
                }
                // The direction is recorded as forward even when nothing was read.
                lastFrameForward = true;
                SharedItem = nextFrame;

                // Reaching the end is decided only when nothing could be read and the play time is
                // past the camera's last recorded time.
                if (SharedItem == null)
                    if (MinMaxDateTime > GetTimeEndRecord())
                        SetEndOfRecords();
            }
        }

        /// <summary>
        /// Stopping sets State to Stop, which ends the running play loop, and the flag then freezes
        /// MinMaxDateTime at its current value.
        /// </summary>
        protected void SetEndOfRecords()
        {
            endOfRecords = true;
            PlayableStop();
        }

        /// <summary>
        /// Returns true and queues a seek to the current time when the frame is too far from it:
        /// more than 5 minutes, or 30 minutes when speed is above 4. Forward checks frames behind
        /// the play time, and backward checks frames ahead of it.
        /// </summary>
        protected bool SetResetRequestIfNeeded(DateTime stamp, bool forward)
        {
            // For example, at speed 8 a forward frame stamped 10:00 with a play time of 10:40 is
            // 40 minutes behind, more than 30, so a seek to 10:40 is queued. Only timeRequest is
            // set; the seek runs on the next ResetRederIfReqested pass.
            int maxTime = 5;
            if (this.Speed > 4)
                maxTime = 30;
            if (forward)
            {
                if (stamp < DateTime.MaxValue)
                    if (stamp.AddMinutes(maxTime) < this.MinMaxDateTime)
                    {
                        timeRequest = this.MinMaxDateTime;
                        return true;
                    }
            }
            else
            {
                if (stamp > DateTime.MinValue)
                    if (stamp.AddMinutes(-maxTime) > this.MinMaxDateTime)
                    {
                        timeRequest = this.MinMaxDateTime;
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Public entry that loads the next full or virtual key frame into SharedItem when none is
        /// held, passing stamp to the reader's full-frame search.
        /// </summary>
        public void SetBufferedFullVideo(DateTime stamp)
        {
            SetNextFullVideo(stamp);
        }
        
        protected virtual void SetNextFullVideo(DateTime stamp)
        {
            if (reader == null)
                return;

            IDataItem nextFrame = null;
            int protect = 100;
            if (this.Speed > 10)
                protect = 500;
            // Does nothing while a frame is still held, so a pending frame is never overwritten.
            if (SharedItem == null)
            {
                // Once virtual key frames have been seen, the stream is scanned for the next
                // virtual or full frame instead of asking the reader for a full frame.
                if (HasVirtualFrames)
                    nextFrame = GetNextVirtualFrame(stamp);
                else
                    nextFrame = reader.GetNextFullVideo(stamp);
                
                // Having no full frame queues a seek to the current time instead of stopping.
                if (nextFrame == null) timeRequest = MinMaxDateTime;
                else
                {
                    if (SetResetRequestIfNeeded(nextFrame.DataTimeStamp, true))
                        return;

                    SharedItem = nextFrame;
                    lastFrameForward = true;
                }
            }
        }

        /// <summary>
        /// Under lock, skips non-video items until a video frame is found. If the reader runs out
        /// first, it returns and leaves SharedItem null.
        /// </summary>
        protected void SetNextVideoSharedItem()
        {
            // When full frames are required, the full-frame path replaces the frame-by-frame scan.
            if (isFullVideoNeeded)
                SetNextFullVideoItem();
            else
            {
                if (reader == null)
                    return;

                IDataItem nextFrame = null;

                // Non-video items read in this loop are discarded rather than buffered.
                lock (this)
                {
                    if (this.SharedItem == null)
                    {
                        do
                        {
                            nextFrame = this.reader.GetNextFrame(DateTime.MinValue);
                            if (nextFrame == null)
                                return;
                        } while (!nextFrame.IsVideoFrame);
                        SharedItem = nextFrame;
                        lastFrameForward = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the next full frame from the reader's current position without regard to the play
        /// time, and does nothing while a frame is held.
        /// </summary>
        protected virtual void SetNextFullVideoItem()
        {
            if (reader == null)
                return;

            IDataItem nextFrame = null;
            int protect = baseDelay;
            if (this.SharedItem == null)
                SharedItem = reader.GetNextFullVideo(DateTime.MinValue);
        }

        protected void SetSharedItemPrev()
        {
            SetSharedItemPrev(DateTime.MaxValue);
        }

        /// <summary>
        /// Loads the reader's previous full frame for time into SharedItem when none is held, and a
        /// missing frame queues a seek to the play time. The distance check runs only when the
        /// previous read already went backward, so the first backward read after forward play is
        /// accepted whatever its distance.
        /// </summary>
        protected void SetSharedItemPrev(DateTime time)
        {
            if (reader == null)
                return;

            if (SharedItem == null)
            {
                IDataItem prevFrame = reader.GetPrevFullFrame(time);
                if (prevFrame == null) timeRequest = MinMaxDateTime;
                else
                {
                    if (!lastFrameForward)
                        if (SetResetRequestIfNeeded(prevFrame.DataTimeStamp, false))
                        {
                            prevFrame = null;
                            return;
                        }

                    SharedItem = prevFrame;
                    lastFrameForward = false;
                }
            }
        }

        private void TryPlaybackIncrementSharedItem()
        {
            if (lastFrameForward)
                TryIncrementSharedItemForward(ECameraState.Pause, minMaxDateTime);
            else
                TryIncrementSharedItemPrev(MinMaxDateTime);
            Thread.Sleep(20);
        }

        private void TryIncrementSharedItemOnForwardX1()
        {
            TryIncrementSharedItemForward(ECameraState.PlayForward1, minMaxDateTime);
        }
        
        /// <summary>
        /// The held frame is sent once its stamp reaches timeMax. A frame far in the future means a
        /// gap, and a no-video marker is added so the display does not freeze on the last picture.
        /// The allowed gap is 5 s at speed 1 or less, and 25 + speed seconds otherwise; at speed 8
        /// that is 33 s.
        /// </summary>
        private void TryIncrementSharedItemForward(ECameraState state, DateTime timeMax)
        {
            if (SharedItem != null && SharedItem.Stamp != 0)
            {
                // A frame at or before the play time is due. Later frames stay held, so the loop
                // waits for the player's clock to catch up.
                if (SharedItem.DataTimeStamp <= timeMax)
                {
                    try
                    {
                        isFirstFrame = true;
                        AddFrame(SharedItem);
                    }
                    catch
                    {
                    }
                    // The frame is dropped even if AddFrame threw, so one bad frame cannot block
                    // playback.
                    SharedItem = null;
                }
                else
                {
                    // The frame stays held, so the marker is added again on every pass while the
                    // gap lasts.
                    if (Speed <= 1)
                    {
                        if (timeMax.AddSeconds(5) < SharedItem.DataTimeStamp)
                            dataBuffer.AddFrameNoVideo(MinMaxDateTime);
                    }
                    else
                    {
                        if (timeMax.AddSeconds(25 + Speed) < SharedItem.DataTimeStamp)
                        {
                            dataBuffer.AddFrameNoVideo(MinMaxDateTime);
                        }
                    }
                }
            }
        }

        protected DateTime timeLastPause = DateTime.MinValue;

        /// <summary>
        /// Paused stepping. The frame is delivered only when its distance from the player's time,
        /// in the current direction, is under 300 s and at least 0, or at least -1 before the first
        /// frame.
        /// </summary>
        private void TryIncrementSharedItemOnPause(DateTime timeMinMax)
        {
            // Paused delivery follows the player's clock rather than MinMaxDateTime; timeMinMax is
            // only stored in timeLastPause. Pause mode therefore needs a player that is a
            // navigator.
            DateTime playTime = this.Player.CurrentTime;
            if (SharedItem != null)
            {
                double time = 0;
                // time is how far the player has moved past the frame in the current direction.
                // Forward, with the player at 10:00:10 and the frame at 10:00:07, it is 3 s.
                if (!IsForwardDirection)
                    time = (SharedItem.DataTimeStamp - playTime).TotalSeconds;
                else
                    time = (playTime - SharedItem.DataTimeStamp).TotalSeconds;
                // A frame 300 s or more behind the player, or ahead of it beyond the allowance,
                // stays held, and the method returns before timeLastPause is updated.
                if (time < 300 && time >= (isFirstFrame ? 0 : -1))
                {
                    try
                    {
                        bool tryReadNextFrame = false;
                        DataFrame df = SharedItem as DataFrame;
                        // When the frame is more than 5 s off, only full frames are shown. Closer
                        // in, P-frames are shown only after a key frame or virtual key frame has
                        // started the chain.
                        if (Math.Abs(time) > 5)
                        {
                            renderPFrames = false;
                            if (!df.IsFullFrame)
                                tryReadNextFrame = true;
                        }
                        else
                        {
                            if (df.IsVirtualKeyFrame || df.IsFullFrame)
                                renderPFrames = true;
                            else if (!renderPFrames)
                                tryReadNextFrame = true;
                        }

                        if (!tryReadNextFrame)
                        {
                            // Until initialized, frames before the target are decoded but not
                            // rendered, unless RenderAllFrames is set. Their stamp is cleared so
                            // they do not move the time shown.
                            bool isPastFrame = PreviewMode || (IsForwardDirection ? df.DataTimeStamp >= playTime : df.DataTimeStamp <= playTime);
                            if (!Initialized && !isPastFrame)
                            {
                                df.DoNotRender = !RenderAllFrames;
                                df.head.TimeStamp = DateTime.MinValue;
                            }
                            else
                            {
                                // The first frame at or past the target completes the seek.
                                Initialized = true;
                                isFirstFrame = true;
                            }

                            AddFrame(SharedItem);
                            if (df.IsVideoFrame)
                            {
                                dfPause = df;
                                timeStampLastPauseFrame = System.DateTime.Now;
                            }
                        }
                    }
                    catch
                    {
                    }
                    // The frame is dropped on every path through this branch, including skipped
                    // P-frames and exceptions, so the next pass reads a new one.
                    SharedItem = null;
                }
                else
                    return;
            }
            else
            {
                // With nothing held, a no-video marker tells the player there is no picture at
                // this time, except in preview mode.
                if (!PreviewMode)
                    dataBuffer.AddFrameNoVideo(MinMaxDateTime);
            }
            timeLastPause = timeMinMax;
        }

        /// <summary>
        /// Reverse counterpart of forward delivery: because time runs backward, a frame at or after
        /// timeMax is due. No gap marker is added here.
        /// </summary>
        private void TryIncrementSharedItemPrev(DateTime timeMax)
        {
            if (SharedItem != null && SharedItem.Stamp != 0)
                if (SharedItem.DataTimeStamp >= timeMax)
                {
                    try
                    {
                        isFirstFrame = true;
                        AddFrame(SharedItem);
                    }
                    catch
                    {
                    }
                    SharedItem = null;
                }
        }

        /// <summary>
        /// Loads the next video frame but does not deliver it. Up to 50 reads skip non-video items,
        /// and if they run out, the last item read stays held even when it is not video.
        /// </summary>
        public void PlayOneVideoFrameNext(bool useTime, ECameraState state)
        {
            if (reader == null)
                return;

            if (!lastFrameForward) dataBuffer.ClearStamp();
            if (this.reader.IsInitialize)
            {
                SharedItem_StampEqualMaybeZero();
                if (this.SharedItem == null)
                {
                    int protect = 50;
                    do
                    {
                        int p = 0;
                        SharedItem = this.reader.GetNextFrame(DateTime.MinValue);
                        protect--;
                        if (SharedItem == null)
                            return;
                    } while (!SharedItem.IsVideoFrame & protect > 0);
                }
            }
        }

        /// <summary>
        /// Virtual so subclasses can react to speed changes; the play loops read it on every pass.
        /// </summary>
        public virtual double Speed
        {
            get
            {
                return speed;
            }
            set
            {
                speed = value;
            }
        }

        /// <summary>
        /// Full frames only are needed when requested explicitly, or when the playback count or the
        /// speed exceeds the configured thresholds, or when stopped or playing backward, since
        /// P-frames cannot be decoded in reverse.
        /// </summary>
        private bool NeedFullVideoFrame
        {
            get
            {
                // For example, with the least configured running-playbacks value at 4, a fifth
                // running playback switches every stream played above normal speed to full frames.
                if (isFullVideoNeeded)
                    return true;
                else if (speed > 1 && Quasaren.Common.Root.PlaybackContainer.Count > Quasaren.Common.Root.PlaybackContainer.GetLeastValueOfPlaybackSetupField(PlaybackSetupField.NeedFullVideoFrameRunningPlaybacks))
                    return true;
                else if (speed > Quasaren.Common.Root.PlaybackContainer.GetLeastValueOfPlaybackSetupField(PlaybackSetupField.NeedFullVideoFrameSpeed))
                    return true;
                else
                {
                    switch (State)
                    {
                        case ECameraState.Stop:
                        case ECameraState.PlayBack:
                            return true;
                    }
                }
                return false;
            }
        }

        public DateTime GetLastTime()
        {
            DateTime TimeData;
            try
            {
                // LastGetStamp holds a binary DateTime. An invalid value gives MinValue.
                TimeData = DateTime.FromBinary(DataBuffer.LastGetStamp);
            }
            catch
            {
                TimeData = System.DateTime.MinValue;
            }
            return TimeData;
        }

        public void Delete()
        {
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

        /// <summary>
        /// A virtual camera exists only for playback, so this is true for every instance.
        /// </summary>
        public bool IsPlayback
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reported as AllTheTime for every playback stream; the setter discards the value.
        /// </summary>
        public RecMode RecordingMode
        {
            get
            {
                return RecMode.AllTheTime;
            }
            set
            {
            }
        }

        public CameraStats CameraStats
        {
            get
            {
                return cs;
            }
            set
            {
            }
        }

        public CameraStats Stats
        {
            get
            {
                return CameraStats;
            }
        }

        public ISetupVideo SetupVideo
        {
            get { return null; }
        }
        
        public List<MotionRegion> MotionRegions
        {
            get { return this.baseCamera.MotionRegions; }
        }

        /// <summary>
        /// Reads and writes go straight to the live camera, so setting this on the playback stream
        /// changes the base camera.
        /// </summary>
        public bool IsWatching
        {
            get { return this.baseCamera.IsWatching; }
            set { this.baseCamera.IsWatching = value; }
        }

        public ISetupAudio SetupAudio
        {
            get { return null; }
        }

        public bool IsPanic
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool IsSequence
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// The most recent full video frame passed through AddFrame, kept by the buffer.
        /// </summary>
        public IDataItem GetLastVideoKeyFrame()
        {
            return dataBuffer.lastKeyVideoFrame;
        }

        public bool IsDisabled
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool IsInFilter
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// A playback stream has no camera hardware to initialize.
        /// </summary>
        public ReturnCode InitCamera()
        {
            return ReturnCode.Imposible;
        }

        private IPlayer player;

        /// <summary>
        /// Stored as IPlayer. The getter yields null when the stored player is not also an
        /// IControllerPlayerNavigator, and paused delivery reads its CurrentTime.
        /// </summary>
        public IControllerPlayerNavigator Player
        {
            get
            {
                return player as IControllerPlayerNavigator;
            }
            set
            {
                player = value as IPlayer;
            }
        }

        ICameraStream IPlaybackStream.BaseCamera => BaseCamera;

        IPlaybackReader IPlaybackStream.Reader => Reader;

        IPlayer IPlaybackStream.Player { get => player; set => player = value; }

        /// <summary>
        /// Reflects the player's state, not this stream's State, and needs a player to be set.
        /// </summary>
        public bool IsPlaying => (((IPlaybackStream)this).Player.State != PlayState.Stop);

        public bool IsReadyToPlay => IsInitialized;

        /// <summary>
        /// The player drives playback by writing this time, and the play thread compares held
        /// frames against it.
        /// </summary>
        public DateTime CurrentTime { get => MinMaxDateTime; set => MinMaxDateTime = value; }

        public bool IsInitialized => Initialized;

        public bool IsReleased => false;

        /// <summary>
        /// True while a reset is pending; it is cleared after each ResetRederIfReqested pass.
        /// </summary>
        public bool IsInitializing => bResetReader;

        public IPlaybackStream CreatePlaybackStream()
        {
            throw new NotSupportedException();
        }

        private static int decoder_threads = Environment.ProcessorCount;

        public bool IsWaitingForData { get; }
        
        private ECameraState state = ECameraState.Stop;
        private DateTime minMaxDateTime = DateTime.MinValue;
        private DateTime lastTimeSet = DateTime.MinValue;

        /// <summary>
        /// Only PlayBack and PlayForward1 change the direction. Pause and Stop keep the last one,
        /// so paused stepping continues in the direction last played.
        /// </summary>
        public virtual ECameraState State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
                if (value == ECameraState.PlayBack)
                    IsForwardDirection = false;
                else if(value == ECameraState.PlayForward1)
                    IsForwardDirection = true;
            }
        }

        public DateTime MinMaxDateTime
        {
            get
            {
                return minMaxDateTime;
            }
            // Time changes are ignored once the end of the records has been reached, so the cursor
            // stays at the end. The previous value is saved in lastTimeSet, and the time the reader
            // was last initialized at is forgotten once the cursor leaves it.
            set
            {
                lock (syncWithPlayer)
                {
                    if (!endOfRecords)
                        if (minMaxDateTime != value)
                        {
                            DateTime prev = minMaxDateTime;
                            minMaxDateTime = value;
                            lastTimeSet = prev;
                            timeLastInit = DateTime.MinValue;
                        }
                }
            }
        }

        private bool isForwardDirection = true;

        public bool IsForwardDirection
        {
            get
            {
                return isForwardDirection;
            }
            set
            {
                isForwardDirection = value;
            }
        }
        /// <summary>
        /// Direction of the last read from the reader, as opposed to IsForwardDirection, the
        /// requested direction. IsDirectionChanged compares it with State to trigger
        /// OnDirectionChanged.
        /// </summary>
        protected bool lastFrameForward = true;
        /// <summary>
        /// Created by the camera constructor and set to null by KillTheard, after which ThreadStart
        /// returns false.
        /// </summary>
        protected Thread playThread = null;
        private int cntFrame = 0;

        [Obsolete]
        private bool isForward = false;

        /// <summary>
        /// Each control method starts the play thread if needed and then only changes State;
        /// PlayingWork picks the change up on its next pass.
        /// </summary>
        public virtual void PlayablePlay()
        {
            ThreadStart();
            InternalPlayablePlay();
        }

        public virtual void PlayableStop()
        {
            InternalPlayableStop();
        }

        /// <summary>
        /// Loads the next video frame into SharedItem without changing State, so delivery happens
        /// in whichever state loop is running.
        /// </summary>
        public void PlayableNextFrame(bool useTime)
        {
            ThreadStart();
            PlayOneVideoFrameNext(useTime, ECameraState.Pause);
        }

        /// <summary>
        /// Only makes sure the play thread is running.
        /// </summary>
        public void PlayableNextFullFrame()
        {
            ThreadStart();
        }

        public void PlayableBack()
        {
            ThreadStart();
            State = ECameraState.PlayBack;
        }

        /// <summary>
        /// Acts only when more than half of the buffer is free and the reader is positioned. The
        /// last buffered frame becomes the held item, and the reader then replaces it with the
        /// previous full frame through the ref field. Passing the field by reference bypasses the
        /// SharedItem setter, so that replacement is not stored as LastSharedItem.
        /// </summary>
        public void PlayableBackFrame()
        {
            ThreadStart();
            if (this.DataBuffer.IsFreeProcent() > 50 && this.reader.IsInitialize)
            {
                SharedItem = DataBuffer.GetLastFrame();
                int state = this.reader.GetPrevFullFrame(ref sharedItem);
            }
        }

        public virtual void PlayablePause()
        {
            ThreadStart();
            State = ECameraState.Pause;
        }

        /// <summary>
        /// The three pause calls do the same thing; the direction of paused stepping comes from
        /// IsForwardDirection, which the Pause state leaves unchanged.
        /// </summary>
        public void PlayablePauseForward()
        {
            ThreadStart();
            State = ECameraState.Pause;
        }

        public void PlayablePauseBack()
        {
            ThreadStart();
            State = ECameraState.Pause;
        }

        /// <summary>
        /// Removes from the day the seconds this user may not see: for limited groups everything
        /// older than the minute limit, and for all users everything before the channel's
        /// RecordFrom. A division stream takes RecordFrom from its main stream.
        /// </summary>
        public virtual void HideDailyRecordsOnPlayer(ref Day day)
        {
            try
            {
                if (day != null)
                {
                    if (Quasaren.Common.Root.BaseQuasarenRoot != null)
                    {
                        if (CurrentGroup.GroupType == GroupType.Limit)
                        {
                            int limit = UserPermisions.PlaybackMinutesLimit(CurrentGroup);
                            if (limit >= 0)
                            {
                                // For example, with a 60-minute limit at 14:30, everything before
                                // 13:30 is removed from the day.
                                DateTime timeLimit = DateTime.Now.AddMinutes(-limit);

                                day.ClearBefor(timeLimit);
                            }
                        }
                    }

                    DateTime UserAssigned = DateTime.MinValue;
                    // For a division stream whose main stream is not a CameraChannel, UserAssigned
                    // stays MinValue.
                    if (IsDivisionStream)
                    {
                        if (StreamMain is CameraChannel)
                        {
                            DateTime? d = (StreamMain as CameraChannel)?.RecordFrom;
                            if (d != null)
                                UserAssigned = (DateTime)d;
                        }
                    }
                    else
                    {
                        // A non-division stream needs BaseCamera to be a CameraChannel; otherwise
                        // the dereference throws and the catch logs it.
                        UserAssigned = (BaseCamera as CameraChannel).RecordFrom;
                    }
                    day.ClearBefor(UserAssigned);
                }
            }
            catch (Exception ex)
            { Root.LogSystemObject.AddLogException("VirtualCamera: function: " + ex.TargetSite + "\n" + ex.ToString()); }
        }

        /// <summary>
        /// Calendar counterpart of HideDailyRecordsOnPlayer for Limit groups; it does not apply
        /// RecordFrom. The entries are gathered in a separate list because removing them inside the
        /// foreach would invalidate the enumerator.
        /// </summary>
        public virtual void HideCalendarRecordsOnPlayer(ref List<DateTimeAndCount> calendarRecords)
        {
            if (calendarRecords != null)
                if (CurrentGroup.GroupType == GroupType.Limit)
                {
                    int limit = UserPermisions.PlaybackMinutesLimit(CurrentGroup);
                    if (limit >= 0)
                    {
                        DateTime timeLimit = DateTime.Now.AddMinutes(-limit);

                        List<DateTimeAndCount> toClear = new List<DateTimeAndCount>();

                        foreach (DateTimeAndCount dtac in calendarRecords)
                        {
                            // Calendar entries are compared by date, so the day that contains the
                            // limit stays visible.
                            if (dtac.Stamp < timeLimit.Date)
                                toClear.Add(dtac);
                        }

                        foreach (DateTimeAndCount dtac in toClear)
                        {
                            calendarRecords.Remove(dtac);
                        }
                    }
                }
        }

        public virtual string ErrorMessage
        {
            get
            {
                return "";
            }
        }

        private void InternalPlayableStop()
        {
            State = ECameraState.Stop;
        }

        private void InternalPlayablePlay()
        {
            State = ECameraState.PlayForward1;
        }

        /// <summary>
        /// Object messaging is not supported on a playback stream, so both directions report
        /// Imposible.
        /// </summary>
        public virtual ReturnCode SendO(object o, ref object sender, ref IClient client)
        {
            return ReturnCode.Imposible;
        }

        public virtual ReturnCode ReceiveO(object o, ref IClient client)
        {
            return ReturnCode.Imposible;
        }

        /// <summary>
        /// Drops the held frame, which the setter first stores as LastSharedItem.
        /// </summary>
        public string OpenInit(ICmd cmd)
        {
            SharedItem = null;
            return "";
        }

        public string CloseInit(ICmd cmd)
        {
            return "";
        }

        private string txtState;

        public virtual string TextState
        {
            get
            {
                return txtState;
            }
            set
            {
                txtState = value;
            }
        }

        public bool AllowControl
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public virtual bool IsDisposedQuasarenObject
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        private int quasarenId = -1;

        /// <summary>
        /// Returns this instance when the id matches its own, otherwise null.
        /// </summary>
        public IQuasarenObject GetQuasarenObject(int _quasarenId)
        {
            if (quasarenId == _quasarenId)
                return this;
            return null;
        }

        /// <summary>
        /// Called at the start of each forward, reverse and pause pass, and passes null instead of
        /// a frame, unlike AddFrame.
        /// </summary>
        void UpdateStats()
        {
            CameraStats.UpdateStreamStatistics(null);
        }

        /// <summary>
        /// Besides buffering, this records the last key frame, stream info, fisheye state and
        /// motion time. A virtual key frame switches later full-frame searches to
        /// GetNextVirtualFrame.
        /// </summary>
        protected void AddFrame(IDataItem frame)
        {
            if (dataBuffer != null)
            {
                // Statistics see every item, video or not, before it is buffered.
                CameraStats.UpdateStreamStatistics(frame as DataFrame);
                if (frame.IsVideoFrame)
                {
                    FStatisticBuilder.AddFrames(frame.Size);
                    // Only full frames update lastKeyVideoFrame, which OnDirectionChanged and
                    // UpdateReaderPostition use as the anchor for repositioning.
                    if (frame.IsFullFrame)
                    {
                        dataBuffer.lastKeyVideoFrame = frame as DataFrame;
                        Stats.VideoInfo = (frame as DataFrame).head as HeadFrameVideo;
                    }
                    else
                        if (frame.IsVirtualKeyFrame)
                        HasVirtualFrames = true;

                    // Fisheye state and parameters follow the most recent video frame, so they
                    // change as soon as a delivered frame carries different values.
                    IsFisheye = ((DataFrame)frame).VideoHeader.IsFisheye;                    
                    FisheyeParams = ((DataFrame)frame).FisheyeParams;
                }

                if (frame.IsMotionDetectedFrame)
                    timeMotion = frame.DataTimeStamp;

                DataFrame df = frame as DataFrame;
                if (df != null)
                    UpdateStreamInfo(df);

                dataBuffer.AddFrame(frame);

                (Device as IDevice)?.SetDeviceInUseTimeStamp();
            }
        }

        /// <summary>
        /// Compares the frame's video or audio format with StreamInfo and, on any difference,
        /// writes that frame's fields into the same object, leaving the other kind's fields as they
        /// were. For example, a 1920x1080 frame after 1280x720 frames updates width, height and
        /// codec but keeps the audio fields.
        /// </summary>
        private void UpdateStreamInfo(DataFrame df)
        {
            bool changed = false;
            if (StreamInfo != null)
            {
                if (df.IsVideoFrame)
                {
                    if (
                         df.VideoHeader.Resolution.Width != StreamInfo.VideoWidth ||
                         df.VideoHeader.Resolution.Height != StreamInfo.VideoHeight ||
                         df.VideoHeader.Codec != StreamInfo.VideoCodec ||
                         false)
                    {
                        changed = true;
                    }
                }
                else if (df.head.StreamType == StreamType.Audio)
                {
                    if (
                         df.AudioHeader.BitsPerSample != StreamInfo.AudioBits ||
                         df.AudioHeader.Codec != StreamInfo.AudioCodec ||
                         df.AudioHeader.Channel != StreamInfo.AudioChannels ||
                         df.AudioHeader.SamplingFrequency != StreamInfo.AudioSampling ||
                         false
                        )
                    {
                        changed = true;
                    }
                }
            }
            else
                changed = true;

            if (changed)
            {
                StreamDescribe sd = StreamInfo;
                if (sd == null)
                    sd = new StreamDescribe();
                if (df.IsVideoFrame)
                {
                    sd.VideoCodec = df.VideoHeader.Codec;
                    sd.VideoWidth = df.VideoHeader.Resolution.Width;
                    sd.VideoHeight = df.VideoHeader.Resolution.Height;
                }
                else if (df.head.StreamType == StreamType.Audio)
                {
                    sd.AudioBits = df.AudioHeader.BitsPerSample;
                    sd.AudioCodec = df.AudioHeader.Codec;
                    sd.AudioChannels = df.AudioHeader.Channel;
                    sd.AudioSampling = df.AudioHeader.SamplingFrequency;
                }
                StreamInfo = sd;
            }
        }

        /// <summary>
        /// Compares the requested State with the direction of the last read. Pause never counts as
        /// a change here, because RunPlayPause handles its own direction switches.
        /// </summary>
        protected bool IsDirectionChanged
        {
            get
            {
                if (!lastFrameForward && State == ECameraState.PlayForward1)
                    return true;
                else if (lastFrameForward && State == ECameraState.PlayBack)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Does nothing until a frame has been shown. Otherwise it flushes the buffer and moves the
        /// reader so that the next read continues from the last key frame in the new direction.
        /// </summary>
        protected virtual void OnDirectionChanged()
        {
            if (!isFirstFrame)
                return;
            if (DataBuffer != null)
            {
                DataBuffer.ClearData();
                cntFrame = 0;
            }
            isFirstFrame = false;
            SharedItem = null;
            dataBuffer.AddFrameFlushVideo(MinMaxDateTime);

            UpdateReaderPostition();
        }

        /// <summary>
        /// lastFrameForward still holds the old direction here. After backward reads, the forward
        /// branch seeks the next full frame from the last key frame shown and delivers it at once,
        /// and SetNextFullVideo marks the reads as forward.
        /// </summary>
        protected virtual void UpdateReaderPostition()
        {
            if (!lastFrameForward)
            {
                if (dataBuffer.lastKeyVideoFrame != null)
                {
                    HasVirtualFrames = false;
                    SetNextFullVideo(dataBuffer.lastKeyVideoFrame.DataTimeStamp);
                    if (SharedItem != null)
                        AddFrame(SharedItem);
                }
                SharedItem = null;
            }
            else
            {
                // Steps back at most 6 full frames, looking for one at or before the last shown
                // key frame. If none is found, the reader is reinitialized at the last frame's
                // time.
                int protect = 5;
                IDataItem lastFrame = dataBuffer.LastSharedItem;
                do
                {
                    SetSharedItemPrev();
                    if (SharedItem == null)
                    {
                        break;
                    }
                    else
                    {
                        if (dataBuffer.lastKeyVideoFrame != null)
                            if (SharedItem.DataTimeStamp <= dataBuffer.lastKeyVideoFrame.DataTimeStamp)
                            {
                                break;
                            }
                        SharedItem = null;
                    }
                } while (protect-- > 0);

                if (lastFrame != null)
                {
                    // protect reaches -1 only after six rejected frames, when SharedItem is
                    // already null, so the reader is then reinitialized at the last frame's time.
                    if (protect < 0)
                        if (SharedItem == null)
                        {
                            DateTime dt = lastFrame.DataTimeStamp;
                            InitializeReader(dt, dt.Hour, dt.Minute, dt.Second, true);
                        }
                    // If the last frame was a P-frame the found key frame stays held for delivery;
                    // if it was a full frame, the found frame is dropped.
                    if (!lastFrame.IsFullFrame)
                        return;
                }
                SharedItem = null;
            }
        }

        
        /// <summary>
        /// Play thread loop. It runs every 10 ms, and each state method loops until the state
        /// changes. Exceptions are swallowed so the thread survives bad data.
        /// </summary>
        protected void PlayingWork()
        {
            while (work)
            {
                Thread.Sleep(10);
                try
                {
                    // Without a reader the loop only sleeps.
                    if (Reader != null)
                    {
                        // Stop is checked before the direction test, so a stopped stream never
                        // repositions.
                        if (State == ECameraState.Stop)
                            OnPlaybackStopped();
                        else
                        {
                            // The read budget is emptied each time a state runner is entered,
                            // since each runner loops until the state changes.
                            FStatisticBuilder.zero_BandwitdthLimit();
                            if (IsDirectionChanged)
                                OnDirectionChanged();

                            switch (State)
                            {
                                case ECameraState.PlayForward1:
                                    RunPlayForward();
                                    break;

                                case ECameraState.PlayBack:
                                    RunPlayReverse();
                                    break;

                                case ECameraState.Pause:
                                    RunPlayPause();
                                    break;

                                default:
                                    OnPlaybackStopped();
                                    break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Plays forward until State changes. At low speed every frame is read and delivered in
        /// order; above the threshold, one key frame per new play time is fetched.
        /// </summary>
        protected virtual void RunPlayForward()
        {
            // Starting forward play clears the end flag so the play time can move again.
            endOfRecords = false;
            DateTime lastTimeRequest = DateTime.MinValue;
            IsForwardDirection = true;
            while (State == ECameraState.PlayForward1)
            {
                OnPlayingForward();

                IDataItem checkChanged = dataBuffer.LastAddFrame;

                // At low speed every frame is read in sequence. Above the full-frame speed
                // threshold only key frames are fetched, once for each new play time.
                if (State == ECameraState.PlayForward1 && Speed <= Quasaren.Common.Root.PlaybackContainer.GetLeastValueOfPlaybackSetupField(PlaybackSetupField.NeedFullVideoFrameSpeed))
                {
                    SetNextSharedItem(NeedFullVideoFrame);
                    TryIncrementSharedItemOnForwardX1();
                }
                else
                {
                    DateTime minTime = MinMaxDateTime;
                    // Fast mode asks for a key frame only once per distinct play time, and treats
                    // a time past the recorder's last record as the end.
                    if (lastTimeRequest != minTime)
                    {
                        if (FStatisticBuilder.InLimit)
                        {
                            if (minTime > GetTimeEndRecord())
                                SetEndOfRecords();
                            else if (this.SharedItem == null)
                            {
                                SetNextFullVideo(minTime);
                                lastTimeRequest = minTime;
                            }
                        }
                    }
                    TryIncrementSharedItemForward(ECameraState.PlayForward1, minTime);
                }
                // When nothing reached the buffer in this pass, the loop sleeps 5 ms instead of
                // spinning.
                if (checkChanged == dataBuffer.LastAddFrame)
                    Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Mirrors fast forward: each new play time asks for the previous full frame, and a time
        /// before the recorder's first record ends playback. Storing the found frame's stamp in
        /// lastTimeRequest means a request is tried on most passes, and SetSharedItemPrev ignores
        /// it while a frame is still held.
        /// </summary>
        protected virtual void RunPlayReverse()
        {
            try
            {
                endOfRecords = false;
                IsForwardDirection = false;
                DateTime lastTimeRequest = DateTime.MinValue;
                while (State == ECameraState.PlayBack)
                {
                    OnPlayingReverse();

                    DateTime minTime = MinMaxDateTime;
                    if (lastTimeRequest != minTime)
                    {
                        if (FStatisticBuilder.InLimit)
                        {
                            if (minTime < GetTimeBeginRecord())
                                SetEndOfRecords();
                            else
                            {
                                SetSharedItemPrev(minTime);
                                lastTimeRequest = minTime;
                                if (SharedItem != null)
                                    lastTimeRequest = SharedItem.DataTimeStamp;
                            }
                        }
                    }

                    TryIncrementSharedItemPrev(minTime);
                    try
                    {
                        Thread.Sleep(5);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Paused mode follows the player's time one frame at a time. It polls every 1 ms while a
        /// frame is pending or the buffer is behind, and every 100 ms otherwise.
        /// </summary>
        protected virtual void RunPlayPause()
        {
            bool mustWait = false;
            while (State == ECameraState.Pause)
            {
                // After the end of the records nothing is read, and the loop only sleeps until the
                // state changes.
                if (!endOfRecords)
                {
                    OnPlayingPause();

                    DateTime minTime = MinMaxDateTime;
                    DateTime currentTime = GetSharedItemStamp();
                    bool forward = IsForwardDirection;
                    mustWait = false;
                    // Forward, a last handed-over stamp of 10:00:04 with a play time of 10:00:05
                    // means the buffer is behind, so the next pass comes after 1 ms.
                    if (forward)
                    {
                        if (LastSharedItemStamp < minTime)
                            mustWait = true;
                    }
                    else
                    {
                        if (LastSharedItemStamp > minTime)
                            mustWait = true;
                    }
                    if (SharedItem != null)
                        mustWait = true;

                    {
                        if (!Reader.IsInitialize)
                        {
                            if (!PreviewMode)
                                dataBuffer.AddFrameNoVideo(MinMaxDateTime);

                            Thread.Sleep(200);
                        }
                        else
                        {
                            // In preview mode one frame is enough: once a frame has been shown, no
                            // further items are fetched.
                            if (!PreviewMode || !isFirstFrame)
                            {
                                // The pause loop detects its own direction switches from
                                // IsForwardDirection, because IsDirectionChanged ignores Pause.
                                if (forward)
                                {
                                    if (!lastFrameForward)
                                        OnDirectionChanged();
                                    SetNextVideoSharedItem();
                                    lastFrameForward = true;
                                }
                                else
                                {
                                    if (lastFrameForward)
                                        OnDirectionChanged();
                                    SetSharedItemPrev();
                                    lastFrameForward = false;
                                }
                            }

                            // The reset runs after fetching, so a seek queued by the fetch takes
                            // effect before delivery in the same pass.
                            ResetRederIfReqested();

                            TryIncrementSharedItemOnPause(MinMaxDateTime);
                        }
                    }
                }
                if (mustWait)
                    Thread.Sleep(1);
                else
                    Thread.Sleep(100);
            }
        }

        protected virtual void OnPlaybackStopped()
        {
        }

        /// <summary>
        /// Per-pass hook for forward play: refreshes statistics, runs any pending seek and feeds
        /// POS text for the current play time.
        /// </summary>
        protected virtual void OnPlayingForward()
        {
            UpdateStats();
            ResetRederIfReqested();

            // An unpositioned reader gets a no-video marker and a forced reset, then a 200 ms
            // pause before the pass continues.
            if (!Reader.IsInitialize)
            {
                dataBuffer.AddFrameNoVideo(MinMaxDateTime);
                bResetReader = true;
                Thread.Sleep(200);
            }
            
            // POS text is fetched only once a held frame has been replaced at least once, that is,
            // after playback has delivered something.
            if (this.dataBuffer.LastSharedItem != null)
            {
                try
                {
                    if (Quasaren.Common.Root.PosssEngine != null && BaseCamera != null)
                    {
                        // Cash-register text for the current time is added as yellow lines. A
                        // blank line is added when the overlay has had no update for 10 s, which
                        // scrolls old text away.
                        string pos = Quasaren.Common.Root.PosssEngine.GetPosTextFromDB(MinMaxDateTime, BaseCamera.QuasarenId).Line;
                        if (PosBuffer != null)
                            if (posBuffer.Count != 0)
                                if (TimestampPosBuffer < DateTime.Now.AddSeconds(-10))
                                    AddPosLine(new PosListView(" "));
                        if (pos != null)
                        {
                            string[] poses = pos.Split('\n');
                            if (poses.Length != 0)
                            {
                                foreach (string s in poses)
                                    if (s != null)
                                        AddPosLine(new PosListView(s, Color.Yellow));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Unlike the forward hook, this does not set bResetReader when the reader is unpositioned,
        /// and it shows no POS text.
        /// </summary>
        protected virtual void OnPlayingReverse()
        {
            UpdateStats();
            ResetRederIfReqested();
            if (!Reader.IsInitialize)
            {
                dataBuffer.AddFrameNoVideo(MinMaxDateTime);
                Thread.Sleep(200);
            }
        }

        protected virtual void OnPlayingPause()
        {
            UpdateStats();
            ResetRederIfReqested();            
        }

        #region Work Thread

        /// <summary>
        /// Waits 500 ms for the thread, then interrupts it.
        /// </summary>
        private void KillTheard()
        {
            // Clearing work ends PlayingWork, and Offline ends any state runner, because each
            // runner loops only while its own state holds.
            work = false;
            State = ECameraState.Offline;
            if (playThread != null)
            {
                try
                {
                    // Interrupt raises ThreadInterruptedException in the thread at its next sleep,
                    // where PlayingWork's catch takes it and the cleared work flag ends the loop.
                    if (!playThread.Join(500))
                        playThread.Interrupt();
                }
                catch 
                {
                }
            }
            // With playThread null, later ThreadStart calls return false, so a released stream
            // does not restart.
            playThread = null;
        }

        private bool work = false;

        /// <summary>
        /// Sets work before starting, since PlayingWork exits at once when it is false.
        /// </summary>
        protected virtual bool ThreadStart()
        {
            if (playThread == null)
                return false;
            
            try
            {
                work = true;
                // A Thread can be started only once. After it has ended, IsAlive is false and
                // Start throws, which sends control to KillTheard.
                if (!playThread.IsAlive)
                    playThread.Start();
            }
            catch 
            {
                KillTheard();
                return false;
            }

            return true;
        }

        #endregion
        
        #region Static funcs for work with VirtualCamera

        /// <summary>
        /// Returns the live camera behind a playback stream, or null for any camera that is not a
        /// playback stream.
        /// </summary>
        public static ICamera GetCamera(ICamera camera)
        {
            if (camera is IVirtualCamera)
            {
                IVirtualCamera vc = (IVirtualCamera)camera;
                return vc.BaseCamera;
            }
            return null;
        }

        /// <summary>
        /// Only CameraChannel gets a playback camera. Server channels with an empty record root
        /// folder, and all non-server channels, get an EmptyVirtualCamera.
        /// </summary>
        public static IVirtualCamera GetVirtualCamera(ICamera camera)
        {
            // Any camera that is not a CameraChannel gets null.
            if (camera is CameraChannel)
            {
                CameraChannel cai = (CameraChannel)camera;
                IVirtualCamera vc = null;
                if (cai is IServerClass)
                { 
                    if(camera.Record.RootFolder== "")
                        vc = new EmptyVirtualCamera(cai);
                    else
                        vc = new SVirtualCamera(cai);
                }
                else
                {
                    vc = new EmptyVirtualCamera(cai);
                }

                return vc;
            }


            return null;
        }
        #endregion

        #region IPersist interface


            
        public IQuasarenObject CloneNewParent(IQuasarenObject NewParent)
        {
            throw new Exception("The method : public object CloneNoParent(object NewParent) needs implementation");
        }

        #endregion

        public int QuasarenId
        {
            get
            {
                return quasarenId;
            }
            set
            {
                quasarenId = value;
            }
        }

        /// <summary>
        /// Stops the thread first so it is no longer reading when the reader is released, then
        /// drops the held frame and asks the player, when it is a StreamPlayer, to release this
        /// stream.
        /// </summary>
        public virtual void Release()
        {
            KillTheard();
            if (this.reader != null)
                Reader.Release();
            SharedItem = null;
            (((IPlaybackStream)this).Player as  WebServer.Video.StreamPlayer)?.ReleaseStreams([this]);
        }

        public virtual void Initialize()
        {
        }

        #region IVirtualCamera Members

        /// <summary>
        /// Acts only for the recorder this stream reads from; default(ECameraState) is the enum's
        /// zero value.
        /// </summary>
        public void DestroyVirtualCamera(IRecorder irec)
        {
            if (this.Record == irec)
            {
                this.reader.Release();
                Description = "Stop";
                State = default(ECameraState);
            }
        }

        

        #endregion

        #region IQuasarenObject Members

        public int QuasarenDBId
        {
            get
            {
                return -1;
            }
            set
            {
            }
        }

        #endregion

        /// <summary>
        /// Applies the calendar limit for Limit groups before returning the recorder's dates.
        /// </summary>
        public virtual List<DateTimeAndCount> GetRecordedDate()
        {
            List<DateTimeAndCount> dt = baseCamera.Record.GetRecordedDate();
            HideCalendarRecordsOnPlayer(ref dt);
            return dt;
        }

        public bool IsRemotePlayer
        {
            get
            {
                if (Reader != null)
                    return Reader.IsRemoteReader;
                else return false;
            }
        }

        public string CameraName
        {
            get 
            {
                if (BaseCamera != null)
                    return BaseCamera.ToString();
                else
                    return "";
            }
        }

        public virtual string Info
        {
            get
            {
                return TextState;
            }
        }

        public override string ToString()
        {
            if (baseCamera != null)
                return baseCamera.ToString()+"_playback";
            else
                return "Camera playback";
        }

        public bool SetBufforSize(int size)
        {
            return false;
        }

        public bool Visible { get { return true; } set { } }

        /// <summary>
        /// The four detection flags look up the minute record at the play time and test its second;
        /// a minute with no record counts as no event.
        /// </summary>
        public virtual bool IsMotion
        {
            get 
            {
                DateTime d = minMaxDateTime;
                DbMinInfo inf = this.BaseCamera.Record.GetMinInfo(d);
                if (inf != null)
                    return inf.IsMotion(d.Second);
                else
                    return false;
            }
        }
        public bool IsThermalDetected
        {
            get
            {
                DateTime d = minMaxDateTime;
                DbMinInfo inf = this.BaseCamera.Record.GetMinInfo(d);
                if (inf != null)
                    return inf.IsThermalDetected(d.Second);
                else
                    return false;
            }
        }

        public bool IsAnalyticDetected
        {
            get
            {
                DateTime d = minMaxDateTime;
                DbMinInfo inf = this.BaseCamera.Record.GetMinInfo(d);
                if (inf != null)
                    return inf.IsAnalyticDetected(d.Second);
                else
                    return false;
            }
        }
        public virtual bool IsComunicate
        {
            get 
            {
                DateTime d = minMaxDateTime;
                DbMinInfo inf = this.BaseCamera.Record.GetMinInfo(d);
                if (inf != null)
                    return inf.IsComunicate(d.Second);
                else
                    return false;
            }
        }
        public bool IsFixed
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// Bounds used by the fast forward and reverse runners to decide that the records have
        /// ended.
        /// </summary>
        public virtual DateTime GetTimeBeginRecord()
        {
            return Record.RecordFrom;
        }

        public virtual DateTime GetTimeEndRecord()
        {
            return Record.RecordTo;
        }
        /// <summary>
        /// Scans the loaded day second by second, skipping a whole minute when it has no second
        /// table and a whole hour when it is absent, and returns the first written second at or
        /// after the given time. It returns DateTime.MaxValue when the time lies outside CurrentDay
        /// or nothing is written before the day's last second.
        /// </summary>
        public DateTime GetNextRecord(DateTime time)
        {
            Day day = CurrentDay;
            if (day != null && time.ClipToDay() == day.DayStamp)
            {
                DateTime dt = time;
                DateTime next;
                // end is 23:59:59 of the day. A scan that reaches it from an earlier second stops
                // before testing it, and a time on a different day than the loaded one returns
                // MaxValue at once.
                DateTime end = time.ClipToDay();
                end = end.AddDays(1);
                end = end.AddSeconds(-1);
                do
                {
                    Hour hour = day.Hours[dt.Hour];
                    if (hour != null)
                    {
                        Min min = hour.minuts[dt.Minute];
                        // In overwrite mode only the overwrite minute table is consulted, and a
                        // minute counts as empty unless the hour has multiple records and that
                        // minute's overwrite entry exists.
                        if (OverwriteMode)
                        {
                            min = null;
                            if (hour.HasMultirecords)
                                if (hour.MinutesOverwrite[dt.Minute] != null)
                                    min = hour.MinutesOverwrite[dt.Minute];
                        }
                        if (min != null && min.Seconds!=null)
                        {
                            if (min.Seconds[dt.Second].Writed)
                                return new DateTime(time.Year, time.Month, time.Day, dt.Hour, dt.Minute, dt.Second);
                            else
                                dt = dt.AddSeconds(1);
                        }
                        else
                        {
                            // The clip is needed so the jump lands on the start of the next
                            // minute; adding a minute to an unclipped time would skip the seconds
                            // before the current offset.
                            next = dt.ClipToMinute();
                            dt = next.AddMinutes(1);
                        }
                    }
                    else
                    {
                        // For example, starting at 10:15:30 in an hour with no entry jumps to
                        // 11:00:00.
                        next = dt.ClipToHour();
                        dt = next.AddHours(1);
                    }
                } while (dt < end);
            }
            return DateTime.MaxValue;
        }
        
        /// <summary>
        /// Mirror of GetNextRecord going backward to the start of the day. It returns
        /// DateTime.MinValue when nothing is found, so callers compare against MinValue, not
        /// MaxValue.
        /// </summary>
        public DateTime GetPrevRecord(DateTime time)
        {
            Day day = CurrentDay;
            if (day != null && time.ClipToDay() == day.DayStamp)
            {
                DateTime dt = time;
                // end is midnight, so 00:00:00 is tested only when it is the starting time. From
                // 10:15:30, a minute with no second table moves to 10:14:59, and an absent hour
                // moves to 09:59:59.
                DateTime end = time.ClipToDay();
                do
                {
                    Hour hour = day.Hours[dt.Hour];
                    if (hour != null)
                    {
                        Min min = hour.minuts[dt.Minute];
                        if (OverwriteMode)
                        {
                            min = null;
                            if (hour.HasMultirecords)
                                if (hour.MinutesOverwrite[dt.Minute] != null)
                                    min = hour.MinutesOverwrite[dt.Minute];
                        }

                        if (min != null && min.Seconds != null)
                        {
                            if (min.Seconds[dt.Second].Writed)
                                return new DateTime(time.Year, time.Month, time.Day, dt.Hour, dt.Minute, dt.Second);
                            else
                                dt = dt.AddSeconds(-1);
                        }
                        else
                            dt = dt.ClipToMinute().AddSeconds(-1);
                    }
                    else
                        dt = dt.ClipToHour().AddSeconds(-1);
                } while (dt > end);
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Only the normal minute table is read here, so overwrite mode does not affect this check.
        /// </summary>
        public bool IsRecord(DateTime time)
        {
            Day day = CurrentDay;

            if (day != null)
                if (day.Hours[time.Hour] != null)
                    if (day.Hours[time.Hour].minuts[time.Minute] != null)
                        return day.Hours[time.Hour].minuts[time.Minute].Seconds[time.Second].Writed;
            return false;
        }
        
        /// <summary>
        /// Errors from Release are swallowed so disposal does not throw.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                Release();
            }
            catch { }
        }


        public ICameraStream StreamMain
        {
            get
            {
                return streamMain;
            }
            set
            {
                streamMain = value as ICamera;
            }
        }

        public ICameraStream StreamDivision
        {
            get
            {
                return streamDivision;
            }
            set
            {
                streamDivision = value as ICamera;
            }
        }

        public virtual CameraStreamMode CameraStreamMode
        {
            get
            {
                return CameraStreamMode.RTextOnMain;
            }
            set
            {
            }
        }

        public bool IsDivisionStream
        {
            get
            {
                return BaseCamera.IsDivisionStream;
            }
        }

        public bool HasDivisionStream
        {
            get 
            {
                return BaseCamera.HasDivisionStream;
            }
        }

        private bool overwriteMode = false;

        /// <summary>
        /// Switches both the day search in GetNextRecord and GetPrevRecord and the reader's
        /// OverwriteReading flag, so both use the same data.
        /// </summary>
        public bool OverwriteMode
        {
            get
            {
                return overwriteMode;
            }
            set
            {
                overwriteMode = value;
                if(Reader != null)
                    Reader.OverwriteReading = value;
            }
        }

        public bool IsAlarm
        {
            get { return false; }
        }

        public DateTime TimestampPosBuffer
        {
            get { return posStamp; }
        }

        public void UpdatePosBuffer()
        {
            posStamp = DateTime.Now;
        }

        public List<PosListView> PosBuffer
        {
            get 
            {
                if (posBuffer == null)
                {
                    posBuffer = new List<PosListView>();
                    if (posBuffer.Count != 0)
                    {
                        for (int i = 0; i < Root.PosssEngine.GetLineCount(); i++)
                            posBuffer.Add(new PosListView(" "));
                    }
                }
                lock (posBuffer)
                {
                    return posBuffer;
                }
            } 
        }

        /// <summary>
        /// Only Director groups, and Limit groups with POS rights, see the text; for others the
        /// buffer is cleared. The buffer keeps at most GetLineCount lines and drops the oldest.
        /// When it has grown more than one line past that, it is cleared first.
        /// </summary>
        public void AddPosLine(PosListView newLine)
        {
            if (Root.BaseQuasarenRoot.UserManager != null)
                if (Root.BaseQuasarenRoot.UserManager.CurrentGroup != null)
                    if (Root.BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == GroupType.Director ||
                        Root.BaseQuasarenRoot.UserManager.CurrentGroup.GroupType == GroupType.Limit && Root.BaseQuasarenRoot.UserManager.CurrentGroup.Pos)
            {
                if (newLine != null)
                {
                    lock (PosBuffer)
                    {
                        int lines = Root.PosssEngine.GetLineCount();
                        // For example, with 8 lines allowed, a list of 9 is cleared first (9 - 7 =
                        // 2 > 1), while a list of 8 drops its oldest line before adding, so it
                        // stays at 8.
                        if (posBuffer.Count - (lines - 1) > 1)
                            posBuffer.Clear();
                        if (posBuffer.Count > lines - 1)
                        {
                            posBuffer.RemoveAt(0);
                            posBuffer.Add(newLine);
                        }
                        else
                            posBuffer.Add(newLine);
                        UpdatePosBuffer();
                    }
                }
            }
            else
            {
                PosBuffer.Clear();
            }
        }
        /// <summary>
        /// Pushes 50 blank lines to clear the displayed text.
        /// </summary>
        public void ResetPosOSD()
        {
            for (int i = 0; i < 50; i++)
                AddPosLine(new PosListView(" "));
        }

        private bool fisheyeConfigEnabled = false;
        public bool IsFisheyeConfigurationEnabled
        {
            get
            {
                return fisheyeConfigEnabled;
            }
            set
            {
                fisheyeConfigEnabled = value;
            }
        }

        private bool bIsFisheye = false;
        public bool IsFisheye
        {
            get
            {
                return bIsFisheye;
            }
            set
            {
                bIsFisheye = value;
            }
        }

        /// <summary>
        /// Joystick control is offered exactly when the current recording is fisheye, as set by
        /// AddFrame; the setter is ignored.
        /// </summary>
        public bool EnabledPtz
        {
            get
            {
                return IsFisheye;
            }
            set
            {
                //NOP here
            }
        }

        private FisheyeParameters fisheyeParams = new FisheyeParameters();
        public FisheyeParameters FisheyeParams
        {
            get
            {
                return fisheyeParams;
            }
            set
            {
                fisheyeParams = value;
            }
        }

        [NonSerialized]
        private IVideoParams videoControl = null;
        [XmlIgnore]
        public IVideoParams VideoControl
        {
            get
            {
                return videoControl;
            }
            set
            {
                videoControl = value;
            }
        }

        /// <summary>
        /// Taken from the live camera; the setter discards the value.
        /// </summary>
        public List<System.Drawing.RectangleF> MaskRectangles
        {
            get
            {
                return BaseCamera.MaskRectangles;
            }
            set
            {
            }
        }

        public MotionZone[] MotionZones
        {
            get
            {
                return null;
            }
        }

        public Analytics[] Analytics
        {
            get
            {
                return null;
            }
        }

        public ThermalAnalytics[] Thermal
        {
            get
            {
                return null;
            }
        }

        public AspectRatio VideoAspectRatio
        {
            get { return this.baseCamera.VideoAspectRatio; }
            set { this.baseCamera.VideoAspectRatio = value; }
        }

        /// <summary>
        /// Virtual; this base class reports a constant 100.
        /// </summary>
        public virtual int GetBufferFill()
        {
            return 100;
        }

        /// <summary>
        /// True whenever the reader is positioned; it needs a reader to be set.
        /// </summary>
        public virtual bool IsDownloading
        {
            get
            {
                if (!Reader.IsInitialize)
                    return false;
                else
                    return true;
            }
        }

        private bool readyForPlaying = true;
        public virtual bool IsReady
        {
            get
            {
                return true;
            }
            set
            {
                readyForPlaying = value;
            }
        }

        /// <summary>
        /// The interface versions throw, while the public Analytics and Thermal properties return
        /// null.
        /// </summary>
        Analytics[] ICameraStream.Analytics
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        ThermalAnalytics[] ICameraStream.Thermal
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public virtual bool DoesPreviewRecordingExists()
        {
            return false;
        }

        public void ActivateAlarm()
        {
        }

        /// <summary>
        /// The stamp of the last frame handed over from SharedItem to the buffer.
        /// </summary>
        public DateTime TimestampLastPreparedFrame => LastSharedItemStamp;

        /// <summary>
        /// A playback stream is already a playback channel, so it returns itself.
        /// </summary>
        public IVirtualCamera CreatePlaybackChannel()
        {
            return this;
        }

        public virtual IVirtualCamera CreateExportChannel()
        {
            return null;
        }

        public void SetDefaultFisheyeParams()
        {
        }

        public List<string> GetAvailablePresetList()
        {
            return null;
        }

        public bool RestoreStream()
        {
            throw new NotSupportedException();
        }

        public bool Play()
        {
            throw new NotSupportedException();
        }

        public bool Pause()
        {
            throw new NotSupportedException();
        }

        public bool Stop()
        {
            throw new NotSupportedException();
        }

        public bool PtzMove(int x, int y, int z, string user = null)
        {
            // A caller without PTZ rights also gets true, so the result does not show whether
            // anything moved; with no VideoControl set the call does nothing.
            if (!CameraChannel.IsPtzControlAllowed(user, this))
                return true;

            IVideoParams p = VideoControl;
            if (p != null)
            {
                // Joystick values are divided by 64, so 64 gives a full deflection of 1.0 for the
                // fisheye view.
                double X = x / 64.0;
                double Y = y / 64.0;
                double Z = z / 64.0;
                p.FisheyeMoveJoy(X, Y, Z);
            }

            return true;
        }

        /// <summary>
        /// Sends a zero joystick deflection under the same permission check as PtzMove.
        /// </summary>
        public bool PtzStop(string user = null)
        {
            if (!CameraChannel.IsPtzControlAllowed(user, this))
                return true;

            IVideoParams p = VideoControl;
            if (p != null)
            {
                p.FisheyeMoveJoy(0, 0, 0);
            }
            return true;
        }

        public bool PtzFunction(PTZcameraFunction function, int param, string user = null)
        {
            return false;
        }

        public List<string> GetAvailablePresets()
        {
            return null;
        }

        /// <summary>
        /// Pauses the thread around the seek so it does not read while the reader is being
        /// repositioned, then resumes forward play.
        /// </summary>
        public bool InitializeReader(DateTime selectDay, bool setPosition, bool clearOnInit = true)
        {
            // Forward play is resumed afterwards, so calling this while paused leaves the stream
            // playing. With setPosition false, the play thread carries out the seek after
            // PlayablePlay has already switched to forward play.
            PlayablePause();
            InitializeReader(selectDay, selectDay.Hour, selectDay.Minute, selectDay.Second, setPosition);
            PlayablePlay();
            return true;
        }

        public bool RestoreReader()
        {
            return true;
        }

        public Size VideoResolution { get { return Size.Empty; } }

        public bool HasAudioLightIOAlarm
        {
            get { return Device is ITvAudioLightIOAlarmDevice; }
        }

        /// <summary>
        /// True only for an IP device that reports a connection; any other device reports false.
        /// </summary>
        public bool IsDeviceConnected
        {
            get
            {
                IDeviceIP d = Device as IDeviceIP;
                if (d != null)
                    if (d.IsConnected)
                        return true;
                return false;
            }
        }
    }
}
