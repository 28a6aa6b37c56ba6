/*
 * Plays back recordings of one remote device channel through a BelleMexPlaybackClient and serves
 * its frames and recording calendar. The constructor tries to take one of the device
 * PlaybackManager's limited playback slots, and CheckConnection retries that slot later.
 * Initialize stores the start time and starts a background thread that issues Play, then pauses or
 * resumes the device to keep the client's frame buffer between two thresholds derived from
 * BUFFER_SIZE. Play and Initialize first wait up to one second for FillDay to mark a day with
 * records. Release stops playback, joins the thread and frees the slot.
 */
using Seldelor.Utilities.Date;
using RenriFen.Clients;
using RenriFen.Utils;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Static;
using Quasaren.Devices.Nvr7kRtsp;
using Quasaren.Vss.Enums;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using TimeSt = Quasaren.Common.Static.Time;
using RecordsType = Quasaren.Devices.Nvr5k.RecordsType;

namespace Quasaren.Devices.BelleMex
{
    public class BelleMexReader : Quasaren.Common.Playback.IStreamReader, IRemoteReader
    {
        /// <summary>
        /// Time of the last GetDatesAvaiableList load that added at least one day; its default
        /// value makes the first call fetch.
        /// </summary>
        [NonSerialized]
        private DateTime TimeListDates = new DateTime();

        /// <summary>
        /// Первый таймстемп полученного видеокадра
        /// </summary>
        [NonSerialized]
        private DateTime firstVideoFrameTimeStamp = DateTime.MinValue;

        /// <summary>
        /// Последний таймстемп полученного видеокадра
        /// </summary>
        [NonSerialized]
        private DateTime lastVideoFrameTimeStamp = DateTime.MinValue;

        /// <summary>
        /// Таймстемп первого полученного видеокадра
        /// </summary>
        private DateTime FirstVideoFrameTimeStamp { get {  return firstVideoFrameTimeStamp; } set { firstVideoFrameTimeStamp = value; } }

        /// <summary>
        /// Таймстемп последнего полученного видеокадра
        /// </summary>
        private DateTime LastVideoFrameTimeStamp { get { return lastVideoFrameTimeStamp; } set {  lastVideoFrameTimeStamp = value; } }

        /// <summary>
        /// Day last filled by FillDay, which replaces this object with the caller's SharedDay;
        /// OneDay exposes the same object.
        /// </summary>
        [NonSerialized]
        private Day currentDay = new Day();

        /// <summary>
        /// Cache of recorded days built by GetDatesAvaiableList; callers receive this list instance
        /// itself, and the next refresh clears and refills it.
        /// </summary>
        private List<DateTimeAndCount> listDates = new List<DateTimeAndCount>();

        /// <summary>
        /// Read by the buffering thread on each pass to choose its step; Initialize, Release,
        /// OnSpeedChanged and the thread itself move it between BeginBuffering, Processing and
        /// Stopped.
        /// </summary>
        public BufferingStates bufferingState = BufferingStates.Stopped;

        public BufferingStates BufferingState { get { return bufferingState; } set { bufferingState = value; } }

        /// <summary>
        /// Starts true. TryReserveConnectionChannel clears it when a slot is held and sets it when
        /// none was free, and while it is true CheckConnection retries the reservation.
        /// </summary>
        [NonSerialized]
        private bool limitConnectionsExceeded = true;

        public bool IsLimitConnectionsExceeded { get { return limitConnectionsExceeded; } private set { limitConnectionsExceeded = value; } }

        /// <summary>
        /// Base sizes compared with PlaybackClient.FrameBufferCount through BUFFER_SIZE: 5 outside
        /// forward and backward play, and 15 multiplied by the channel speed inside them.
        /// </summary>
        private int BUFFER_MIN_PAUSE_NORMAL = 5;
        private int BUFFER_MIN_PLAY_NORMAL = 15;


        public int BUFFER_MIN_PAUSE { get {  return BUFFER_MIN_PAUSE_NORMAL; } }

        /// <summary>
        /// Target buffer size for the current mode. Example: Forward at speed 2 gives (int)(15 * 2)
        /// = 30, and at speed 0.5 gives 7; any other state gives 5.
        /// </summary>
        public int BUFFER_SIZE
        {
            get
            {
                int buffer_min_play = BUFFER_MIN_PAUSE;
                if ((channel.State == ECameraState.Backward) || (channel.State == ECameraState.Forward)) { buffer_min_play = (int)(BUFFER_MIN_PLAY_NORMAL * channel.Speed); }

                int result = buffer_min_play;
                // Takes effect only if the pause minimum is set below 1, in which case that value
                // is returned in every state.
                if (BUFFER_MIN_PAUSE < 1) result = BUFFER_MIN_PAUSE;

                return result;
            }
        }

        /// <summary>
        /// The buffering thread acts only on BeginBuffering and Processing and idles in the other
        /// states; OnSpeedChanged restarts buffering from Stopped.
        /// </summary>
        public enum BufferingStates
        {
            BeginBuffering = -1,
            Initializing = 0,
            Processing = 1,
            Full = 2,
            Stopped = 3
        }

        public int BufferLoad { get; } = 100;

        public double ReadingSpeed { get; set; } = 1.0;

