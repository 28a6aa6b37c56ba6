/*
 * Turns an RTSP client's media tracks into the application's data frames for one camera channel,
 * and controls when that stream is played, paused, resumed or restored. InitVar creates the
 * RtspClient and subscribes to the events of each of its tracks. Each NewFrameAdded event moves up
 * to five frames from that track into a shared buffer. FillBufferTmp then sorts the buffer by RTP
 * timestamp, assembles each frame and passes it to CreateVideoFrame, CreateAudioFrame or
 * CreateEventFrame before AddDataFrame. Playback runs DoPlayLive, then PlayStream, then
 * InitRtspClient or ConnectRtspClient, then Play, with client operations serialized on the
 * SyncRtsp lock. OnEverySecond opens or closes on-demand streams according to NeedRunning,
 * restores a lost connection in the background and emits FrameLost event frames.
 */
using Quasaren.Audio.G711;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Net;
using Quasaren.Devices.Camera;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Net.RtspClient;
using Quasaren.Vss.DataStream;
using Quasaren.Vss.Devices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Quasaren.Devices
{
    /// <summary>
    /// Представляет реализацию устройства, обеспечивающего доступ по протоколу RTSP.
    /// </summary>
    [Serializable]
    public abstract class RtspCamera : CameraChannel, IRtspCamera, IMediaPath, ICameraSpeaker
    {
        /// <summary>
        /// Per-channel RTSP state kept in one object. InitVar recreates the wait event, the client
        /// and the frame buffer whenever they are null, because those fields are marked
        /// NonSerialized.
        /// </summary>
        [Serializable]
        protected class RtspCameraVar
        {
            [NonSerialized]
            public ManualResetEvent eInit;
            [NonSerialized]
            public RtspClient rtsp=null ;
            /// <summary>
            /// Frame id counters. Each created frame of that kind increments its counter, and
            /// InitCamera resets all three to zero; as uint they wrap after 4294967295.
            /// </summary>
            public uint videoFrameId = 0;
            public uint audioFrameId = 0;
            public uint eventFrameId = 0;
            /// <summary>
            /// RTP timestamp of the most recently converted video or audio frame.
            /// </summary>
            public uint timestampLastFrame = 0;
            /// <summary>
            /// Advanced by 40 ms for every video frame created, which matches the fixed 25 FPS
            /// written into video headers (1000 / 25 = 40).
            /// </summary>
            public DateTime t = DateTime.Now;
            [NonSerialized]
            public List<CompleteFrame> frameBuffer=new List<CompleteFrame>();
            public bool bVideoStreamError = false;
            /// <summary>
            /// Channel-specific RTSP path; when empty, the Path property falls back to the device
            /// address path.
            /// </summary>
            public string Path = "";
            /// <summary>
            /// Set by rtsp_Bye once frames have been received; the next FillBufferTmp appends a
            /// FrameLost event frame and clears it, and StopLive also clears it.
            /// </summary>
            [NonSerialized]
            public bool bMakeEventConnection=false;
            public RecordInfo remoteRecordInf = null;
        }

        /// <summary>
        /// Pairs an RTP timestamp with its media frame so that FrameBuffer.Sort orders frames by
        /// timestamp before they are converted.
        /// </summary>
        public class CompleteFrame : IComparable<CompleteFrame>
        {
            public uint timestamp;
            public MediaFrame frame;

            public CompleteFrame(uint timestamp, MediaFrame frame)
            {
                this.timestamp = timestamp;
                this.frame = frame;
            }

            public int CompareTo(CompleteFrame other)
            {
                return timestamp.CompareTo(other.timestamp);
            }
        }

        /// <summary>
        /// Adds a count of frames that were converted and queued. FillBufferTmp increments it,
        /// InitCamera resets it, and rtsp_Bye reads it to decide whether a BYE should produce a
        /// FrameLost marker.
        /// </summary>
        public class RtspCameraStats : CameraStats
        {
            private int framesReceived;

            public int FramesReceived
            {
                get { return framesReceived; }
                set { framesReceived = value; }
            }
        }

        protected RtspCameraVar varRtsp;
       

        [XmlIgnore]
        public bool IsAudioDisabled
        {
            get { return isAudioDisabled; }
            set { isAudioDisabled = value; }
        }

        [NonSerialized]
        private bool isAVPaused = false;

        /// <summary>
        /// Backing field for SyncRtsp, the lock that serializes connecting, closing, pausing and
        /// resuming the RTSP client.
        /// </summary>
        [NonSerialized]
        private object syncPausing;

        /// <summary>
        /// Backing field for SyncPlay, the lock held while deciding whether to start a background
        /// pause, resume or play task.
        /// </summary>
        [NonSerialized]
        private object syncPlay;

        /// <summary>
        /// Holds the running pause task, or null. A new pause task starts only while this is null;
        /// the task clears it when it finishes, and DoPlayLive also clears it.
        /// </summary>
        [NonSerialized]
        private Task actionPause;

        [NonSerialized]
        private Task actionResume;

        /// <summary>
        /// Holds the running play task; AsyncPlay clears it only after a 3 second sleep, so play
        /// requests in that window are ignored.
        /// </summary>
        [NonSerialized]
        private Task actionPlay;

        /// <summary>
        /// Created on first use from RecorderSettings and reused by NeedRunning as a probe for the
        /// record schedule.
        /// </summary>
        [NonSerialized]
        private ScheduleRun scheduleTest;

        [NonSerialized]
        private DateTime lastVideoTime;

        /// <summary>
        /// Set at the start of each PlayStream; timePlayStream is set only when PlayStream returns
        /// NoError.
        /// </summary>
        private DateTime timePlayStreamBegin;

        private DateTime timePlayStream;

        /// <summary>
        /// Background task restoring the stream after GoingStreamLost; OnEverySecond starts another
        /// one only while this is null.
        /// </summary>
        [NonSerialized]
        private Task actionRestoreConnection = null;

        /// <summary>
        /// Number of bytes from the start of an H.264 frame searched for key-frame NAL patterns. It
        /// starts at 128, InitRtspClient resets it to 128, and each detected key frame narrows it
        /// to the match offset plus 10, so a match at offset 4 makes later searches cover 14 bytes.
        /// </summary>
        [NonSerialized]
        private int searchIframeLen = 128;

        /// <summary>
        /// Copied to the client when InitVar creates it; CreateAudioFrame returns null while it is
        /// set.
        /// </summary>
        private bool isAudioDisabled = false;

        private DataFrame firstFrame = null;


        public RtspCamera(RtspDev owner, int id) : base(owner, id)
        {
           
        }

        public RtspCamera(IDeviceIP owner, int id) : base(owner, id)
        {

        }

        /// <summary>
        /// Maps a frame type to its codec, giving the I, P and B variants of a video codec the same
        /// codec. Any type not listed here, such as the H.265 or MP3 types, yields Codec.Unknown.
        /// </summary>
        public static Codec ConvertToCodec(FrameType ft)
        {
            Codec codec = Codec.Unknown;
            switch (ft)
            {
                case FrameType.FrameMJPEG:
                    codec = Codec.MJPEG;
                    break;

                case FrameType.FrameMpeg4I:
                case FrameType.FrameMPeg4P:
                case FrameType.FrameMPeg4B:
                    codec = Codec.MPEG4;
                    break;

                case FrameType.FrameH264I:
                case FrameType.FrameH264P:
                case FrameType.FrameH264B:
                    codec = Codec.H264;
                    break;

                case FrameType.FrameGridG711PCMU:
                    codec = Codec.G711U;
                    break;

                case FrameType.FrameGridG711PCMA:
                    codec = Codec.G711A;
                    break;

                case FrameType.FrameGridPCM:
                    codec = Codec.L16;
                    break;

                case FrameType.FrameGridG726:
                    codec = Codec.G726;
                    break;

                case FrameType.FrameGridAAC:
                    codec = Codec.AAC;
                    break;
            }

            return codec;
        }

        protected List<CompleteFrame> FrameBuffer
        {
            get { return varRtsp.frameBuffer; }
        }

        /// <summary>
        /// Null when the parent does not implement IDeviceIP.
        /// </summary>
        public new IDeviceIP Device
        {
            get { return this.parent as IDeviceIP; }
        }

        /// <summary>
        /// Null until InitVar creates the client, and set back to null again by Dispose.
        /// </summary>
        internal RtspClient RtspClient
        {
            get { return varRtsp.rtsp; }
        }

        public new RtspCameraStats Stats
        {
            get { return (RtspCameraStats)base.Stats; }
        }

        /// <summary>
        /// Without an explicit codec, uses the codec of the client's active talkback track. Only
        /// G.711 A-law and mu-law are encoded from the PCM samples; any other format returns false
        /// and sends nothing.
        /// </summary>
        protected virtual bool SendAudio(short[] pcm, Codec encode = Codec.Unknown)
        {
            Codec format = encode;
            if (encode == Codec.Unknown)
                format = RtspClient.GetActiveTalkbacTrack().Codec;

            byte[] pcmaudio = null;
            switch (format)
            {
                case Codec.G711A:
                    pcmaudio = ALawEncoder.ALawEncode(pcm);
                    break;
                case Codec.G711U:
                    pcmaudio = MuLawEncoder.MuLawEncode(pcm);
                    break;
                default:
                    return false;
            }
            return RtspClient.SendAudio(format, pcmaudio);
        }

        /// <summary>
        /// True only when a client exists and its back-audio track has a media stream.
        /// </summary>
        protected virtual bool IsTalkbackSupported()
        {
            if (RtspClient != null)
                if (RtspClient.BackAudioTrack.mediaStream != null)
                    return true;

            return false;
        }

        public virtual string Path
        {
            get
            {
                // An empty or null override means the device address path is used.
                if (string.IsNullOrEmpty(varRtsp.Path))
                    return Device.Address.Path;
                else
                    return varRtsp.Path;
            }

            set
            {
                // A new value, different from the old one, asks DeviceIP to play this camera again
                // asynchronously when the device is connected and the channel enabled; MakeUrl
                // reads Path whenever a session is initialized. Assigning the same value changes
                // nothing else.
                bool isClearPath = varRtsp.Path != value;
                varRtsp.Path = value;
                if (isClearPath && Device != null)
                    if (Device.IsConnected)
                    {
                        if (Enabled)
                            DeviceIP.AsyncCameraPlay(this, true);
                    }

            }
        }

        public long TotalRtpPacketsReceived
        {
            get
            {
                return RtspClient.TotalRtpPacketsReceived;
            }
        }

        public virtual string FullPath
        {
            get
            {
                var device = Device;
                if (device != null)
                {
                    // Works on a clone so the device's own address keeps its path; the device path
                    // is replaced by this channel's Path before formatting.
                    AddressIP address = device.Address.Clone();
                    address.Path = Path;
                    return string.Format("{0}", address.ToStringNoTypeUrl());
                }
                return "";
            }
        }

        [XmlIgnore]
        public virtual List<string> AvailablePaths
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Copied into RtspClient.EnableMetadataStreams at every PlayStream; the base returns
        /// false, which leaves metadata streams disabled.
        /// </summary>
        protected virtual bool AllowMetadata
        {
            get
            {
                return false;
            }
        }

        protected ManualResetEvent EventInit
        {
            get { return varRtsp.eInit; }
        }


        protected override Stats CreateStats()
        {
            return new RtspCameraStats();
        }

        /// <summary>
        /// For video-on-demand devices, whose stream OnEverySecond opens and closes itself, it
        /// never reports a loss. Otherwise it reports a loss only while the camera state is Live
        /// but the RTSP session is disconnected.
        /// </summary>
        protected virtual bool DetectStreamLost()
        {
            bool isStreamLost = false;
            if (((IDeviceVideo)Device).VideoOnDemand)
                return false;

            if (State == ECameraState.ECameraStateLive)
                if (!RtspClient.RtspSession.IsConnected)
                {
                    return true;
                }

            return isStreamLost;
        }

        /// <summary>
        /// Установить подключился ли клиент для просмотра (видео+аудио) потока
        /// </summary>
        [XmlIgnore]
        public override bool IsWatching
        {
            get
            {
                return base.IsWatching;
            }

            // When a viewer starts watching a connected device, playback starts in the background
            // if the camera is neither live nor starting. If it is already live and pause is
            // supported, the paused stream is resumed instead. The base flag is updated afterwards
            // in every case.
            set
            {
                if ((Device?.IsConnected ?? false) && (value && !IsWatching))
                {
                    if (!State.IsLiveOrStarting())
                        AsyncPlay();
                    else
                    {
                        if (IsStreamPauseSupport)
                        {
                            OpenLiveStream();
                        }
                    }
                }

                base.IsWatching = value;
            }
        }

        /// <summary>
        /// False by default. On a video-on-demand device this makes StopOnPause true, so a pause
        /// closes the client and a resume runs a full PlayStream.
        /// </summary>
        protected virtual bool IsStreamPauseSupport
        {
            get
            {
                return false;
            }
        }

        protected virtual bool StopOnPause
        {
            get
            {
                if ((Device is IDeviceVideo))
                    if ((Device as IDeviceVideo).VideoOnDemand)
                        if (!IsStreamPauseSupport)
                            return true;

                return false;
            }
        }

        [XmlIgnore]
        public bool IsLiveOpened
        {
            get
            {
                // False when no client exists.
                return RtspClient?.State == RtspClient.States.Live;
            }
        }

        void OpenLiveStream()
        {
            AsyncResumeAV();
        }

        void CloseLiveStream()
        {
            AsyncPauseAV();
        }

        /// <summary>
        /// Created on first use, so the lock exists even when the NonSerialized field was left
        /// null, as it is after deserialization.
        /// </summary>
        object SyncRtsp
        {
            get
            {
                if (syncPausing == null)
                    syncPausing = new object();

                return syncPausing;
            }
        }

        object SyncPlay
        {
            get
            {
                if (syncPlay == null)
                    syncPlay = new object();

                return syncPlay;
            }
        }

        /// <summary>
        /// Queues at most one background pause at a time. The task takes SyncRtsp so that it cannot
        /// overlap connecting or closing, and it clears actionPause in finally so that a later
        /// request can start again.
        /// </summary>
        void AsyncPauseAV()
        {
            lock (SyncPlay)
            {
                if (actionPause == null)
                {
                    actionPause = Task.Run(() =>
                    {
                        try
                        {
                            lock (SyncRtsp)
                            {
                                PauseRtspAV(StopOnPause);
                            }
                        }
                        finally
                        {
                            actionPause = null;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Mirror of AsyncPauseAV for resuming, using actionResume as the pending marker.
        /// </summary>
        void AsyncResumeAV()
        {
            lock (SyncPlay)
            {
                if (actionResume == null)
                {
                    actionResume = Task.Run(() =>
                    {
                        try
                        {
                            lock (SyncRtsp)
                            {
                                ResumeRtspAV(StopOnPause);
                            }
                        }
                        finally
                        {
                            actionResume = null;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Plays this channel and, when there is one, its division stream channel, then waits 3
        /// seconds before accepting another play request.
        /// </summary>
        void AsyncPlay()
        {
            lock (SyncPlay)
            {
                if (actionPlay == null)
                {
                    actionPlay = Task.Run(() =>
                    {
                        DeviceIP.PlayCamera(this, false);
                        if (HasDivisionStream)
                            DeviceIP.PlayCamera(StreamDivision, false);
                        Thread.Sleep(3000);
                        actionPlay = null;
                    });
                }
            }
        }


        ScheduleRun ScheduleTest
        {
            get
            {
                if (this.scheduleTest == null)
                    scheduleTest = new ScheduleRun(RecorderSettings);

                return scheduleTest;
            }
        }

        /// <summary>
        /// Needed while no video key frame has been received, or while anyone watches, any
        /// connection is active or recording is forced. Otherwise, for a video-on-demand device
        /// with an open record, the schedule is asked whether it would record right now for the
        /// current motion, analytic and alarm flags; a yes keeps the stream running. In any other
        /// case it returns false.
        /// </summary>
        protected override bool NeedRunning
        {
            get
            {
                if (NeededFirstVideoFrame())
                    return true;

                if (IsWatching || ActiveConnectionCount > 0 || ForceRecording)
                    return true;

                if (Device is IDeviceVideo)
                    if ((Device as IDeviceVideo).VideoOnDemand)
                        if (Record.IsOpen)
                        {
                            ScheduleTest.Reset();
                            ScheduleTest.IsMotion = IsMotion;
                            ScheduleTest.IsAnalyticDetected = IsAnalyticDetected;
                            ScheduleTest.DigitalInputHighState = IsAlarm;
                            ScheduleTest.FrameType = FrameType.FrameMJPEG;
                            ScheduleTest.FrameDateTime = DateTime.Now;

                            if (Schedule != null)
                            {
                                if (Schedule.Record(ScheduleTest, DynamicFPS.On))
                                    return true;
                            }
                        }

                return false;
            }
        }

        /// <summary>
        /// True while no video key frame has been stored, which keeps NeedRunning true until the
        /// first one arrives.
        /// </summary>
        protected virtual bool NeededFirstVideoFrame()
        {
            if (GetLastVideoKeyFrame() == null)
                return true;

            return false;
        }

        protected override void OnEverySecond()
        {
            base.OnEverySecond();

            // Video-on-demand devices are driven here: the stream is started or resumed when
            // needed, and paused or closed when not.
            if ((Device as IDeviceVideo)?.VideoOnDemand ?? false)
            {
                if (NeedRunning)
                {
                    if (!State.IsLiveOrStarting())
                    {
                        // Restarts are throttled so that at most one play request is made within 5
                        // seconds of the last play start.
                        if (Stats.TimeStampLastPlayStart.AddSeconds(5) < DateTime.Now)
                            AsyncPlay();
                    }

                    if (!IsLiveOpened)
                        OpenLiveStream();
                }
                else
                {
                    if (IsLiveOpened)
                        CloseLiveStream();

                    // DetectStreamLost always returns false for video-on-demand devices, so in
                    // this branch the last-frame time is refreshed every second while the stream
                    // is not needed, and the time since the last frame does not grow.
                    if (!DetectStreamLost())
                        Stats.TimeStampLastVideoFrameReceived = DateTime.Now;
                }
            }

            // Restoration runs in the background, one task at a time, and replays only when the
            // client is not Live or its session is disconnected; any exception is swallowed.
            if (GoingStreamLost)
            {
                if (actionRestoreConnection == null)
                {
                    actionRestoreConnection = Task.Run(() =>
                    {
                        try
                        {
                            if (RtspClient.State != RtspClient.States.Live || !RtspClient.RtspSession.IsConnected)
                                PlayStream();
                        }
                        catch
                        {

                        }
                        finally
                        {
                            actionRestoreConnection = null;
                        }
                    });
                }
            }
            else if (DetectStreamLost())
            {
                HeadFrameEvent head = new HeadFrameEvent();
                head.ChannelId = (sbyte)Number;
                head.FrameType = FrameType.FrameLost;
                head.TimeStamp = DateTime.Now;
                head.DataLength = 0;
                OnDataEventFrameDetected(new DataFrame(head, new byte[0]));
            }
        }

        protected override Quasaren.Common.Interfaces.NBuffer.IDataItem LastVideoKeyFrame
        {
            get
            {
                return base.LastVideoKeyFrame;
            }
            // After storing a new key frame, a stream that supports pausing, is live and has no
            // watcher is paused again, but only while NeededFirstVideoFrame still reports no key
            // frame.
            set
            {
                base.LastVideoKeyFrame = value;
                if (value != null)
                {
                    if (IsStreamPauseSupport)
                        if (!IsWatching && IsLiveOpened)
                        {
                            if (NeededFirstVideoFrame())
                                AsyncPauseAV();
                        }
                }
            }
        }

        /// <summary>
        /// Nothing is polled here; frames are pushed by the track events through FillBufferMedia
        /// and FillBufferTmp.
        /// </summary>
        protected override ReturnCode FillBuffer()
        {
            return ReturnCode.NoError;
        }

        /// <summary>
        /// Converts every buffered frame in timestamp order and queues the results, counting each
        /// queued frame in Stats.FramesReceived. The buffer is always cleared at the end, and a
        /// pending BYE marker is appended last.
        /// </summary>
        protected ReturnCode FillBufferTmp()
        {
            DataFrame df = null;
            FrameBuffer.Sort();
            byte[] temp = null;
            int count = 0;
            try
            {
                foreach (CompleteFrame cframe in FrameBuffer)
                {
                    MediaFrame frame = cframe.frame;

                    // For H.264 and HEVC IDR frames that report needing a custom header, the
                    // frame's header is attached before the frame is assembled.
                    if (frame.Header != null)
                    {
                        if (frame.Frame is H264Frame)
                        {
                            H264Frame h264 = frame.Frame as H264Frame;
                            if (h264.IsIDR && h264.CustomHeaderNeeded)
                                frame.Frame.SetCustomHeader(frame.Header);
                        }
                        else
                        if (frame.Frame is HevcFrame)
                        {
                            HevcFrame hevc = frame.Frame as HevcFrame;
                            if (hevc.IsIDR && hevc.CustomHeaderNeeded)
                                frame.Frame.SetCustomHeader(frame.Header);
                        }
                    }

                    // A null assembled frame is skipped without conversion, but the media frame is
                    // still disposed.
                    temp = frame.Frame.GetAssembledFrame();

                    if (temp != null)
                    {
                        if (frame.IsVideo)
                        {
                            df = CreateVideoFrame(frame, temp);
                            // CreateVideoFrame runs first and may clear the error flag on a key
                            // frame, so the key frame that ends an error period is kept.
                            if (varRtsp.bVideoStreamError)
                                df = null;
                        }
                        else if (frame.IsAudio)
                            df = CreateAudioFrame(frame, temp);
                        else
                            df = CreateEventFrame(frame, temp);

                        if (df != null)
                        {
                            AddDataFrame(df, true);
                            count++;
                            Stats.FramesReceived++;
                        }
                        df = null;
                    }
                    // Each media frame is disposed once it has been handled, whether or not it
                    // produced a data frame.
                    frame.Dispose();
                }
            }
            catch (Exception)
            {
                
            }

            df = null;

            FrameBuffer.Clear();

            // The FrameLost marker goes after the frames of this batch, so it follows the last
            // data received before the BYE.
            if (varRtsp.bMakeEventConnection)
            {
                HeadFrameEvent head = new HeadFrameEvent();
                head.ChannelId = (sbyte)Number;
                head.FrameType = FrameType.FrameLost;
                head.TimeStamp = DateTime.Now;
                head.DataLength = 0;
                AddDataFrame(new DataFrame(head, null), true);
                varRtsp.bMakeEventConnection = false;
            }

            return ReturnCode.NoError;
        }

        /// <summary>
        /// Takes at most five frames from the track per call and stops early when the track returns
        /// none, then converts whatever is buffered. With seven frames queued, five are handled now
        /// and two on the next call.
        /// </summary>
        protected void FillBufferMedia(RtspTrack track)
        {
            int cnt = 0;
            MediaFrame frame = null;
            if (track.StreamType == TrackType.Metadata)
            {
                frame = null;
            }

            do
            {
                frame = track.GetNextFrame();
                if (frame != null)
                {
                    cnt++;
                    FrameBuffer.Add(new CompleteFrame(frame.Timestamp, frame));
                }
                else
                {
                    break;
                }
            } while (cnt < 5);

            FillBufferTmp();
        }

        /// <summary>
        /// Drains the video, audio, event and metadata tracks in that order; each FillBufferMedia
        /// call also flushes the shared buffer.
        /// </summary>
        protected virtual void ReadRtpMediaTracks()
        {
            FillBufferMedia(RtspClient.VideoTrack);
            FillBufferMedia(RtspClient.AudioTrack);
            FillBufferMedia(RtspClient.EventTrack);
            FillBufferMedia(RtspClient.MetadataTrack);
            return;
        }

        /// <summary>
        /// Creates or overwrites the file at path with the frame bytes; a null frame writes nothing
        /// and returns false.
        /// </summary>
        bool WriteFrame(string path, byte[] frame)
        {
            if (frame == null)
                return false;

            FileStream fs = File.Create(path);
            fs.Write(frame, 0, frame.Length);
            fs.Close();

            return true;
        }

        /// <summary>
        /// True when the stats report a virtual GOP, or while fewer than 300 video frames have been
        /// created since the counters were reset.
        /// </summary>
        bool DetectSmartCodecVirtualFrame => Stats?.VirtualGOP > 0 || varRtsp?.videoFrameId < 300;


        /// <summary>
        /// Builds a video header from the assembled bytes. Data shorter than 10 bytes is rejected,
        /// which also keeps the fixed byte checks below (up to index 6) inside the array.
        /// </summary>
        protected virtual DataFrame CreateVideoFrame(MediaFrame frame, byte[] data)
        {
            if (data.Length < 10)
                return null;

            int P;
            HeadFrameVideo header = new HeadFrameVideo();
            header.DataLength = data.Length;
            header.Id = varRtsp.videoFrameId++;
            header.StreamType = StreamType.Video;
            header.FPS = 25;

            // An incomplete frame is always logged. Unless the setup allows corrupted RTP frames,
            // it is dropped and the stream is marked as in error until the next key frame.
            if (!frame.Frame.FrameComplete)
            {
                RtspSession.AddLogToFile($"Stream corrupted {this.ToString()}, {Device.ToString()}", true);

                if (!Common.Root.Setup.RtpFrameCorrupted)
                {
                    varRtsp.bVideoStreamError = true;
                    return null;
                }
            }

            switch (frame.Codec)
            {
                case Codec.MPEG4:
                    if (data[3] == 182 && ((data[4] & (0xc0)) != 0))
                        header.FrameType = FrameType.FrameMPeg4P;
                    else
                    {
                        header.FrameType = FrameType.FrameMpeg4I;
                        varRtsp.bVideoStreamError = false;
                    }
                    break;
                case Codec.MJPEG:
                    header.FrameType = FrameType.FrameMJPEG;
                    varRtsp.bVideoStreamError = false;
                    break;
                case Codec.H264:
                    if (BitStream.FindBytes(data, 0, searchIframeLen, H264Frame.NAL_SPS, out P) ||
                        BitStream.FindBytes(data, 0, searchIframeLen, H264Frame.NAL_IDR_SLICE, out P)||
                        BitStream.FindBytes(data, 0, searchIframeLen, H264Frame.NAL_SPS1, out P)
                        )
                    {
                        searchIframeLen = P + 10;
                        header.FrameType = FrameType.FrameH264I;
                        varRtsp.bVideoStreamError = false;

                        Size resolution;
                        // The SPS parsed from the frame updates the track's resolution whenever it
                        // differs from the stored one.
                        if (ReadH264Resolution(data, out resolution))
                        {
                            if (!resolution.Equals(RtspClient.VideoTrack.VideoInfo.Resolution))
                            {
                                RtspClient.VideoTrack.VideoInfo.Width = resolution.Width;
                                RtspClient.VideoTrack.VideoInfo.Height = resolution.Height;
                            }

                            if (data.Length < 100)
                            {
                                RtspClient.VideoTrack.CustomHeader = data;
                                return null;
                            }
                        }
                    }
                    else if (DetectSmartCodecVirtualFrame && data[6] == 0xe4)
                        header.FrameType = FrameType.FrameH264IVirtual;
                    else
                        header.FrameType = FrameType.FrameH264P;

                    break;
                case Codec.H265:
                    // Key frames come from the HevcFrame IDR flag; the resolution is read from an
                    // SPS found in the data and updates the track when it differs.
                    HevcFrame f = frame.Frame as HevcFrame;
                    if (f.IsIDR)
                    {
                        header.FrameType = FrameType.FrameH265I;
                        
                        byte[] sps = HevcFrame.FindSPS(data);
                        if (sps != null)
                        {
                            var hevcSps = Quasaren.Net.TorreTo.Common.AvcParser.HEVC_SPS.FromBinary(sps, 0);
                            if (hevcSps != null)
                            {
                                var resolution = new Size(hevcSps.Width, hevcSps.Height);
                                if (!resolution.Equals(RtspClient.VideoTrack.VideoInfo.Resolution))
                                {
                                    RtspClient.VideoTrack.VideoInfo.Width = resolution.Width;
                                    RtspClient.VideoTrack.VideoInfo.Height = resolution.Height;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (DetectSmartCodecVirtualFrame && BitStream.FindBytes(data, 8, 8, new byte[] { 0, 0x13, 0x48 }, out P))
                            header.FrameType = FrameType.FrameH265IVirtual;
                        else
                            header.FrameType = FrameType.FrameH265P;
                    }
                    break;
            }

            // Taken from the track, so it reflects any update made above.
            header.Resolution = new Size(RtspClient.VideoTrack.VideoInfo.Width, RtspClient.VideoTrack.VideoInfo.Height);

            varRtsp.t = varRtsp.t.AddMilliseconds(40);

            // RTP video timestamps run at 90 kHz. Dividing by 90 gives milliseconds, and
            // multiplying by 10000 gives .NET ticks of 100 ns. For example, 900000 becomes 10000
            // ms, or 10 s after DateTime.MinValue, and integer division drops any fraction of a
            // millisecond.
            TimeSpan span = new TimeSpan(((long)frame.Timestamp) / ((long)90) * (long)10000);
            varRtsp.timestampLastFrame = frame.Timestamp;
            header.TimeStamp = DateTime.MinValue + span;

            lastVideoTime = header.TimeStamp;

            DataFrame df = new DataFrame(header, data);
            // Local wall-clock time of conversion, kept apart from the RTP-derived header
            // timestamp.
            df.DataTimeStamp = DateTime.Now;

            if (df.IsFullFrame)
                varRtsp.bVideoStreamError = false;

            // For fisheye channels, default parameters are set first when no positive width is
            // configured. When parameters exist, the header is flagged and the parameters travel
            // as binary metadata with the frame.
            if (df != null && IsFisheye)
            {
                if (!(FisheyeParams?.Width > 0))
                    SetDefaultFisheyeParams();

                if (FisheyeParams != null)
                {
                    df.VideoHeader.IsFisheye = true;
                    df.metadata = FisheyeParams.ToBinary();
                }
            }

            return df;
        }

        /// <summary>
        /// Fills channels, sampling rate and bits from the track's AudioInfo. Codecs not listed
        /// below leave the header's frame type unset.
        /// </summary>
        protected virtual DataFrame CreateAudioFrame(MediaFrame frame, byte[] data)
        {
            if (IsAudioDisabled)
                return null;

            HeadFrameAudio header = new HeadFrameAudio();
            header.DataLength = data.Length;
            header.Id = varRtsp.audioFrameId++;
            header.StreamType = StreamType.Audio;
            header.Channel = (byte)RtspClient.AudioTrack.AudioInfo.Channels;
            header.SamplingFrequency = (ushort)RtspClient.AudioTrack.AudioInfo.SamplingFrequency;
            header.BitsPerSample = (byte)RtspClient.AudioTrack.AudioInfo.Bits;

            if (frame.Codec == Codec.G711U)
            {
                header.FrameType = FrameType.FrameGridG711PCMU;
            }
            else if (frame.Codec == Codec.G711A)
            {
                header.FrameType = FrameType.FrameGridG711PCMA;
            }
            else if (frame.Codec == Codec.AAC)
            {
                header.FrameType = FrameType.FrameGridAAC;
            }
            else if (frame.Codec == Codec.L16)
            {
                header.FrameType = FrameType.FrameGridPCM;

                // 16-bit L16 samples arrive in network (big-endian) byte order; each byte pair is
                // swapped in place, so 0x01,0x02 becomes 0x02,0x01. A trailing odd byte is left
                // unchanged.
                if (header.BitsPerSample == 16)
                {
                    for (int i = 0; i < data.Length - 1; i += 2)
                    {
                        byte t = data[i];
                        data[i] = data[i + 1];
                        data[i + 1] = t;
                    }
                }
            }
            else if (frame.Codec == Codec.G726)
            {
                header.FrameType = FrameType.FrameGridG726;
            }


            // Rate in kHz, with 8 used whenever the rate is below 1000 Hz. At 8000 Hz a timestamp
            // of 16000 gives 2000 ms; at 44100 Hz the integer rate is 44.
            int rate = header.SamplingFrequency / 1000;
            if (rate == 0) rate = 8;
            TimeSpan span = new TimeSpan(((long)frame.Timestamp) / (long)rate * (long)10000);
            varRtsp.timestampLastFrame = frame.Timestamp;
            header.TimeStamp = DateTime.MinValue + span;

            return new DataFrame(header, data);
        }

        /// <summary>
        /// Only ONVIF state frames are kept: their payload is parsed as a serialized DataFrame and
        /// given the next event id. Frames in any other codec, and payloads that fail to parse,
        /// yield null and are not queued.
        /// </summary>
        protected virtual DataFrame CreateEventFrame(MediaFrame frame, byte[] data)
        {
            if (frame.Codec == Codec.ONVIF_STATE)
            {
                var df = DataFrame.FromBinary(data);
                if (df != null)
                    df.head.Id = varRtsp.eventFrameId++;

                return df;
            }
            return null;
        }

        /// <summary>
        /// Extracts the SPS bytes with either SPS pattern, moves past a NAL indicator when one is
        /// found (offset plus 3), and checks that the low 5 bits of that byte give the SPS NAL type
        /// before parsing width and height from the following byte. It returns false when no SPS is
        /// found or parsing fails.
        /// </summary>
        public bool ReadH264Resolution(byte[] config, out Size resolution)
        {
            byte[] SPS;
            byte[] BUFF_SPS = new byte[3];
            resolution = new Size();

            SPS = GetNalValue(H264Frame.NAL_SPS, config);
            if (SPS == null)
                SPS = GetNalValue(H264Frame.NAL_SPS1, config);

            if (SPS == null)
                return false;
            

            Array.Copy(SPS, 1, BUFF_SPS, 0, 3);
            int offset = 0;
            bool notfinded = !BitStream.FindBytes(SPS, 0, SPS.Length, AvcParser.NAL_INDICATOR, out offset);
            if(!notfinded)
                offset +=3;

            
            byte nalType = (byte)(SPS[offset] & 0x1f);
            if (nalType == (byte)NALType.SPS)
            {
                AvcParser.H264_SPS sps = AvcParser.H264_SPS.FromBinary(SPS, offset + 1);
                if (sps != null)
                {
                    resolution.Width = sps.Width;
                    resolution.Height = sps.Height;

                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Searches the first 512 bytes for the pattern, starts the result at the pattern's last
        /// byte, and ends it just before the next NAL indicator found within 512 bytes of that
        /// point. A 4-byte pattern at offset 0 gives a result starting at offset 3. It returns null
        /// when either search fails.
        /// </summary>
        byte[] GetNalValue(byte[] nal_type, byte[] buffer)
        {
            int offset = 0;
            int maxLen = 512;
            if (!BitStream.FindBytes(buffer, 0, maxLen, nal_type, out offset))
                return null;

            offset += nal_type.Length - 1;

            int offsetNextNal;
            if (!BitStream.FindBytes(buffer, offset, maxLen, AvcParser.NAL_INDICATOR, out offsetNextNal))
                return null;

            byte[] data = new byte[offsetNextNal - offset];
            Array.Copy(buffer, offset, data, 0, data.Length);

            return data;

        }

        FrameType TranslateCodec(Codec codec)
        {
            switch (codec)
            {
                case Codec.MPEG4:
                    return FrameType.FrameMpeg4I;
                case Codec.MJPEG:
                    return FrameType.FrameMJPEG;
                case Codec.H264:
                    return FrameType.FrameH264I;
                case Codec.MPEG2:
                    return FrameType.FrameMpeg4I;

                case Codec.G711U:
                    return FrameType.FrameGridG711PCMU;
                case Codec.G711A:
                    return FrameType.FrameGridG711PCMA;
                case Codec.MP3:
                    return FrameType.FrameGridMP3;
                case Codec.AAC:
                    return FrameType.FrameGridAAC;
                case Codec.L16:
                    return FrameType.FrameGridPCM;
                case Codec.G726:
                    return FrameType.FrameGridG726;

                default:
                    return FrameType.FrameOther;
            }
        }

        /// <summary>
        /// Generates samplerate times channels samples of a sine with amplitude 32760 and a phase
        /// step of 2 pi freq / (2 samplerate); at 1000 Hz and 8000 samples per second the step is
        /// pi / 8. Each sample is written high byte first.
        /// </summary>
        byte[] PCMGenerator(int freq, int samplerate, int bits, int channels)
        {
            uint count = (uint)(samplerate * channels);
            short[] buffer = new short[count];
            int amplitude = 32760;
            double angle = 2 * Math.PI * freq / (samplerate * 2);
            for (uint i = 0; i < count - 1; i++)
            {
                for (int j = 0; j < channels; j++)
                {
                    buffer[i + j] = Convert.ToInt16(amplitude * Math.Sin(angle * (i)));
                }

            }

            byte[] array = new byte[buffer.Length * 2];

            for (int i = 0; i < buffer.Length; i++)
            {
                array[2 * i + 1] = (byte)buffer[i];
                array[2 * i] = (byte)(buffer[i] >> 8);
            }

            return array;

        }


        /// <summary>
        /// Copied to the session's two-way audio flag in InitRtspClient, and it sets or clears the
        /// backward-audio setup flag in InitCamera.
        /// </summary>
        protected virtual bool IsOnvifBackAudio
        {
            get
            {
                return false;
            }
        }

        protected virtual string MakeUrl()
        {
            if (Device == null)
                return null;

            if (Device.Address == null)
                return null;

            var address = Device.Address;

            StringBuilder builder = new StringBuilder();
            if (string.IsNullOrEmpty(address.TypeUrl))
                builder.Append("rtsp://");
            else
                builder.Append(string.Format("{0}://", address.TypeUrl.Replace("://", "")));

            builder.Append(string.Format("{0}:{1}", address.GetAddress(), address.Port));

            if (!string.IsNullOrEmpty(Path))
                builder.Append("/" + Path);

            return builder.ToString();
        }

        
        /// <summary>
        /// Applies the device credentials, closes any existing session and resets EventInit before
        /// starting a new session with the URL from MakeUrl. The nested CloseRtspClient takes
        /// SyncRtsp again, which works because C# locks are reentrant.
        /// </summary>
        protected bool ConnectRtspClient()
        {
            lock (SyncRtsp)
            {
                if (RtspClient != null)
                {
                    RtspClient.RtspSession.SetCredentials(Device.Login, Device.Password);

                    CloseRtspClient();
                    EventInit.Reset();
                    return RtspClient.InitSession(MakeUrl());
                }
                return false;
            }
        }

        /// <summary>
        /// Resets the H.264 search length, then connects only when the session is not already
        /// connected or the client is NotConnected, and finally runs InitSetup. When setup fails, a
        /// DefaultPasswordRequired client state marks the camera as failing authorization, and the
        /// client is closed.
        /// </summary>
        protected bool InitRtspClient()
        {
            lock (SyncRtsp)
            {
                if (RtspClient != null)
                {
                    searchIframeLen = 128;

                    RtspClient.RtspSession.IsOnvif2WayAudio = IsOnvifBackAudio;

                    bool isStreamReady = RtspClient.RtspSession.IsConnected &&
                        RtspClient.State != RtspClient.States.NotConnected;

                    if (!isStreamReady)
                        isStreamReady = ConnectRtspClient();

                    if (!isStreamReady)
                        return false;

                    if (RtspClient.InitSetup())
                        return true;

                    if (varRtsp.rtsp != null)
                    {
                        if (varRtsp.rtsp.State == RtspClient.States.DefaultPasswordRequired)
                        {
                            State = ECameraState.ECameraStateAuthorizationFailed;
                        }

                        CloseRtspClient();
                    }
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Closes the client on a pool thread so the caller does not wait for the close; any
        /// exception is logged instead of propagated.
        /// </summary>
        protected void CloseRtspClientAsync()
        {
            Task.Run(() =>
            {
                try
                {
                    CloseRtspClient();
                }
                catch (Exception ex)
                {
                    Quasaren.Common.Root.LogException("CloseRtspClientAsync: " + ex.ToString());
                }
            });
        }

        protected void CloseRtspClient()
        {
            lock (SyncRtsp)
            {
                RtspClient?.Close(true);
            }
        }

        protected virtual RtspClient CreateRtspClient()
        {
            return new RtspClient(null, RtspClient.RtspClientSetup.MediaAVWithDisableLiveSec);
        }

        /// <summary>
        /// Resets the frame counters and the received-frame count, and sets or clears the
        /// backward-audio bit in the client setup flags so that it matches IsOnvifBackAudio.
        /// </summary>
        public override ReturnCode InitCamera()
        {
            ReturnCode ret = base.InitCamera();

            varRtsp.videoFrameId = 0;
            varRtsp.audioFrameId = 0;
            varRtsp.eventFrameId = 0;
            Stats.FramesReceived = 0;

            if (IsOnvifBackAudio)
                RtspClient.ClientSetup |= RtspClient.RtspClientSetup.RtspSetupWithBackwardAudio;
            else
                RtspClient.ClientSetup &= ~RtspClient.RtspClientSetup.RtspSetupWithBackwardAudio;

            return ret;
        }

        /// <summary>
        /// Always reports NoError, whatever the base returns.
        /// </summary>
        public override ReturnCode DeinitCamera()
        {
            base.DeinitCamera();
            CloseRtspClient();
            return ReturnCode.NoError;
        }

        /// <summary>
        /// Clears the pending pause and resume task references so that new requests can start.
        /// DeviceAlredyOnPlayMode from PlayStream means no other code was set; it becomes
        /// GeneralError when the client is NotConnected and NoError otherwise.
        /// </summary>
        protected override ReturnCode DoPlayLive()
        {
            actionPause = null;
            actionResume = null;
            base.DoPlayLive();

            ReturnCode ret = PlayStream();
            if (ret != ReturnCode.DeviceAlredyOnPlayMode)
                return ret;

            if (RtspClient.State == RtspClient.States.NotConnected)
                return ReturnCode.GeneralError;

            return ReturnCode.NoError;
        }

        /// <summary>
        /// A NotConnected client is initialized, a Stop or Live client is reused as it is, and any
        /// other state is initialized again. It returns NoError when Play succeeds and
        /// InitChannelFailed when initialization fails with the client still NotConnected. Any
        /// failed start or exception otherwise leaves DeviceAlredyOnPlayMode.
        /// </summary>
        protected virtual ReturnCode PlayStream()
        {
            ReturnCode ret = ReturnCode.DeviceAlredyOnPlayMode;
            bool IsInitedOrReInited = false;
            if (RtspClient != null)
            {
                try
                {
                    frameNumber = 0;

                    timePlayStreamBegin = DateTime.Now;
                    firstFrame = null;

                    DataBuffer?.Clear();

                    RtspClient.EnableMetadataStreams = AllowMetadata;

                    if (RtspClient.State == RtspClient.States.NotConnected)
                    {
                        IsInitedOrReInited = InitRtspClient();
                        if (!IsInitedOrReInited && RtspClient.State == RtspClient.States.NotConnected)
                            ret = ReturnCode.InitChannelFailed;
                    }
                    else if (RtspClient.State == RtspClient.States.Stop)
                        IsInitedOrReInited = true;
                    else if (RtspClient.State == RtspClient.States.Live)
                        IsInitedOrReInited = true;
                    else
                        IsInitedOrReInited = InitRtspClient();

                    if (IsInitedOrReInited)
                    {
                        if (Play())
                            ret = ReturnCode.NoError;
                        else
                        {
                            if (RtspClient.State == RtspClient.States.DefaultPasswordRequired)
                            {
                                State = ECameraState.ECameraStateAuthorizationFailed;
                            }

                            CloseRtspClient();
                        }
                    }
                    else if (ret == ReturnCode.DeviceAlredyOnPlayMode)
                    {
                        // When initialization failed without a NotConnected client and the last
                        // RTSP response was 404 Not Found, the result becomes
                        // RemoteDeviceWorksInBadCodec.
                        if (RtspClient != null && RtspClient.LastResponse != null )
                            if (RtspClient.LastResponse.ResponseLine != null )
                                if (RtspClient.LastResponse.ResponseLine.ResponseCode == StatusCode.NotFound)
                        {
                            ret = ReturnCode.RemoteDeviceWorksInBadCodec;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            // Checked after everything else, so an authorization-failed camera state overrides any
            // earlier result with DefaultPasswordRequired.
            if(State == ECameraState.ECameraStateAuthorizationFailed)
                ret = ReturnCode.DefaultPasswordRequired;

            if (ret == ReturnCode.NoError)
            {
                timePlayStream = DateTime.Now;
            }

            return ret;
        }

        protected override ReturnCode DoStopLive()
        {
            return base.DoStopLive();
        }

        /// <summary>
        /// Closes the client before the base stop and clears the BYE marker, so no FrameLost marker
        /// follows a deliberate stop.
        /// </summary>
        public override ReturnCode StopLive()
        {
            CloseRtspClient();
            varRtsp.bMakeEventConnection = false;
            return base.StopLive();
        }

        public override ReturnCode PlayLive()
        {
            return base.PlayLive();
        }

        protected virtual bool Play()
        {
            return RtspClient.Start();
        }

        protected virtual bool PlayNoAV()
        {
            return  RtspClient.PlayNoAV();
        }


        public ReturnCode SetStreamingMode(StreamingMode mode)
        {
            RtspClient.ConnectionType = mode;
            return ReturnCode.NoError;
        }

        /// <summary>
        /// The client is closed in the background so that the lost-live handling does not wait for
        /// the network close.
        /// </summary>
        protected override void OnLiveLost()
        {
            base.OnLiveLost();
            CloseRtspClientAsync();
        }

        /// <summary>
        /// With stop, the client is closed completely; otherwise an RTSP pause is requested.
        /// Buffered data is cleared only on success, and any exception returns false.
        /// </summary>
        protected virtual bool PauseRtspAV(bool stop = false)
        {
            try
            {

                if (stop)
                {
                    CloseRtspClient();
                    DataBuffer?.Clear();
                    return true;
                }

                if (RtspClient.PauseAV())
                {
                    DataBuffer?.Clear();
                    return true;
                }
            }
            catch (Exception ex)
            {

            }

            return false;
        }

        /// <summary>
        /// After a stop-style pause the client was closed, so a full PlayStream is needed;
        /// otherwise restarting the existing client is enough. Any exception returns false.
        /// </summary>
        protected virtual bool ResumeRtspAV(bool stop = false)
        {
            try
            {
                if (stop)
                {
                    if (PlayStream() == ReturnCode.NoError)
                    {
                        return true;
                    }
                }
                else
                if (RtspClient.Start())
                {
                    return true;
                }
            }
            catch (Exception ex)
            {

            }


            return false;
        }


        /// <summary>
        /// Creates the client only once and wires its authorization, BYE and setup events and each
        /// track's NewFrameAdded event. From then on, frames reach the data buffer through those
        /// track events.
        /// </summary>
        protected override ReturnCode InitVar()
        {

            if (varRtsp == null)
                varRtsp = new RtspCameraVar();
            if (varRtsp.rtsp == null)
            {
                varRtsp.rtsp = CreateRtspClient();
                varRtsp.rtsp.IsAudioDisabled = IsAudioDisabled;
                
                varRtsp.rtsp.RtspSession.IsExternalThread= false;
                varRtsp.rtsp.AuthorizationFailed += rtsp_AuthorizationFailed;
                varRtsp.rtsp.Bye += rtsp_Bye;
                varRtsp.rtsp.ReplySetup += rtsp_ReplySetup;
                varRtsp.rtsp.VideoTrack.NewFrameAdded += VideoTrack_NewFrameAdded;
                varRtsp.rtsp.AudioTrack.NewFrameAdded += AudioTrack_NewFrameAdded;
                varRtsp.rtsp.EventTrack.NewFrameAdded += EventTrack_NewFrameAdded;

                varRtsp.rtsp.MetadataTrack.NewFrameAdded += MetadataTrack_NewFrameAdded;
            }
            if (varRtsp.eInit == null)
                varRtsp.eInit = new ManualResetEvent(false);
            if (varRtsp.frameBuffer == null)
                varRtsp.frameBuffer = new List<CompleteFrame>();

            return base.InitVar();
        }

        void MetadataTrack_NewFrameAdded(object sender, EventArgs e)
        {
            FillBufferMedia(RtspClient.MetadataTrack);
        }

        void EventTrack_NewFrameAdded(object sender, EventArgs e)
        {
            FillBufferMedia(RtspClient.EventTrack);
        }


        void VideoTrack_NewFrameAdded(object sender, EventArgs e)
        {
            FillBufferMedia(RtspClient.VideoTrack);
        }

        void AudioTrack_NewFrameAdded(object sender, EventArgs e)
        {
            FillBufferMedia(RtspClient.AudioTrack);
        }

        void rtsp_AuthorizationFailed(object sender, EventArgs e)
        {
            OnAuthorizationFailed();
        }

        /// <summary>
        /// Signals EventInit, which ConnectRtspClient reset before the session started.
        /// </summary>
        protected virtual void rtsp_ReplySetup(object sender, EventArgs e)
        {
            EventInit.Set();
        }

        /// <summary>
        /// A FrameLost marker is scheduled only when frames have already been received. A live
        /// camera is switched to NoStream on a pool thread instead of inside the client callback.
        /// </summary>
        void rtsp_Bye(object sender, MediaStreamEventArgs e)
        {
            if(Stats.FramesReceived>0)
                varRtsp.bMakeEventConnection = true;

            if (State == ECameraState.ECameraStateLive)
                Task.Run(() => { return State = ECameraState.ECameraStateNoStream; });
        }

        /// <summary>
        /// Raises the authorization-failed event frame only when the device is a Device.
        /// </summary>
        protected virtual void OnAuthorizationFailed()
        {
            if (Device is Device)
                (Device as Device).ProcessEventFrame(this, new DataFlowEventArgs(DataFrame.CreateFrame_eAuthorizationFailed()));
        }

        #region IDispose

        bool disposed = false;

        /// <summary>
        /// The base is disposed first; the client is disposed only for an explicit dispose, and the
        /// flag makes repeated calls do nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                base.Dispose(disposing);
                if (disposing)
                {
                    if (varRtsp.rtsp != null)
                    {
                        varRtsp.rtsp.Dispose();
                        varRtsp.rtsp = null;
                    }

                }
                disposed = true;
            }
        }
        #endregion

        #region IRtspCamera

        public bool IsOnvifMetadataStream
        {
            get
            {
                return RtspClient.MetadataTrack.IsInitialized;
            }
        }

        protected Size VideoResolution
        {
            get { return RtspClient.VideoTrack.VideoInfo.Resolution; }
        }

        /// <summary>
        /// Returns FrameOther when there is no client or no track; the audio codec below works the
        /// same way.
        /// </summary>
        protected FrameType VideoCodec
        {
            get
            {
                if (RtspClient == null || RtspClient.VideoTrack == null)
                    return FrameType.FrameOther;
                else
                    return TranslateCodec(RtspClient.VideoTrack.Codec);
            }
        }

        protected FrameType AudioCodec
        {
            get
            {
                if (RtspClient == null || RtspClient.AudioTrack == null)
                    return FrameType.FrameOther;
                else
                    return TranslateCodec(RtspClient.AudioTrack.Codec);
            }
        }

        /// <summary>
        /// Sends the samples with the talkback track's codec. It returns false when the device is
        /// disconnected or when anything throws, including when no client exists.
        /// </summary>
        public virtual bool PlayAudioSampleOnCamera(short[] data)
        {
            try
            {
                if (!Device.IsConnected)
                    return false;

                return SendAudio(data);
            }
            catch
            {

            }
            return false;
        }
        #endregion IRtspCamera


        #region ICameraSpeaker
        /// <summary>
        /// The base has nothing to disconnect and always reports success.
        /// </summary>
        public virtual bool DisconnectBackAudio()
        {
            return true;
        }

        public virtual bool CanSpeak => true;
        #endregion

    }
}
