/*
 * Runs one camera stream, main or secondary, of a BelleMex recorder through a BelleMexLiveClient
 * and feeds the received frames into DataBuffer. On each FillBuffer call, NeedRunning decides
 * whether to start, resume or pause the stream. These steps run on background tasks that take
 * SyncPausing with TryEnter, so a request that finds the lock held is dropped, not queued.
 * OpenInit has to run before Start or FillBuffer because it creates the live client. CloseVideo
 * and Resume tell the device to close or reopen the stream and keep notClosedCount in step. PTZ
 * calls map joystick axes and preset functions onto client PTZ commands, and RemoteRecordInfo
 * refreshes the device-side recording range in the background.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenriFen;
using RenriFen.Enums;
using RenriFen.Utils;
using RenriFen.Clients;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.FileSystem.Recorder;
using Quasaren.Vss.DataStream;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Base.Time;

namespace Quasaren.Devices.BelleMex
{
    /// <summary>
    /// The XML type name "NVR7kChannel" is what serialized channel lists contain, so renaming the
    /// class does not change stored data, but changing this name does.
    /// </summary>
    [Serializable, System.Xml.Serialization.XmlType("NVR7kChannel")]
    public class BelleMexChn : CameraChannel, Quasaren.Common.Interfaces.Devices.IMediaPath, Common.Interfaces.IRemoteRecorder, Common.Interfaces.IServerClass, Common.Interfaces.Devices.IMotion
    {
        /// <summary>
        /// Chooses the main or secondary stream in Play, CloseVideo and recording queries, and sets
        /// the watching timeout in IsWatching.
        /// </summary>
        private bool isMainStream;


        [NonSerialized]
        bool started = false;
        [NonSerialized]
        bool paused = false;

        [NonSerialized]
        private BelleMexLiveClient bellemexLiveClient;

        [NonSerialized]
        private BelleMexReader bellemexReader;

        /// <summary>
        /// Incremented on each successful Start and successful Resume, decremented on every
        /// CloseVideo.
        /// </summary>
        [NonSerialized]
        internal int notClosedCount = 0;

        /// <summary>
        /// Created on first use by StartStopLock.
        /// </summary>
        private object startStopLock;

        /// <summary>
        /// Each task field is non-null while its task is pending. The matching Async method starts
        /// a new task only when the field is null, and the task clears it when done. IsLiveStream
        /// counts a pending start or resume as live.
        /// </summary>
        [NonSerialized]
        private System.Threading.Tasks.Task actionStart;
        [NonSerialized]
        private System.Threading.Tasks.Task actionStop;
        [NonSerialized]
        private System.Threading.Tasks.Task actionResume;
        [NonSerialized]
        private System.Threading.Tasks.Task actionPause;
        /// <summary>
        /// Counts consecutive Play failures; Start resets it on success and DetectConnectionLimit
        /// acts from the second failure on.
        /// </summary>
        [NonSerialized]
        private int cntRestoreStream = 0;
        [NonSerialized]
        internal int buggyClosed = 0;
        /// <summary>
        /// NeedRunning as seen on the previous OnEverySecond tick, used to detect the tick where it
        /// turns from false to true.
        /// </summary>
        [NonSerialized]
        private bool lastNeedRunning = false;

        public bool IsMainStream
        {
            get
            {
                return isMainStream;
            }
            set
            {
                isMainStream = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool Started { get => started; set => started = value; }
        [System.Xml.Serialization.XmlIgnore]
        public bool Paused { get => paused; set => paused = value; }

        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }

            set
            {
                // Besides storing the flag, starts or stops this channel on the owning device by
                // Index. With no device yet (parameterless constructor), only the flag changes.
                base.Enabled = value;

                if (BelleMexDevice != null) {
                    if (value == false)
                            BelleMexDevice.StopChannel(Index);
                    else
                        BelleMexDevice.StartChannel(Index);

                }


            }
        }

        // Accessors to the Device that this belongs to as its
        // concrete type BelleMexDev.
        public BelleMexDev BelleMexDevice
        {
            // Device casts base.Device to BelleMexDev, so this is null when there is no device or
            // the device has another type.
            get { return Device; }
        }

        public BelleMexLiveClient BelleMexLiveClient
        {
            get{ return bellemexLiveClient; }
        }

        public BelleMexClient.States ClientState
        {
            // Reports Closed before OpenInit has created a client.
            get { return bellemexLiveClient != null ? bellemexLiveClient.State : BelleMexClient.States.Closed; }
        }

        protected override bool NeedRunning
        {
            get
            {
                // Until the first video key frame arrives, a secondary stream always runs, while a
                // main stream keeps running only if it is already live or starting. Otherwise,
                // e.g. a main stream with no client and no pending task, the demand check below
                // decides.
                if (!Enabled)
                    return false;

                if (GetLastVideoKeyFrame() == null)
                {
                    if (IsMainStream)
                    {
                        if (IsLiveStream)
                            return true;
                    }
                    else
                        return true;
                }


                // Stream is running when watching or at least one active connection or record is on
                return IsWatching || ActiveConnectionCount > 0 || !string.IsNullOrEmpty(Record.RootFolder);
            }
        }

        public override bool PreviewPlaybackEnabled { get { return true; } }

        /// <summary>
        /// One-based camera id: StreamMain.Number 0 gives 1. Calls to the device and client that
        /// take a channel index pass CamId - 1.
        /// </summary>
        public int CamId { get { return StreamMain.Number + 1; } }

        [System.Xml.Serialization.XmlIgnore]
        public override bool IsWatching
        {
            get
            {
                // Watching lapses 1.2 s after the last TimestampWatching for the main stream and 3
                // s for the secondary one.
                if (IsMainStream)
                    return Stats.TimestampWatching.AddMilliseconds(1200) > DateTime.Now;
                else
                    return Stats.TimestampWatching.AddMilliseconds(3000) > DateTime.Now;
            }
            set
            {
                // Only the change from watched to not watched acts here, by scheduling a pause.
                // The opposite change does nothing; FillBuffer resumes the stream later.
                if (value == false && IsWatching == true)
                {
                    AsyncPauseAV();
                }
                else if (value == true && IsWatching == false)
                {
                }

                base.IsWatching = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public BelleMexReader Reader {
            get
            {
                return bellemexReader;
            }
            internal set
            {
                bellemexReader = value;
            }
        }

        /// <summary>
        /// Creates a Channel.
        /// </summary>
        public BelleMexChn() :
            this(null, 0, false)
        {
        }

        /// <summary>
        /// Creates a Channel.
        /// </summary>
        public BelleMexChn(BelleMexDev device, int id, bool isMainStream)
            : base(device, id)
        {
            // Goes through the Enabled setter, so with a device present the channel is started on
            // the device during construction.
            Enabled = true;
            this.isMainStream = isMainStream;
            // For example, StreamMain.Number 2 gives the name "Channel 3".
            Name = "Channel " + CamId.ToString();
        }

        // The call back when initiating a connection to the server.
        private bool LiveVideoOpenedCallback(int channelID)
        {
            // Invoked by the live client once the video opens; asks the device for a full frame on
            // the channel id the client passes and returns the device's answer to the client.
            bool res = BelleMexDevice.SendFullFrameRequest(channelID);

            return res;
        }



        protected override Common.Enums.ReturnCode InitVar()
        {
            return base.InitVar();
        }

        public override string OpenInit(Common.Interfaces.ICmd cmd)
        {
            // Replaces a missing or placeholder recorder before the channel opens.
            if (Record == null || Record is EmptyRecorder)
            {
                InitializeRecorder();
            }
            // An existing client first has its stream closed on the device and is itself closed,
            // so reopening does not leave the old session running.
            if (bellemexLiveClient != null)
            {
                CloseVideo();
                bellemexLiveClient.Close();
            }
              

            bellemexLiveClient = new BelleMexLiveClient(BelleMexDevice.Login, BelleMexDevice.Password, 5);
            // Resetting both flags makes the next DoPlayLive go through the full Start path.
            started = false;
            paused = false;


            return base.OpenInit(cmd);
        }

        public override string CloseInit(Common.Interfaces.ICmd cmd)
        {
            // The asynchronous stop is scheduled only in the OPENED or CLOSED state;
            // base.CloseInit runs in every case.
            if (State == ECameraState.OPENED || State == ECameraState.CLOSED)
            {
                AsyncStop();

            }

            return base.CloseInit(cmd);
        }

        protected override Common.Enums.ReturnCode DoPlayLive()
        {
            // A channel disabled on the device reports OK without starting anything.
            if (!BelleMexDevice.ChannelsEnabled[CamId - 1])
            {
                return ReturnCode.OK;
            }

            // The main stream starts only while someone watches, a connection is active or a
            // record folder is set; otherwise it reports OK and stays idle.
            if (IsMainStream)
                if (!IsWatching && ActiveConnectionCount <= 0 && string.IsNullOrEmpty(Record.RootFolder))
                    return ReturnCode.OK;


            bool start = false;
            var result = base.DoPlayLive();

            if (result == ReturnCode.OK)
            {
                // Already started, open and not paused: nothing to do.
                if (started && State == ECameraState.OPENED && !Paused)
                    return ReturnCode.OK;

                // A failed Start is reported as Failure3_Camera_StartLiveStreaming instead of the
                // base result.
                start = Start();
                if (start == false)
                    result = Common.Enums.ReturnCode.Failure3_Camera_StartLiveStreaming;
            }

            return result;

        }

        protected override Common.Enums.ReturnCode DoStopLive()
        {
            Stop();
            return base.DoStopLive();
        }



        object StartStopLock
        {
            get
            {
                if (startStopLock == null)
                    startStopLock = new object();

                return startStopLock;
            }
        }

        public bool Start()
        {
            try
            {
                if (BelleMexDevice == null)
                    return false;

                lock (SyncPausing)
                {
                   
                    // Open and started already: just clear Paused and report success.
                    if (bellemexLiveClient.State == BelleMexClient.States.Open && started == true)
                    {
                        Paused = false;
                        started = true;
                        return true;
                    }

                    // Forcing Closed first means CloseVideo below sends false for the client-open
                    // flag.
                    bellemexLiveClient.State = BelleMexClient.States.Closed;

                    // CloseVideo also decrements notClosedCount and sets Paused; the increment and
                    // reset further down balance this on success.
                    CloseVideo();

                    // Opens the session to the device IP with its user id; LiveVideoOpenedCallback
                    // requests a full frame once the video opens.
                    bool suc = bellemexLiveClient.InitSession(BelleMexDevice.Address.GetIP().ToString(), BelleMexDevice.UserId, new BelleMexLiveClient.LiveVideoOpened(LiveVideoOpenedCallback));
                    if (!suc)
                    {
                        Paused = false;
                        return false;
                    }

                    suc = bellemexLiveClient.Play(CamId - 1, isMainStream, false);
                    if (!suc)
                    {
                        Paused = false;
                        // A Play failure feeds connection-limit detection; a session failure in
                        // InitSession does not.
                        DetectConnectionLimit();
                        return false;
                    }
                    else
                    {
                        cntRestoreStream = 0;
                    }
                        
                    // One increment per successful start, matching the decrement that the next
                    // CloseVideo makes.
                    notClosedCount++;
                    started = true;
                    Paused = false;
                    return suc;
                }


            }
            catch (Exception ex)
            {
                Common.Root.LogException(ex);
                return false;
            }
        }

        private void DetectConnectionLimit()
        {
            // Failures on a channel disabled on the device are not counted.
            if (BelleMexDevice.ChannelsEnabled[CamId - 1] == false)
                return;

            cntRestoreStream++;

            // The first failure is only counted. Because the counter is reset only by a successful
            // Play, the second and every later consecutive failure each start a new
            // SetConnectionLost task: failure 1 gives count 1 and no action, failure 2 gives count
            // 2 and one task, failure 3 another task.
            if (cntRestoreStream > 1)
            {

                if (BelleMexDevice != null)
                {
                    new System.Threading.Tasks.Task(BelleMexDevice.SetConnectionLost).Start();

                }

                return;

            }

          
        }

        public void Stop()
        {

            try
            {
                if (BelleMexDevice == null)
                    return;

               
                lock (SyncPausing)
                {
                    // Acts if any sign of running is present: OPENED state, the started flag or an
                    // open client.
                    if (State == ECameraState.OPENED || started == true || bellemexLiveClient.State == BelleMexClient.States.Open)
                    {

                    
                        // The close request goes to the device only for enabled channels that are
                        // not already paused, since a paused channel has already run CloseVideo.
                        if (BelleMexDevice.ChannelsEnabled[CamId - 1])
                        {
                            if (!Paused)
                            {
                                CloseVideo();
                            }
                        }

                        // Closing the client and clearing both flags makes the next Start do a
                        // full InitSession and Play.
                        bellemexLiveClient.Close();
                        started = false;
                        paused = false;
                       
                    }
                }



            }
            catch (Exception ex)
            {
                Common.Root.LogException(ex);
            }

           


        }

        public void AsyncStart()
        {
            // Only one start task is pending at a time. TryEnter without a timeout returns at once
            // if another thread holds SyncPausing, and Start is then skipped. Start's own lock on
            // SyncPausing succeeds because Monitor locks are reentrant on the same thread.
            if (actionStart == null)
                (actionStart = new System.Threading.Tasks.Task(() =>
                {
                    try
                    {
                        if (System.Threading.Monitor.TryEnter(SyncPausing))
                        {
                            Start();
                            System.Threading.Monitor.Exit(SyncPausing);
                        }
                    }
                    finally
                    {
                        // Clearing in finally lets the next FillBuffer schedule another start even
                        // if Start threw.
                        actionStart = null;
                    }
                })).Start();
        }

        public void AsyncStop()
        {
            // Same single-pending and skip-if-locked pattern as AsyncStart, running Stop.
            if (actionStop == null)
                (actionStop = new System.Threading.Tasks.Task(() =>
                {
                    try
                    {
                        if (System.Threading.Monitor.TryEnter(SyncPausing))
                        {
                            Stop();
                            System.Threading.Monitor.Exit(SyncPausing);
                        }
                    }
                    finally
                    {
                        actionStop = null;
                    }
                })).Start();
        }

        internal bool IsLiveStream
        {
            get
            {
                // Live means the client is open, or a start or resume task is still pending.
                if (bellemexLiveClient != null)
                    if (bellemexLiveClient.State == BelleMexClient.States.Open)
                        return true;

                if (actionResume != null || actionStart != null)
                    return true;

                return false;
            }
        }

        public void Pause()
        {
            // Pauses only an OPENED channel; other states are left unchanged.
            if (State == ECameraState.OPENED)
            {
                
                CloseVideo();

            }
        }

        private void CloseVideo()
        {
            // Tells the device to close this channel's stream, giving the zero-based index, stream
            // kind, the client's local port and whether the client is open. Then the client is
            // paused, buffered frames are dropped and the channel is marked paused.
            BelleMexDevice.SendCloseLiveVideoRequest(CamId - 1, isMainStream, bellemexLiveClient.LocalPort, true, BelleMexLiveClient.State == BelleMexClient.States.Open);
            bellemexLiveClient.Pause();
            DataBuffer?.Clear();
            Paused = true;
            notClosedCount--;
        }

        public void Resume()
        {
            // An opened, paused channel with no consumer returns early and stays paused. Otherwise
            // the client reopens the stream, the count rises only if that succeeded, and Paused is
            // cleared whether or not it did.
            if (State == ECameraState.OPENED && Paused)
            {
                if (!IsWatching && ActiveConnectionCount <= 0 && string.IsNullOrEmpty(Record.RootFolder))
                    return;

                bool res = bellemexLiveClient.Resume(BelleMexDevice.Address.GetIP().ToString(), BelleMexDevice.UserId, new BelleMexLiveClient.LiveVideoOpened(LiveVideoOpenedCallback));
                if (res)
                    notClosedCount++;
                Paused = false;
            }
            else if (State != ECameraState.OPENED) {

                // A channel that is not opened goes through the full DoPlayLive path, but only
                // while paused and consumed; Paused is cleared afterwards in every case where it
                // does not return early.
                if (Paused)
                {
                    if (!IsWatching && ActiveConnectionCount <= 0 && string.IsNullOrEmpty(Record.RootFolder))
                        return;

                    DoPlayLive();
                }
                    

                Paused = false;
            }
              
        }

        protected override void OnLiveLost()
        {
            // The stop runs on a background task before the base class handles the lost stream.
            AsyncStop();

            base.OnLiveLost();
        }

        object syncPausingTmp = new object();

        /// <summary>
        /// Recreated if null. This is the single lock shared by Start, Stop and the start, stop,
        /// pause and resume tasks.
        /// </summary>
        public object SyncPausing
        {
            get
            {
                if (syncPausingTmp == null)
                    syncPausingTmp = new object();

                return syncPausingTmp;
            }
        }

        public void AsyncResumeAV()
        {
            if (actionResume == null)
                (actionResume = new System.Threading.Tasks.Task(() =>
                {
                    // Unlike the start, stop and pause tasks, the resume task waits up to 3000 ms
                    // for the lock before giving up.
                    if (System.Threading.Monitor.TryEnter(SyncPausing, 3000))
                    {
                        try
                        {
                                // Exceptions from Resume are caught here so the lock is still
                                // released in finally.
                                try
                                {
                                    Resume();

                                }
                                catch (Exception ex)
                                {


                                }
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(SyncPausing);
                        }

                    }
                    else
                    {

                    }


                    // Cleared after the lock attempt, whether or not it succeeded, so a later
                    // FillBuffer can schedule another resume.
                    actionResume = null;




                })).Start();
        }

        public void AsyncPauseAV()
        {
         
                if (actionPause == null)
                    (actionPause = new System.Threading.Tasks.Task(() =>
                    {
                        // The pause is skipped if the lock is held at that moment.
                        if (System.Threading.Monitor.TryEnter(SyncPausing))
                        {
                            try
                            {
                                try
                                {
                                    // Exceptions from Pause are caught here so the lock is still
                                    // released in finally.
                                    Pause();

                                }
                                catch (Exception ex)
                                {


                                }
                            }
                            finally
                            {
                                System.Threading.Monitor.Exit(SyncPausing);
                            }

                        }
                        else
                        {

                        }

                        actionPause = null;

                    })).Start();
            

        }

        /// <summary>
        /// frameCount and dataLength count media frames and their bytes; lastTime marks when the
        /// current one-second window began.
        /// </summary>
        int frameCount = 0;
        int dataLength = 0;
        DateTime lastTime = DateTime.Now;

        [NonSerialized]
        bool refreshingRec;

        /// <summary>
        /// Returns false here; an override that returns true makes FillBuffer emit a StreamLost
        /// event instead of reading frames.
        /// </summary>
        protected virtual bool DetectStreamLost()
        {
            return false;
        }

        protected override ReturnCode FillBuffer()
        {

            // Control looping to open and close depending on the El parameters.
            if (NeedRunning)
            {
                // Not started schedules a start; started but paused schedules a resume; not needed
                // and not yet paused schedules a pause. A started, unpaused stream that is still
                // needed gets no new task.
                if (!Started)
                    AsyncStart();
                else if (Paused)
                    AsyncResumeAV();
            }
            else if (!NeedRunning)
            {
                if (!Paused)
                    AsyncPauseAV();
            }

            // On stream loss an event frame with an empty payload is raised and no data is read on
            // this call.
            if (DetectStreamLost())
            {
                var hframe = new HeadFrameEvent();
                // The channel number is narrowed to sbyte for the event header.
                hframe.ChannelId = (sbyte)Number;
                hframe.FrameType = FrameType.StreamLost;//0xc3
                hframe.TimeStamp = DateTime.Now;
                hframe.DataLength = 0;
                OnDataEventFrameDetected(new DataFrame(hframe, new byte[0]));
                return ReturnCode.OK;
            }
            else
            {

                try
                {
                    // Exceptions from the client's network exchange are swallowed so frames
                    // already queued are still drained below.
                    bellemexLiveClient.DoSendReceive();
                }
                catch (Exception ex)
                {

                }

                int readFrameCount = 0;
                // Drains every frame the client has queued, stamping each with the local receive
                // time before buffering it.
                var frame = bellemexLiveClient.GetNextFrame();
                while (frame != null)
                {

                    if (frame.head.StreamType == StreamType.Media)
                    {
                        frameCount++;
                        dataLength += frame.data.Length;
                    }


                    frame.DataTimeStamp = DateTime.Now;
                    DataBuffer.AddFrame(frame);
                    
                    readFrameCount++;
                    frame = bellemexLiveClient.GetNextFrame();
                }

                // Once at least a second has passed, the counters and window start are reset.
                if (lastTime.AddSeconds(1) <= DateTime.Now)
                {

                    if (CamId == 1 && IsMainStream)
                    {
                    }
                    

                    frameCount = 0;
                    dataLength = 0;
                    lastTime = DateTime.Now;
                }

              

              

                // HaveAvailableData tells the caller that this call added at least one frame.
                if (readFrameCount > 0)
                    return ReturnCode.HaveAvailableData;
                else
                    return ReturnCode.OK;

            }

        }

        internal void AddMotionFrame()
        {
            // Adds a MotionStart event frame whose payload is a default DataEventMotion.
            HeadFrameEvent motionHead = new HeadFrameEvent();
            motionHead.FrameType = FrameType.MotionStart;
            DataBuffer.AddFrame(new DataFrame(motionHead, new DataEventMotion().ToArray()));
        }

        internal void AddInputFrame()
        {
            // Adds an IO event frame whose payload is a default DataEventIO.
            HeadFrameEvent motionHead = new HeadFrameEvent();
            motionHead.FrameType = FrameType.IO;
            DataBuffer.AddFrame(new DataFrame(motionHead, new DataEventIO().ToArray()));
        }

        protected override void OnEverySecond()
        {

            base.OnEverySecond();

            bool running = NeedRunning;

            // The last-video-frame time is kept current while the stream is not needed, and once
            // more on the tick it becomes needed, so time since the last frame is counted only
            // from when the stream was requested.
            if (running == false || (running == true && lastNeedRunning == false))
            {
                Stats.TimeStampLastVideoFrameReceived = DateTime.Now;
            }

            lastNeedRunning = running;
        }

        //-------------ptz-------------------//

        bool enabledPtz1 = false;

        public bool EnabledPtz
        {
            get
            {
                // A division stream reports its main stream's PTZ setting; the setter always
                // writes only the local field.
                if (IsDivisionStream)
                    return ((Common.Interfaces.PTZ.ICameraPTZ)StreamMain).EnabledPtz;
                else
                    return enabledPtz1;
            }
            set
            {
                enabledPtz1 = value;
            }
        }

        public List<string> GetAvailablePresets()
        {
            return null;
        }

        protected override bool OnPtzMove(int x, int y, int z)
        {
            bool move = false;

            PtzCommand nextCommand = PtzCommand.STOP;

            uint speed = 0;

            // Both axes non-zero give a diagonal. Positive x maps to LEFT and positive y to DOWN,
            // so x > 0 and y > 0 sends LEFTDOWN.
            if (x != 0 && y != 0)
            {
                if (x > 0 && y > 0)
                {
                    nextCommand = PtzCommand.LEFTDOWN;
                }
                else if (x < 0 && y < 0)
                {
                    nextCommand = PtzCommand.RIGHTUP;
                }
                else if (x > 0 && y < 0)
                {
                    nextCommand = PtzCommand.LEFTUP;
                }
                else if (x < 0 && y > 0)
                {
                    nextCommand = PtzCommand.RIGHTDOWN;
                }

                // Diagonal speed is the vector length truncated: x = 3, y = 4 gives 5.
                speed = (uint)Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
            }
            else
            {
                if (x != 0)
                {
                    if (x > 0)
                    {
                        nextCommand = PtzCommand.LEFT;
                    }
                    else if (x < 0)
                    {
                        nextCommand = PtzCommand.RIGHT;
                    }

                    speed = (uint)Math.Abs(x);
                }
                else if (y != 0)
                {
                    if (y > 0)
                    {
                        nextCommand = PtzCommand.DOWN;
                    }
                    else if (y < 0)
                    {
                        nextCommand = PtzCommand.UP;
                    }

                    speed = (uint)Math.Abs(y);
                }
            }

            // Speed is zero only when both axes are zero, so no pan or tilt command is sent then.
            if (speed != 0)
            {           
                move = BelleMexLiveClient.PtzCommand(nextCommand, 0, speed);
            }

            // Zoom is sent as a separate command, ADD for positive z and MINUS for negative. When
            // pan or tilt was also sent, the result reflects only the zoom command.
            if (z != 0)
            {
                if (z > 0)
                {
                    nextCommand = PtzCommand.ADD;
                }
                else if (z < 0)
                {
                    nextCommand = PtzCommand.MINUS;
                }
                move = BelleMexLiveClient.PtzCommand(nextCommand, 0, (uint)Math.Abs(z));
            }
        
            return move;
        }

        /// <summary>
        /// Calculates a PTZ camera speed value from a joystick input value.
        /// </summary>
        /// <param name="v">Input value</param>
        /// <returns>Camera PTZ speed</returns>
        private int CalculateSpeed(int v)
        {
            var result = 0;

            if (v != 0)
            {
                // Halves v with integer division truncating toward zero: 255 gives 127 and -3
                // gives -1 (-384 / 256).
                result = (v * 128) / 256;
            }

            return result;
        }

        protected override bool OnPtzStop()
        {
            // Sends STOP with both arguments zero and returns the client's result.
            bool stop = BelleMexLiveClient.PtzCommand(PtzCommand.STOP, 0, 0);

            return stop;
        }

        protected override bool OnRunPtzFunction(Common.Enums.PTZ.PTZcameraFunction function, int num)
        {
            bool move = false;

            switch (function)
            {
                // Start and preset functions pass the preset or pattern number as the third
                // argument. The three stop functions pass it as the second, with zero as the
                // third.
                case Common.Enums.PTZ.PTZcameraFunction.GoToPreset:
                    move = BelleMexLiveClient.PtzCommand(PtzCommand.GOTO, 0, (uint)Math.Abs(num));
                    break;
                case Common.Enums.PTZ.PTZcameraFunction.SaveAsPreset:
                    move = BelleMexLiveClient.PtzCommand(PtzCommand.SET, 0, (uint)Math.Abs(num));
                    break;
                case Common.Enums.PTZ.PTZcameraFunction.StartAuto:
                    move = BelleMexLiveClient.PtzCommand(PtzCommand.TRACKINGSCAN, 0, (uint)Math.Abs(num));
                    break;
                case Common.Enums.PTZ.PTZcameraFunction.StartCruise:
                    move = BelleMexLiveClient.PtzCommand(PtzCommand.LINESCAN, 0, (uint)Math.Abs(num));
                    break;
                case Common.Enums.PTZ.PTZcameraFunction.StartRound:
                    move = BelleMexLiveClient.PtzCommand(PtzCommand.AUTOPAN, 0, (uint)Math.Abs(num));
                    break;
                // StartWiper sends nothing and returns false, as do unlisted functions through
                // default.
                case Common.Enums.PTZ.PTZcameraFunction.StartWiper:
                    break;
                case Common.Enums.PTZ.PTZcameraFunction.StopAction:
                    move = BelleMexLiveClient.PtzCommand(PtzCommand.AZIMUTH, (uint)Math.Abs(num), 0);
                    break;
                case Common.Enums.PTZ.PTZcameraFunction.StopAuto:
                    move = BelleMexLiveClient.PtzCommand(PtzCommand.AUTOSTOP, (uint)Math.Abs(num), 0);
                    break;
                case Common.Enums.PTZ.PTZcameraFunction.StopCruise:
                    move = BelleMexLiveClient.PtzCommand(PtzCommand.LINESTOP, (uint)Math.Abs(num), 0);
                    break;
                default:
                    return false;
            }

            return move;
        }

        public bool IsFisheye
        {
            get
            {
                return false;
            }
        }

        DateTime ptzLastTimeStamp = DateTime.MinValue;
        public DateTime PtzLastTimeStamp
        {
            get
            {
                return ptzLastTimeStamp;
            }

            set
            {
                ptzLastTimeStamp = value;
            }
        }

        int ptzLastPriority = 5;
        public int PtzLastPriority
        {
            get
            {
                return ptzLastPriority;
            }

            set
            {
                ptzLastPriority = value;
            }
        }

        int ptzLastId = 0;
        public int PtzLastId
        {
            get
            {
                return ptzLastId;
            }

            set
            {
                ptzLastId = value;
            }
        }

        string statusPTZ = "";
        [System.Xml.Serialization.XmlIgnore]
        public string StatusPTZ
        {
            get
            {
                // The status text is cleared once the last PTZ action is older than PtzIdleTime
                // seconds.
                if (PtzLastTimeStamp < DateTime.Now.AddSeconds(-Common.Static.Version.PtzIdleTime))
                    statusPTZ = "";
                return statusPTZ;
            }
            set
            {
                statusPTZ = value;
            }
        }

        [NonSerialized]
        Common.Net.RecordInfo remoteRecordInfo = null;

        [NonSerialized]
            DateTime timeRecinfo;

        public Common.Net.RecordInfo RemoteRecordInfo
        {
            get
            {
                // When IsTimeout(10, timeRecinfo) reports expiry, a background refresh starts
                // unless one is running, and the timestamp is reset first so later calls wait
                // again.
                if (Common.Static.Time.IsTimeout(10, timeRecinfo))
                {
                    if(!refreshingRec)
                    {
                        timeRecinfo = DateTime.Now;

                        refreshingRec = true;
                        System.Threading.Tasks.Task.Run(() => RefreshRecInfo());
                    }
                   
                }

                // The first call returns a placeholder spanning all time; the refresh overwrites
                // RecordFrom and RecordTo later.
                if (remoteRecordInfo == null)
                {
                    remoteRecordInfo = new Common.Net.RecordInfo();
                    remoteRecordInfo.IsRecord = true;
                    remoteRecordInfo.IsRemoteRecord = true;
                    remoteRecordInfo.RecordFrom = DateTime.MinValue;
                    remoteRecordInfo.RecordTo = DateTime.MaxValue;
                    remoteRecordInfo.RecordSpaceSize = 1;                }

                return remoteRecordInfo;
            }
        }

        void RefreshRecInfo()
        {
            try
            {
                refreshingRec = true;

                if (Device != null)
                    if (Device.ClientHelper != null)
                    {
                        // Gets the days of the current month that have recordings, passing the
                        // zero-based channel index.
                        List<DateTime> list = Device.ClientHelper.GetListOfDaysInMonthWithRecordings(CamId - 1, IsMainStream, DateTime.Now);

                        if (list != null && list.Count > 0)
                        {
                            DateTime first = list.First();
                            DateTime last = list.Last();

                            // RecordFrom becomes the first listed day. RecordTo becomes the end of
                            // the last segment on the last listed day, or that day itself when it
                            // has no segments.
                            remoteRecordInfo.RecordFrom = first;
                            

                            // Queries the whole last day, from midnight to 23:59:59 (one second
                            // before the next midnight).
                            List<RecordingTimeWithType> rtList = Device.ClientHelper.GetDailyRemoteRecordingPlaybackTimesAndMarks(CamId, IsMainStream, last.ClipToDay(), last.ClipToDay().AddDays(1).AddSeconds(-1));

                            if (rtList != null && rtList.Count > 0)
                                remoteRecordInfo.RecordTo = rtList.Last().End;
                            else
                                remoteRecordInfo.RecordTo = last;
                        
                        }
                      
                    }

            }
            catch
            {

            }
            finally
            {
                // Cleared in finally so a failed refresh does not block later ones.
                refreshingRec = false;
            }

        }

        //-------------ptz-------------------//

        public BelleMexDev Device
        {
            get
            {
                return base.Device as BelleMexDev;
            }
        }

        public override DateTime RecordFrom
        {
            get
            {
                // The local record range is reported as unbounded in both directions.
                return DateTime.MinValue;
            }
        }

        public override DateTime RecordTo
        {
            get
            {
                return DateTime.MaxValue;
            }
        }

        public override bool IsOpen
        {
            get
            {
                return true;
            }
        }

        public string Path
        {
            get
            {
                // "stream_" plus the one-based id, e.g. "stream_3"; the setter ignores assigned
                // values.
                return "stream_" + CamId.ToString();
            }
            set
            {

            }
        }

        public string FullPath
        {
            get
            {
                IDeviceIP dev = Device;
                // With a device, the address gets this channel's Path and is formatted; without
                // one, the result is an empty string.
                if (dev != null)
                {
                    var addr = BelleMexDevice.Address;
                    addr.Path = Path;

                    return string.Format("{0}", addr.ToStringNoTypeUrl());
                }
                else
                    return "";

            }
        }

        public List<string> AvailablePaths
        {
            get
            {
                return null;
            }
        }

        public override Common.Interfaces.Devices.IVirtualCamera CreatePlaybackChannelRemote()
        {
            // Remote playback uses a separate channel object built from this one.
            return new BelleMexChnPlayback(this);
        }
    }
}