        public ReaderState State { get; } = ReaderState.None;

        public DateTime RecordFrom { get; } = DateTime.MinValue;

        public DateTime RecordTo{ get; } = DateTime.MaxValue;

        /// <summary>
        /// Reports the playback client's session only; CheckConnection checks the device's own
        /// connection separately.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return PlaybackClient.IsConnected;
            }
        }

        public bool ReadyForPlaying { get { return true; } }

        protected bool IsForward { get { return isForward; } set { if(isForward != value) {  isForward = value;  } } }

        private bool readyForPlaying = false;
        private bool isForward = true;

        internal int CamId { get { return camId; } }

        private BelleMexDev Device { get { return (BelleMexDev)channel.Device; } }

        private int camId = -1;
        private bool isMainStream = true;


        BelleMexChnPlayback channel;
        BelleMexChn channelLive;
        private bool isDisposed = false;
        private BelleMexChnPlayback Channel { get { return channel; } }

        BelleMexPlaybackClient playbackClient;
        private BelleMexPlaybackClient PlaybackClient { get { return playbackClient; } }
        /// <summary>
        /// The getter opens a session first when the client is not connected, so device queries
        /// made through it run on an open session; plain PlaybackClient does not connect.
        /// </summary>
        private BelleMexPlaybackClient ConnectedPlaybackClient
        {
            get
            {
                ConnectClient();
                return PlaybackClient;
            }
            set 
            { 
                playbackClient = value;
            }
        }

        private void ConnectClient()
        {
            
            // InitSession runs only when no session is open, so repeated reads of
            // ConnectedPlaybackClient do not reconnect.
            if (!playbackClient.IsConnected)
            {
                // The callback is bound by its method name given as a string, so renaming
                // PlaybackVideoOpenedCallback makes CreateDelegate throw here; the download flag
                // is passed as read at connect time.
                playbackClient.InitSession(Device.Address.GetIP().ToString(), Device.UserId, Delegate.CreateDelegate(typeof(BelleMexPlaybackClient.PlaybackVideoOpened), this, "PlaybackVideoOpenedCallback"), IsDownloading);
            }
        }

        private DateTime timeInit;

        private bool isInitialize = false;
        private readonly AutoResetEvent playSucceeded = new AutoResetEvent(false);
        private readonly ManualResetEvent dayFilledEvent = new ManualResetEvent(false);

        private DateTime lastStamp;

        private Thread threadControllingBuffering;
        private object waitLock = new object();

        public BelleMexReader() : this(null)
        {          
        }

        bool released = false;
        private bool IsDownloading
        {
            get { return DownloadMode; }
        }
        /// <summary>
        /// Links the reader to the live camera behind the playback channel, copies its stream
        /// choice and creates the client with the device credentials and web port.
        /// </summary>
        public BelleMexReader(BelleMexChnPlayback channel)
        {
            
            this.channel = channel;
            this.channelLive = (BelleMexChn)channel.BaseCamera;
            isMainStream = this.channel.IsMainStream;
            this.channelLive.Reader = this;

            if(playbackClient == null)
            {
                playbackClient = new BelleMexPlaybackClient(Device.Login, Device.Password, 5, Device.WWWPort);
            }
                
            // DownloadMode still holds its false initializer here, so this first reservation
            // succeeds only when IsConnectionAvailable reports a free slot.
            TryReserveConnectionChannel();
            
        }
        ~BelleMexReader()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Release runs first if it has not run yet. The client is then closed and its frame buffer
        /// cleared once; isDisposed keeps later calls, including the finalizer's, from closing it
        /// again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsReleased) Release();
            if (!isDisposed)
            {
                if (disposing)
                {
                }

                PlaybackClient.Close();
                PlaybackClient.ClearFrameBuffer();
                isDisposed = true;
            }
        }
        [NonSerialized]
        private object playbackSyncObject = new object();

        private bool run = false;
        /// <summary>
        /// Created on first use if the field is null. Initialize, the buffering loop and
        /// StopThreadControllingBuffering share this lock, so a restart or a stop cannot interleave
        /// with a buffering step.
        /// </summary>
        private object PlaybackSyncObject
        {
            get 
            {
                if (playbackSyncObject == null) playbackSyncObject = new object();
                return playbackSyncObject;
            }
        }
        /// <summary>
        /// Runs under a lock on the shared PlaybackManager, so the free-slot check and the add
        /// happen together across the readers of one device. Returns true if the reader already
        /// holds a slot or has just taken one. A reader in download mode takes a slot even when the
        /// limit is reached. A released reader gets false without the flag being changed.
        /// </summary>
        private bool TryReserveConnectionChannel()
        {
            lock (Device.PlaybackManager)
            {
                if (released) return false;
                if (Device.PlaybackManager.Readers.IndexOf(this) > -1)
                {
                    IsLimitConnectionsExceeded = false;
                    return true;
                }
                else
                {
                    if (Device.PlaybackManager.IsConnectionAvailable || IsDownloading)
                    {
                        Device.PlaybackManager.Readers.Add(this);
                        IsLimitConnectionsExceeded = false;
                    }
                    else IsLimitConnectionsExceeded = true; ;

                }
                return !IsLimitConnectionsExceeded;
            }
        }

        #region fields
        [NonSerialized]
        private Int32 connectionAttempsCounter = 0;
        #endregion fields

        #region Methods for IReader

        /// <summary>
        /// Returns false when the device is disconnected, when no playback slot can be reserved, or
        /// when the device connection is inactive. The slot is retried only while
        /// IsLimitConnectionsExceeded is set.
        /// </summary>
        private bool CheckConnection()
        {
            if (!Device.IsConnected)
            {
                return false;
            }
            else
            {
                if (IsLimitConnectionsExceeded)
                {
                    if (!TryReserveConnectionChannel()) return false;
                }
                
                if (!Device.ConnectionActive)
                {
                    return false;
                }


            }
            return true;
        }
        /// <summary>
        /// Plain play counts as full. Otherwise the percentage is the buffered count over
        /// BUFFER_SIZE, capped at 100: 15 buffered with BUFFER_SIZE 30 gives 50, and 40 buffered
        /// gives 100.
        /// </summary>
        public int GetBufferFill()
        {

            int fill = 0;
            if (channel.State == ECameraState.Play) { fill = 100; }
            else
            {
                fill = (int)(((double)PlaybackClient.FrameBufferCount / (double)BUFFER_SIZE) * 100f);

                if (fill > 100) fill = 100;
            }

            return fill;

        }

        /// <summary>
        /// The buffering thread resumes below 1.1 × BUFFER_SIZE and pauses above 3 × BUFFER_SIZE,
        /// and leaves the device alone in between. With BUFFER_SIZE 5 it pauses at 16 or more and
        /// resumes at 5 or fewer.
        /// </summary>
        private bool IsReadyToResume
        {
            get { return PlaybackClient.FrameBufferCount < BUFFER_SIZE * 1.1; }
        }
        private bool IsReadyToPause
        {
            get { return PlaybackClient.FrameBufferCount > BUFFER_SIZE * 3; }
        }

        #region IBufferedReader methods
        
        public void FillMin(ref ISecInfoFrame[] secounds, DateTime time)
        {
        }
        #endregion IBufferedReader methods

        #region IPlaybackReader methods

        public string ActiveFileName
        {
            get
            {
                return "";
            }
        }

        public long ActivePosition
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Loads one day's recording spans from the device and writes them into SharedDay with
        /// motion and alarm flags. Returns 0 only when CheckConnection fails. An exception from the
        /// fetch is caught and the method still returns 1, leaving SharedDay as far as the loop
        /// got.
        /// </summary>
        public int FillDay(DateTime date, ref Day SharedDay, bool onlyCache)
        {
            if(!CheckConnection()) return 0;

            lock (currentDay)
            {
                try
                {
                    // Requests the spans over HTTP for the day that contains date;
                    // ConnectedPlaybackClient opens a session first if needed.
                    List<Quasaren.Devices.Nvr7kRtsp.RecordingTimeWithType> list = ConnectedPlaybackClient.GetDailyRecordingTimesAndMarksViaHttp(channelLive.CamId, channelLive.IsMainStream, date.ClipToDay() );
                    SharedDay.DayStamp = date;
                    SharedDay.Clear();
                    MinSecDetail.SecDetail frame = new MinSecDetail.SecDetail();

                    // An empty list leaves SharedDay cleared, and in that case this call does not
                    // set dayFilledEvent.
                    foreach (var rec in list)
                    {
                        
                        var timeStart = rec.Begin;
                        var timeEnd = rec.End;
                        var recordsType = rec.Type;

                        frame = new MinSecDetail.SecDetail();
                        frame.Writed = true;
                        // Motion and Alarm each set their own flag, and Both and Any set both
                        // flags. The remaining types mark the span only as written.
                        switch (recordsType)
                        {
                            case RecordsType.Motion:
                                frame.Motion = true;
                                break;
                            case RecordsType.Alarm:
                                frame.Alarm = true;
                                break;
                            case RecordsType.Both:
                            case RecordsType.Any:
                                frame.Motion = true;
                                frame.Alarm = true;
                                break;
                            case RecordsType.ALL:
                                break;
                            case RecordsType.None:
                                break;
                            case RecordsType.Manual:
                                break;
                            default:
                                break;
                        }

                        // Each span is written in turn. currentDay and the channel receive
                        // SharedDay, and dayFilledEvent is set, which releases the one-second
                        // waits in Initialize and Play. Nothing in this class resets the event, so
                        // it stays set after the first day with records.
                        SharedDay.FillInfo(frame, timeStart, timeEnd);
                        currentDay = SharedDay;
                        channel.CurrentDay = SharedDay;
                        dayFilledEvent.Set();
                    }
                }
                catch (Exception ex)
                {
                  
                }

            }
            return 1;
        }

        #endregion IPlaybackReader methods
        private Int32 BufferDelay { get; set; } = 0;

        #region ICameraStreamBuffered methods

        public bool IsInitialize
        {
            get
            {
                return isInitialize;
            }
            set
            {
                isInitialize = value;
            }
        }

        /// <summary>
        /// Prepares playback from the given time on selectDay. Under PlaybackSyncObject it checks
        /// the connection, stops any running playback, switches to BeginBuffering and starts the
        /// buffering thread. It then waits up to one second for a filled day that has records at
        /// that time. IsInitialize ends true only if a full video frame near the start time also
        /// arrives.
        /// </summary>
        public void Initialize(DateTime selectDay, int hour, int min, int sec)
        {
            lock (PlaybackSyncObject)
            {
                isInitialize = false;
                if (!CheckConnection())
                {

                    return;
                }

                Trace.WriteLine(string.Format("HB7: Initialize chn{0}, {1}", channelLive.CamId, selectDay.ToString()));

                // Example: hour 14, min 30 and sec 0 give 14:30:00 on the date of selectDay; the
                // buffering thread reads this value when it calls Play.
                timeInit = new DateTime(selectDay.Year, selectDay.Month, selectDay.Day, hour, min, sec);
                released = false;
                // Stop() closes the previous playback with ClosePlayback, not Close as the stop in
                // Release does.
                Stop();
                SpeedChanged = false;

                BufferingState = BufferingStates.BeginBuffering;
                connectionAttempsCounter = 0;
                // Does nothing if a buffering thread already exists; that thread then sees
                // BeginBuffering on its next pass and plays from the new timeInit.
                StartThreadControllingBuffering();

                if (!dayFilledEvent.WaitOne(1000) || !channel.DoesTimeHaveRecords(timeInit))
                {
                    IsInitialize = false;
                    return;
                }

            } 
            // The wait happens outside the lock because the buffering thread needs
            // PlaybackSyncObject to call Play. Waiting inside the lock would keep any frame from
            // arriving before the 7.5-second limit.
            if (WaitForCorrectFullFrame())
            {
                isInitialize = true;
            }
            else
                Trace.WriteLine(string.Format("HB7: fail Initialize chn{0}, {1} ", channelLive.CamId, selectDay.ToString()));
        }

        /// <summary>
        /// Polls the client about every millisecond for a full video frame whose stamp
        /// TimeSt.IsTimeout does not flag with a 5-second limit against timeInit. Other frames are
        /// stepped past with GetNextFrame, and the method gives up after 7.5 seconds. waitLock
        /// keeps two callers from draining the buffer at once.
        /// </summary>
        private bool WaitForCorrectFullFrame()
        {
            lock (waitLock)
            {
                DateTime startTime = DateTime.Now;
                bool res = false;

                while (!res)
                {
                    DataFrame frame = PlaybackClient.GetCurrentFrame();
                    if (frame != null)
                    {
                        if (frame.IsVideoFrame && frame.IsFullFrame && !TimeSt.IsTimeout(5.0, timeInit, frame.DataTimeStamp))
                        {
                            res = true;
                            break;
                        }
                        else
                        {
                            var next = PlaybackClient.GetNextFrame();

                        }
                    }
                    if (TimeSt.IsTimeout(7.5, startTime)) return false;
                    
                    Thread.Sleep(1);
                }

                return true;
            }
        }

        #endregion ICameraStreamBuffered methods

        public DateTime LastStamp
        {
            get
            {
                return lastStamp;
            }
        }

        /// <summary>
        /// Shuts playback down: clears the loop flag, closes the client fully with Stop(true) and
        /// joins the buffering thread. It marks the reader released, so TryReserveConnectionChannel
        /// refuses it until Initialize clears the flag. It also removes the reader from the
        /// manager's Readers, so its slot counts as free.
        /// </summary>
        public void Release()
        {
            run = false;
            this.BufferingState = BufferingStates.Stopped;
            Stop(true);
            StopThreadControllingBuffering();
            released = true;
            isInitialize = false;
            // Locks the manager as TryReserveConnectionChannel does, so the removal cannot
            // interleave with another reader's count or add.
            lock (Device.PlaybackManager)
            {
                Device.PlaybackManager.Readers.Remove(this);
                Trace.WriteLine(string.Format("Nvr7kReader Channel 1: Released"));
            }
        }

        public bool IsReleased
        {
            get
            {
                return released;
            }
        }

        /// <summary>
        /// Keeps one buffering thread at a time. run is set before Start, so the new loop does not
        /// see false and exit at once.
        /// </summary>
        private void StartThreadControllingBuffering()
        {
            if (threadControllingBuffering != null) return;
            threadControllingBuffering = new Thread(ControllingBufferingPlaybackThread);
            threadControllingBuffering.Name = "HB7_ControllingBufferingPlaybackThread";
            threadControllingBuffering.IsBackground = true;
            run = true;
            threadControllingBuffering.Start();

        }
        /// <summary>
        /// Takes PlaybackSyncObject so the thread is not in the middle of a pass when it is
        /// stopped. Interrupt wakes the thread from its sleep, or from waiting for this lock, with
        /// a ThreadInterruptedException that its catch logs. With run false the loop then ends and
        /// Join returns.
        /// </summary>
        private void StopThreadControllingBuffering()
        {
            lock (PlaybackSyncObject)
            {
                run = false;
                if (threadControllingBuffering != null)
                {
                    threadControllingBuffering.Interrupt();
                    threadControllingBuffering.Join();
                    threadControllingBuffering = null;
                }
            }
        }
        /// <summary>
        /// Buffering control loop that makes one pass about every 100 ms under PlaybackSyncObject.
        /// BeginBuffering restarts playback at timeInit and moves to Processing once Play succeeds.
        /// Processing pauses or resumes the device by the buffer thresholds. Exceptions are logged,
        /// and the loop continues after 500 ms until run is cleared.
        /// </summary>
        private void ControllingBufferingPlaybackThread()
        {

            ECameraState typeIn = channel.State;
            ECameraState typeOut = channel.State;

            BufferingStates infundibulumSubmerge = BufferingStates.BeginBuffering;
            while (run)
            {
                try
                {
                    lock (PlaybackSyncObject)
                    {
                        if (BufferingState == BufferingStates.BeginBuffering)
                        {
                            Trace.WriteLine(
                                string.Format("Begin buffering {0}", channelLive.Name));
                            bool set = false;
                            // Closes the previous playback before each Play attempt, so a failed
                            // attempt is retried on the next pass from a closed playback.
                            Stop(false);
                            set = Play(timeInit);
                            if (!set)
                            {

                                // A failed Play leaves the state at BeginBuffering, so Play is
                                // retried on every pass. The counter only adds a 500 ms pause for
                                // the first 10 failures while the buffer is empty.
                                if ((connectionAttempsCounter < 10) && (PlaybackClient.FrameBufferCount == 0))
                                {
                                    Thread.Sleep(500);
                                    connectionAttempsCounter++;
                                }
                            }
                            else
                            {
                                // When the pause succeeds it moves the client state off
                                // ForwardPlay. The Resume that follows is then not skipped by its
                                // early return, and it sends the current direction and speed.
                                Pause();
                                Resume();
                                BufferingState = BufferingStates.Processing;
                            }
                        }
                        else if (BufferingState == BufferingStates.Processing)
                        {
                            // Pause is tested first. Pausing resets the attempt counter, so a
                            // later restart gets its 10 delayed retries again.
                            if (IsReadyToPause)
                            {
                                connectionAttempsCounter = 0;
                                Pause();
                            }
                            else if (IsReadyToResume)
                            {
                                Resume();
                            }
                        }

                        typeIn = channel.State;
                        infundibulumSubmerge = BufferingState;
                    }
                    // Sleeping outside the lock lets Initialize and StopThreadControllingBuffering
                    // take PlaybackSyncObject between passes.
                    Thread.Sleep(100);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                    Thread.Sleep(500);
                }
            }
        }

        private bool SpeedChanged = false;
        /// <summary>
        /// Reacts to a new channel speed. From Stopped it restarts buffering, which applies the
        /// speed through the Resume that follows Play. Otherwise a background thread calls Resume
        /// up to twice and falls back to BeginBuffering if both calls fail, so the caller is not
        /// blocked by the device commands.
        /// </summary>
        public void OnSpeedChanged()
        {
            SpeedChanged = true;
            if (BufferingState == BufferingStates.Stopped)
            {
                BufferingState = BufferingStates.BeginBuffering;
                StartThreadControllingBuffering();
            }

            else
            {
                Thread thread = new Thread(() =>
                {
                    bool resumed = Resume();
                    if (!resumed)
                    {
                        resumed = Resume();
                        if (!resumed) BufferingState = BufferingStates.BeginBuffering;
                    }
                });
                thread.IsBackground = true;
                thread.Start();
            }
        }

        #region Playback controlling methods

        private object playbackCommandLock = null;
        /// <summary>
        /// Serializes the device commands Play, Stop, Pause and Resume; created on first use if the
        /// field is null.
        /// </summary>
        private object PlaybackCommandLock
        {
            get
            {
                if (playbackCommandLock == null) playbackCommandLock = new object();
                return playbackCommandLock;
            }

        }
        /// <summary>
        /// Handed to the client in ConnectClient as its PlaybackVideoOpened delegate; it sets
        /// playSucceeded and returns true.
        /// </summary>
        private bool PlaybackVideoOpenedCallback(int channel)
        {
            this.playSucceeded.Set();
            return true;
        }
        /// <summary>
        /// Steps past buffered items until the current one is a full video frame and returns it, or
        /// returns null if the buffer runs out first.
        /// </summary>
        private DataFrame RemoveAllFramesToLastKeyFrame()
        {
            DataFrame frame = PlaybackClient.GetCurrentFrame();
            if (frame == null) return frame;
            while (!frame.IsVideoFrame || !frame.IsFullFrame)
            {
                PlaybackClient.GetNextFrame();
                frame = PlaybackClient.GetCurrentFrame();
                if (frame == null)
                {
                    break;
                }
            }

            return frame;

        }
        private DataFrame RemoveAllFramesWithIncorrectTimestamps()
        {
            DataFrame frame = PlaybackClient.GetCurrentFrame();
            if (frame == null) return frame;
            while (frame != null)
            {
                if (frame.IsVideoFrame)
                {
                    // Video frames stamped more than 10 seconds before or after the player's
                    // current time are stepped past. The first video frame inside that window ends
                    // the scan and is returned, and null is returned if the buffer runs out.
                    if ((frame.DataTimeStamp > channel.Player.CurrentTime.AddSeconds(10)) ||
                        (frame.DataTimeStamp < channel.Player.CurrentTime.AddSeconds(-10)))
                    {
                        PlaybackClient.GetNextFrame();
                        frame = PlaybackClient.GetCurrentFrame();
                        if (frame == null)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return frame;

        }

        DateTime playbackStartPosiotion;

        /// <summary>
        /// Starts device playback from playbackStartTime to the end of that day, provided FillDay
        /// has signalled within one second and the channel has records at timeInit. Otherwise it
        /// clears IsInitialize and returns false.
        /// </summary>
        private bool Play(DateTime playbackStartTime)
        {
            lock (PlaybackCommandLock)
            {
                bool res = false;
                if (!dayFilledEvent.WaitOne(1000) || !channel.DoesTimeHaveRecords(timeInit))
                {
                    IsInitialize = false;
                    return res;
                }

                // The client takes one less than CamId, so CamId 1 is sent as 0.
                int cam = channelLive.CamId - 1;
                // Example: a start at 14:30:00 requests playback until 23:59:59 of the same day,
                // so the request ends before midnight.
                DateTime until = new DateTime(playbackStartTime.Year, playbackStartTime.Month, playbackStartTime.Day, 23, 59, 59);
                res = ConnectedPlaybackClient.Play(cam, channelLive.IsMainStream, playbackStartTime, until);
                playbackStartPosiotion = playbackStartTime;
                
                return res;
            }

        }

        /// <summary>
        /// Asks the device to stop the client's current playback id when both the device and the
        /// client are connected; otherwise it only logs the client state. Returns the device's
        /// answer, or false when the device was not asked. Release passes true for a full Close,
        /// and the other callers pass false and get ClosePlayback.
        /// </summary>
        private bool Stop(bool endOfPlayback = false)
        {
            lock (PlaybackCommandLock)
            {
                bool res = false;

                if (Device.IsConnected && PlaybackClient.IsConnected)
                {
                    res = Device.StopPlayback(PlaybackClient.VideoPlaybackId);
                }
                else
                {
                    Trace.WriteLine("StopPlayback State: " + PlaybackClient.State.ToString());
                }

                if (!endOfPlayback) PlaybackClient.ClosePlayback();
                else PlaybackClient.Close();
                return res;
            }
        }

        /// <summary>
        /// Returns true at once when the client already records Pause; the client state changes
        /// only when the device accepts the pause.
        /// </summary>
        private bool Pause()
        {
            lock (PlaybackCommandLock)
            {
                if (PlaybackClient.State == BelleMexPlaybackClient.States.Pause) return true;               
                bool res = Device.PausePlayback(PlaybackClient.VideoPlaybackId);
                if (res) PlaybackClient.State = BelleMexPlaybackClient.States.Pause;
                return res;
            }

        }

        /// <summary>
        /// Returns true without a device call when the client already records ForwardPlay. A new
        /// speed or direction is therefore sent only after the state has left ForwardPlay, as the
        /// Pause in the buffering loop arranges. On success it sends PlaybackControl and
        /// PlaybackSpeed and records ForwardPlay.
        /// </summary>
        private bool Resume()
        {
            lock (PlaybackCommandLock)
            {
                if (PlaybackClient.State == BelleMexPlaybackClient.States.ForwardPlay) return true;
      
                bool res = Device.ResumePlayback(PlaybackClient.VideoPlaybackId, PlaybackControl, PlaybackSpeed);
                if (res) PlaybackClient.State = BelleMexPlaybackClient.States.ForwardPlay;
                return res;
            }
        }

        private bool IsPaused
        {
            get { return PlaybackClient.State == BelleMexPlaybackClient.States.Pause; }
        }

        /// <summary>
        /// Maps the channel speed to a device speed step: below 2 is normal, below 16 is step8,
        /// below 32 is step16, and anything higher is step32. Example: 4 gives step8, 20 gives
        /// step16 and 64 gives step32.
        /// </summary>
        private RenriFen.Enums.PlaybackSpeed PlaybackSpeed
        {
            get
            {
                if (channel.Speed <= 1)
                {
                    return RenriFen.Enums.PlaybackSpeed.normal;
                }
                else if (channel.Speed < 2)
                {
                    return RenriFen.Enums.PlaybackSpeed.normal;
                }
                else if (channel.Speed < 16)
                {
                    return RenriFen.Enums.PlaybackSpeed.step8;
                }
                else if (channel.Speed < 32)
                {
                    return RenriFen.Enums.PlaybackSpeed.step16;
                }
                else
                {
                    return RenriFen.Enums.PlaybackSpeed.step32;
                }
            }
        }
        /// <summary>
        /// Direction for ResumePlayback. Speeds up to 1 are normal. Above 1 and up to 64, the
        /// Backward state gives backward and any other state gives FastForward. Above 64 it falls
        /// back to normal.
        /// </summary>
        private RenriFen.Enums.PlaybackControl PlaybackControl
        {
            get
            {

                if (channel.Speed <= 1)
                {
                    return RenriFen.Enums.PlaybackControl.normal;
                }
                else if (channel.Speed > 1 && channel.Speed <= 64)
                {
                    return channel.State == ECameraState.Backward ? RenriFen.Enums.PlaybackControl.backward : RenriFen.Enums.PlaybackControl.FastForward;
                }

                return RenriFen.Enums.PlaybackControl.normal;
            }
        }

        #endregion Playback controlling methods

        /// <summary>
        /// Polls the client for up to 3 seconds, dropping items stamped at or before minDateTime,
        /// and returns the first later one or null.
        /// </summary>
        public DataFrame GetNextFrame(DateTime minDateTime)
        {
            DateTime timeStart = DateTime.Now;
            do
            {
                DataFrame frame = null;
                frame = PlaybackClient.GetNextFrame();
                if (frame != null && frame.DataTimeStamp > minDateTime)
                {
                    return frame;
                }
            } while (timeStart.AddMilliseconds(3000) > DateTime.Now);
            return null;
        }

        public DataFrame GetNextFullVideo(DateTime minDateTime)
        {
            DateTime timeStart = DateTime.Now;
            do
            {
                DataFrame frame = null;
                frame = PlaybackClient.GetNextFrame();
                // Accepts only full video frames. A minDateTime of DateTime.MinValue disables the
                // time check; otherwise TimeSt.IsTimeout must not flag the stamp with a 5-second
                // limit against minDateTime. Rejected items are stepped past, not kept.
                if (frame != null && frame.IsFullFrame && frame.IsVideoFrame && (minDateTime == DateTime.MinValue || !TimeSt.IsTimeout(5.0, minDateTime, frame.DataTimeStamp)))
                {
                    Trace.WriteLine(string.Format("HB7: GetNextFullVideo chn{0}, {1}", channelLive.CamId, frame.DataTimeStamp.ToString()));
                    return frame;
                }
            } while (timeStart.AddMilliseconds(3000) > DateTime.Now);
            return null;
        }

        public DataFrame GetPrevFullFrame()
        {


            DateTime timeStart = DateTime.Now;
            do
            {
                DataFrame frame = null;
                if (frame != null && frame.IsFullFrame)
                {
                    return frame;
                }
            } while (timeStart.AddMilliseconds(3000) > DateTime.Now);
            return null;


        }

        public DataFrame GetPrevFullFrame(DateTime timeMax)
        {
            DateTime timeStart = DateTime.Now;
            do
            {
                DataFrame frame = null;
                if (frame != null && frame.DataTimeStamp < timeMax && frame.IsFullFrame)
                {
                    return frame;
                }
            } while (timeStart.AddMilliseconds(3000) > DateTime.Now);
            return null;
        }

        public object GetChecksumFromFileHeader(string path)
        {
            return null;
        }

        public DateTime GetBeginTimeFromFileHeader(string path)
        {
            return DateTime.MinValue;
        }

        public DateTime GetEndTimeFromFileHeader(string path)
        {
            return DateTime.MinValue;
        }

        public bool SetNextStream()
        {
            return false;
        }
        /// <summary>
        /// Returns the recorded days of the current month and the five months before it, refetched
        /// at most once an hour; returns null when CheckConnection fails.
        /// </summary>
        public List<DateTimeAndCount> GetDatesAvaiableList()
        {
            if (!CheckConnection()) return null;

            // The refresh stamp is set only when a day is added, so a result with no days is
            // fetched again on every call.
            if (TimeSt.IsTimeout(new TimeSpan(1, 0, 0).TotalSeconds, TimeListDates))
            {
                listDates.Clear();
                // back 5 month info
                DateTime date = DateTime.Now;

                for (int i = 0; i < 6; i++)
                {
                    // Queries with the main stream's CamId minus one, while the stream flag comes
                    // from the live channel.
                    int cam = ((BelleMexChn)channelLive.StreamMain).CamId - 1;

                    List<DateTime> months = ConnectedPlaybackClient.GetListOfDaysInMonthWithRecordings(cam, channelLive.IsMainStream, date);
                    foreach (var item in months)
                    {
                        listDates.Add(new DateTimeAndCount(item));
                        TimeListDates = DateTime.Now;
                    }
                    date = date.AddMonths(-1);
                }
            }
            
            return listDates;
        }
        public enum Period
        {
            Year,
            Month,
            Day
        }
        
        /// <summary>
        /// Collects recording spans for the day of date, or for its whole month when period is
        /// Month, with one client request per queried day. Year is handled like Day. The range is
        /// cut at the current time, and a range that starts at or after its end returns an empty
        /// list. Exceptions are caught, and the spans gathered so far are returned.
        /// </summary>
        public List<RenriFen.Utils.RecordingTimeWithType> GetRecordingTimesForPeriod(DateTime date, int channelId, bool isMainStream, Period period = Period.Day)
        {
            List<DateTime> daysInMonthWithRecordings = new List<DateTime>();
            List<RenriFen.Utils.RecordingTimeWithType> res = new List<RenriFen.Utils.RecordingTimeWithType>();

            DateTime fromTime;
            DateTime toTime;
            DateTime tempTime;

            if (period == Period.Month)
            {
                fromTime = date.ClipToMonth();
                tempTime = date.ClipToMonth();
                tempTime = tempTime.AddMonths(1);
                toTime = tempTime.AddSeconds(-1);
                // In Month mode only the days in this list are queried. Contains compares each
                // day's midnight against the list, so entries must be midnight values to match.
                daysInMonthWithRecordings = GetDaysWithRecordingsInMonth(channelId, isMainStream, fromTime);
            }
            else if (period == Period.Day)
            {
                fromTime = date.ClipToDay();
                tempTime = date.ClipToDay();
                tempTime = tempTime.AddDays(1);
                toTime = tempTime.AddSeconds(-1);
            }
            else
            {
                fromTime = date.ClipToDay();
                tempTime = date.ClipToDay();
                tempTime = tempTime.AddDays(1);
                toTime = tempTime.AddSeconds(-1);
            }

            DateTime checker = DateTime.Now;
            // Example: a Day query for today at 10:15 ends at 10:15 instead of 23:59:59.
            if (toTime > DateTime.Now) toTime = checker;
            try
            {
                DateTime tempDate = fromTime;
                if (tempDate >= toTime) return res;
                while (tempDate <= toTime)
                {
                    tempTime = tempDate.AddDays(1).ClipToDay();
                    tempDate = tempTime.AddSeconds(-1);

                    if (tempDate > toTime)
                    {
                        tempDate = toTime;
                    }

                    if (period == Period.Day || daysInMonthWithRecordings.Contains(fromTime))
                    {
                        List<RenriFen.Utils.RecordingTimeWithType> recordings = PlaybackClient.GetDailyRemoteRecordingPlaybackTimesAndMarks(channelId, isMainStream, fromTime, tempDate);
                        res.AddRange(recordings);
                    }
                    
                    fromTime = fromTime.AddDays(1);
                    // The loop ends once the next day starts at or after toTime; for a Day query
                    // that happens after the single request.
                    if (fromTime >= toTime)
                    {
                        break;
                    }

                    System.Threading.Thread.Sleep(2);

                }
            }
            catch (Exception ex)
            {
                string str = ex.Message;
            }

            return res;
        }

        /// <summary>
        /// Returns the client's list of recorded days in the month of yearMonth, or an empty list
        /// if the call throws.
        /// </summary>
        public List<DateTime> GetDaysWithRecordingsInMonth(int channelId, bool isMainStream, DateTime yearMonth)
        {
            List<DateTime> res = new List<DateTime>();

            try
            {
                res = PlaybackClient.GetListOfDaysInMonthWithRecordings(channelId, isMainStream, yearMonth);
            }
            catch (Exception ex)
            {
                string str = ex.Message;
            }

            return res;
        }
        // The ref forms of IReader hand out the frames of the methods above: 0 when a frame was
        // read, -1 when none came within their wait. A remote reader has no local index, so the
        // nearest frame time is the time asked for.
        public int GetNextFrame(ref IDataItem item, DateTime minDateTime)
        {
            DataFrame frame = GetNextFrame(minDateTime);
            if (frame == null)
                return -1;
            item = frame;
            return 0;
        }

        public int GetNextFullFrame(ref IDataItem item)
        {
            DataFrame frame = GetNextFullVideo(DateTime.MinValue);
            if (frame == null)
                return -1;
            item = frame;
            return 0;
        }

        public int GetPrevFrame(ref IDataItem item)
        {
            return GetPrevFullFrame(ref item);
        }

        public int GetPrevFullFrame(ref IDataItem item)
        {
            DataFrame frame = GetPrevFullFrame();
            if (frame == null)
                return -1;
            item = frame;
            return 0;
        }

        public DateTime GetTimeNearFrame(DateTime time)
        {
            return time;
        }

        public Day OneDay
        {
            get { return currentDay; }
            set { currentDay = value; }
        }
        #endregion Methods for IReader
        #region Members: IRemoteReader

        public bool IsRemoteReader
        {
            get
            {
                return true;
            }
        }

        public bool OverwriteReading
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool DownloadMode { get; set; } = false;

        public object VodStartResponse { get; private set; } = null;


        #endregion

        public ICamera ChannelLive { get { return channelLive; } }

        public bool IsInitialized { get { return IsInitialize; } }

        public int BufferSize { get; }

        public ICameraStream Stream { get { return channelLive; } }

        public bool EnableAudio { get; set; } = false;
        
        /// <summary>
        /// Starts from the time of day held in selectDay, and returns whether initialization
        /// reached a full frame near it.
        /// </summary>
        public bool Initialize(DateTime selectDay, int timeout = 5000)
        {
            Initialize(selectDay, selectDay.Hour, selectDay.Minute, selectDay.Second);
            return this.IsInitialized;
        }

        public List<DateTime> GetAvailableDays()
        {
            // A null from GetDatesAvaiableList on a failed connection check passes through as
            // null.
            return GetDatesAvaiableList()?.Select(x => x.Stamp).ToList();
        }

        /// <summary>
        /// Fills one Day for each calendar day from the day of from through to, and merges their
        /// ranges. Example: from 10:00 on one day to 09:00 three days later covers four days. It
        /// stops early, keeping what was gathered, only when FillDay returns 0 on a failed
        /// connection check; a failed fetch still counts as a day.
        /// </summary>
        public RecRange GetRecordDetails(DateTime from, DateTime to)
        {
            RecRange range = new RecRange();
            for (DateTime date = from.TrimToDay(); date <= to; date = date.AddDays(1))
            {
                var day = new Day();
                if (FillDay(date, ref day, false) < 1)
                {
                    break;
                }
                range.AddRange(day.ToRange());
            }
            return range;
        }
    }
}
