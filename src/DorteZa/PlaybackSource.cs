/*
 * Provides two recorded-video sources. PlaybackSource reads from a recorder's reader on its own
 * ThreadRunner into a one-frame slot: each OnReading pass fills the slot when it is empty and
 * reading is allowed, then waits on a semaphore that GetNextFrame releases when it takes the
 * frame. PlayForward and PlayBackward set the start time, a frame budget and the direction. A new
 * start time triggers Initialize, which hands the time to a TaskRefresh running InitReader, and
 * reading stays blocked until that finishes. PlaybackSourceWithPlayer instead pulls frames from
 * the playback stream's data buffer the way LiveSource does, with a StreamPlayer attached to the
 * stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Static;

using Quasaren.Net.TorreTo.Rtp;

using Quasaren.Common.Interfaces;
using Quasaren.Vss.DataStream;
using Quasaren.Common.Devices;
using Quasaren.Vss.Server;
using DorteZa.Command;
using Seldelor.Utilities.Date;
using Seldelor.Utilities.Threading;
using Quasaren.Common.Base.Time;
using System.Threading;

namespace DorteZa
{
    public class PlaybackSource : StreamSource, IPlaybackSource
    {
        /// <summary>
        /// Holds the camera cast to IRecorderInfo. A playback or export channel and its reader are
        /// created only when this cast succeeds.
        /// </summary>
        IRecorderInfo record = null;
        IReader reader = null;
        int timeoutPlayRequest = 0;
        /// <summary>
        /// Frame budget left from the last PlayForward or PlayBackward. Each counted frame
        /// decrements it, and reading stops at 0.
        /// </summary>
        int framesCount = 0;
        /// <summary>
        /// Seconds since this object was created, measured from timeCreate.
        /// </summary>
        public double LivingSeconds
        {
            get
            {
                return (DateTime.Now - timeCreate).TotalSeconds;
            }
        }

        public DateTime TimeInit { get; private set; }
        public DateTime TimeLastVideo {get;private set;}

        StreamDescribe streamInfo = null;
        
        DateTime timeLastFrame = DateTime.MaxValue;
        bool fullFrameOnly = false;
       
        /// <summary>
        /// Forced to true during backward play and until the first full video frame after an
        /// initialization. Otherwise it returns the stored setting.
        /// </summary>
        public bool FullFrameOnly
        {
            get
            {
                if (!FirstVideoFrame || State == ECameraState.BackwardPlay)
                    return true;
                else
                    return fullFrameOnly;
            }
            set
            {
                fullFrameOnly = value;
            }
        }

        /// <summary>
        /// Built around InitReader. Its IsWorking state feeds IsInitializing.
        /// </summary>
        TaskRefresh<DateTime> taskInitialize = null;

        /// <summary>
        /// Set inside Initialize before the task is refreshed, and cleared at the end of
        /// InitReader. This keeps IsInitializing true even before the task reports that it is
        /// working.
        /// </summary>
        bool _initializing = false;
        object _syncInit = new object();


        private bool FirstVideoFrame { get; set; }

        bool audioEnable = false;
        public bool AudioEnable
        {
            get
            {
                return audioEnable;
            }
            set
            {
                audioEnable = value;
            }
        }

        public double Speed { get; set; } = 1.0d;

        public ECameraState State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }
        ECameraState state = ECameraState.Disconnected;
        /// <summary>
        /// isExport selects the export channel instead of the playback channel. An initFrame seeds
        /// the stream description before any reading. The reader thread is created here but is
        /// started only by InitReader.
        /// </summary>
        public PlaybackSource(ICamera cam, string pathId, bool isExport = false, DataFrame initFrame = null) : base(cam)
        {
            PathId = pathId;
            record = Camera as IRecorderInfo;
            if (record != null)
            {
                if (!isExport)
                    PlaybackStream = Camera?.CreatePlaybackChannel();
                else
                    PlaybackStream = Camera?.CreateExportChannel();
                reader = PlaybackStream?.Reader as IReader;
            }
            if (initFrame != null)
                UpdateStreamInfo(initFrame);
            taskInitialize = new TaskRefresh<DateTime>(InitReader);

            thReader = new ThreadRunner($"Playback source {cam}", OnReading, Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.Video, 0);
        }
        /// <summary>
        /// Ready means a reader exists, a play state is set, budget remains and no initialization
        /// is running. CanRead applies the same test for the reader thread.
        /// </summary>
        public override bool IsReady
        {
            get
            {
                if (reader == null)
                    return false;
                else if (!IsPlay)
                    return false;
                else if (framesCount > 0 && !IsInitializing)
                    return true;
                else
                    return false;
            }
        }
        System.DateTime timeCreate = DateTime.Now;

        public bool IsPlay
        {
            get
            {
                if (State == ECameraState.ForwardPlay || State == ECameraState.BackwardPlay)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        public bool IsInitialized
        {
            get
            {
                return (reader?.IsInitialize ?? false);
            }
        }
        bool IsInitializing { get => taskInitialize.IsWorking || _initializing; }
        /// <summary>
        /// Also true when there is no reader, because IsInitialized then falls back to false.
        /// </summary>
        bool InitFail { get => !IsInitializing && !IsInitialized; }
        bool CanRead
        {
            get
            {
                if (reader == null)
                    return false;
                else if (!IsPlay)
                    return false;
                else if (framesCount > 0 && !IsInitializing)
                    return true;
                else
                    return false;
            }
        }
        bool IsForwardDirection { get => State != ECameraState.BackwardPlay; }

        SemaphoreSlim _sync = new SemaphoreSlim(1,1);

        public ICameraStream Stream { get => PlaybackStream; }
        public IPlaybackStream PlaybackStream { get; protected set; }
        /// <summary>
        /// Starts the reader thread, then positions the reader at timeStart, also passing its hour,
        /// minute and second. Clearing _initializing last keeps CanRead false until positioning
        /// returns.
        /// </summary>
        private void InitReader(DateTime timeStart)
        {
            thReader?.Run();
            reader?.Initialize(timeStart, timeStart.Hour, timeStart.Minute, timeStart.Second);
            _initializing = false;
        }
        /// <summary>
        /// The lock serialises concurrent calls. Resetting framesCount to 0 stops reading until the
        /// caller sets a new budget. Clearing FirstVideoFrame makes FullFrameOnly true again, so
        /// playback resumes on a full frame.
        /// </summary>
        private void Initialize(DateTime time)
        {

            lock (_syncInit)
            {
                _initializing = true;
                TimeInit = time;
                framesCount = 0;
                FirstVideoFrame = false;
                taskInitialize.Refresh(time);
            }
        }
        ThreadRunner thReader = null;
        /// <summary>
        /// One reader pass prefetches a frame into the empty slot, then waits up to 100 ms for
        /// GetNextFrame to release the semaphore. An exception pauses the pass for 100 ms.
        /// </summary>
        private void OnReading()
        {
            try
            {
                if (CanRead && nextFrame == null)
                {
                    nextFrame = ReadNextFrame();
                }
                _sync.Wait(100);
            }
            catch (Exception)
            {
                Thread.Sleep(100);
            }
        }

        DataFrame nextFrame = null;
        /// <summary>
        /// Hands over the prefetched frame and releases the semaphore, so the reader thread refills
        /// the slot at once instead of waiting out its 100 ms. Returns null while the slot is
        /// empty.
        /// </summary>
        protected override DataFrame GetNextFrame()
        {
            if (nextFrame != null)
            {
                var n = nextFrame;
                nextFrame = null;
                _sync.Release();
                return n;
            }
            return null;
        }
        /// <summary>
        /// Loops until it has a frame to return or the reader runs dry; a null frame sets the state
        /// to Stopped and ends the loop. Skipped audio does not end the loop, so the next frame is
        /// read straight away.
        /// </summary>
        DataFrame ReadNextFrame()
        {
            DataFrame df = null;
            do
            {
                // After a failed initialization, while budget remains, a placeholder P frame with
                // no data, stamped with TimeInit, is produced instead of reading. Each placeholder
                // uses up budget.
                if (InitFail && framesCount > 0)
                {
                    DataFrame fakeFrame = new DataFrame(new HeadFrameVideo()
                    {
                        FrameType = FrameType.FRAME_P_NequalI
                    }, null);
                    fakeFrame.DataTimeStamp = TimeInit;
                    df = fakeFrame;
                }
                else if (State == ECameraState.ForwardPlay)
                {
                    // Forward play reads on from the reader's current position. Backward play
                    // steps to the previous full frame.
                    if (FullFrameOnly)
                        df = reader.GetNextFullVideo(DateTime.MinValue);
                    else
                        df = reader.GetNextFrame(DateTime.MinValue);
                }
                else if (State == ECameraState.BackwardPlay)
                    df = reader.GetPrevFullFrame();

                if (df != null)
                {
                    switch (df.head.StreamType)
                    {
                        case StreamType.Video:
                            timeLastFrame = df.DataTimeStamp;
                            // A full frame marks the start of decodable video and may update the
                            // stream description.
                            if (df.IsFullFrame)
                            {
                                FirstVideoFrame = true;
                                UpdateStreamInfo(df);
                            }
                            // Only video from the first full frame on, and placeholder frames, count
                            // against the frame budget. Other frames returned before that cost nothing.
                            if (FirstVideoFrame || InitFail)
                                framesCount--;
                            // Recorded time of the latest video frame, which the session adapter
                            // reports as its last start stamp.
                            TimeLastVideo = df.DataTimeStamp;
                            return df;

                        case StreamType.Audio:
                            // Audio is returned only when enabled and never costs budget.
                            // Otherwise the loop reads on.
                            if (AudioEnable)
                            {
                                UpdateStreamInfo(df);
                                return df;
                            }
                            break;
                        // DIO frames are always passed on and count against the budget.
                        case StreamType.DIO:
                            framesCount--;
                            return df;
                    }
                }
                else
                    State = ECameraState.Stopped;
            } while (df != null);

            return null;
        }
        /// <summary>
        /// Writes the frame's video or audio format into StreamInfo, creating a description when
        /// there is none. The final assignment raises StreamChanged through the base setter.
        /// </summary>
        private void UpdateStreamInfo(DataFrame df)
        {
            bool needChange = false;
            if (streamInfo != null)
            {
                if (df.IsVideoFrame)
                {
                    if ((df.VideoHeader.Resolution.Width != streamInfo.VideoWidth ||
                        df.VideoHeader.Resolution.Height != streamInfo.VideoHeight) ||
                        df.VideoHeader.Codec != streamInfo.VideoCodec)
                        needChange = true;
                }
                else if (df.head.StreamType == Quasaren.Common.Enums.StreamType.Audio)
                {
                    if (df.AudioHeader.BitsPerSample != streamInfo.AudioBits || df.AudioHeader.Codec != streamInfo.AudioCodec ||
                        df.AudioHeader.SamplingFrequency != streamInfo.AudioSampling ||
                        df.AudioHeader.Channel != streamInfo.AudioChannels)
                    {
                        needChange = true;
                    }
                }
            }
            else
                needChange = true;
            if (needChange)
            {
                var osi = StreamInfo;
                if (osi == null)
                    osi = new StreamDescribe();
                if (df.IsVideoFrame)
                {
                    osi.Path = PathId;
                    osi.VideoCodec = df.VideoHeader.Codec;
                    osi.VideoWidth = df.VideoHeader.Resolution.Width;
                    osi.VideoHeight = df.VideoHeader.Resolution.Height;
                }
                else if (df.head.StreamType == Quasaren.Common.Enums.StreamType.Audio)
                {
                    osi.AudioBits = df.AudioHeader.BitsPerSample;
                    osi.AudioCodec = df.AudioHeader.Codec;
                    osi.AudioChannels = df.AudioHeader.Channel;
                    osi.AudioSampling = df.AudioHeader.SamplingFrequency;
                }
                StreamInfo = osi;
            }
        }
        /// <summary>
        /// Чтение записями время timeStart, в количестве count
        /// </summary>
        /// <param name="timeStart">Момент старта</param>
        /// <param name="count">Количество данных для чтения</param>
        public void PlayForward(DateTime timeStart, int count)
        {
            // When IsMinOrMax flags timeStart, the current position is kept and only the budget
            // and direction are renewed.
            if (!timeStart.IsMinOrMax())
            {
                // The reader is repositioned when the time changes, when count is 0, or when the
                // last initialization failed. For example, PlayForward(t, 0) reinitializes at t
                // with a budget of 1, and a following PlayForward(t, 25) keeps the position and
                // continues with 25 frames.
                if (timeStart != TimeInit || count == 0 || InitFail)
                {
                    Initialize(timeStart);
                    if (count < 1)
                        count = 1;
                    // A remote reader is switched to download mode on each reinitialization.
                    if (reader is IRemoteReader r)
                        r.DownloadMode = true;
                }
            }
            TimestampDataRequest = DateTime.Now;
            // The budget is set after Initialize, which zeroed it, so reading resumes with the
            // requested count.
            framesCount = count;
            State = ECameraState.ForwardPlay;
        }
        /// <summary>
        /// Чтение записями время timeStart, в количестве count
        /// </summary>
        /// <param name="timeStart">Момент старта</param>
        /// <param name="count">Количество данных для чтения</param>
        public void PlayBackward(DateTime timeStart, int count)
        {
            // Follows the same rules as PlayForward but does not switch a remote reader to
            // download mode. Frames then come from GetPrevFullFrame.
            if (!timeStart.IsMinOrMax())
            {
                if (timeStart != TimeInit || count == 0 || InitFail)
                {
                    Initialize(timeStart);
                    if (count < 1)
                        count = 1;
                }
            }
            TimestampDataRequest = DateTime.Now;
            framesCount = count;
            State = ECameraState.BackwardPlay;
        }
        public override Command.Command CreateDataMessage(string path, DataFrame df)
        {
            var pkg = PlaybackDataPackage.Create(df);
            pkg.StreamPath = path;
                return Command.Command.CreateAnswer(CommandParameters.PlaybackData, pkg);
        }
        /// <summary>
        /// Returns the Stamp of each entry in the reader's date list, or null when the reader
        /// returns null.
        /// </summary>
        public List<DateTime> GetDaysWithRecodrs()
        {
            var list = reader.GetDatesAvaiableList();
            if (list != null)
            {
                var listTime = new List<DateTime>();
                foreach (var item in list)
                {
                    listTime.Add(item.Stamp);
                }
                return listTime;
            }
            return null;
        }
        public List<RecHour> GetRecordsList(DateTime from, DateTime to) => GetRecordsList(from, to, reader);
        /// <summary>
        /// Builds one RecHour per hour step from from to to, or returns null when from is after to.
        /// Each step adds an hour and then sets the minute and second to those of to, so 10:15:00
        /// to 12:40:00 gives 10:15, 11:40 and 12:40.
        /// </summary>
        public static List<RecHour> GetRecordsList(DateTime from, DateTime to, IReader reader)
        {
            if (from <= to)
            {
                List<RecHour> list = new List<RecHour>();
                DateTime curDay = from;
                Day day = new Day();
                for (; curDay <= to; curDay = curDay.AddHours(1), curDay = new DateTime(curDay.Year, curDay.Month, curDay.Day, curDay.Hour, to.Minute, to.Second, curDay.Kind))
                {
                    // The day's data is loaded through FillDay only when the step reaches a date
                    // different from the cached day. A range over midnight therefore reads each
                    // day once.
                    if (curDay.ClipToDay() != day.DayStamp.ClipToDay())
                    {
                        day = new Day();
                        reader.FillDay(curDay, ref day, false);
                        day.DayStamp = curDay;
                    }
                    RecHour recHour = new RecHour();
                    recHour.Time = curDay;

                    int hour = curDay.Hour;
                    // Copies each recorded minute of this hour. A missing hour or minute is left
                    // unset.
                    for (int minute = 0; minute < 60; minute++)
                    {
                        if (day.Hours[hour] != null)
                            if (day.Hours[hour].minuts[minute] != null)
                                recHour.SetMinute(day.Hours[hour].minuts[minute], minute);
                    }
                    list.Add(recHour);
                }
                return list;
            }
            return null;
        }
        /// <summary>
        /// Stops the reader thread, then releases and drops the reader. IsReady and CanRead are
        /// false from then on because the reader is null.
        /// </summary>
        public override void Close()
        {
            thReader?.Stop();
            if (reader != null)
                reader.Release();
            reader = null;
            base.Close();
        }
    }

    /// <summary>
    /// Plays back through the playback stream's data buffer, using the same cursor, first-frame and
    /// fps logic as LiveSource. It is ready only while the stream reports that it is playing.
    /// </summary>
    public class PlaybackSourceWithPlayer : StreamSource, IPlaybackSource
    {
        int timeoutRequest = 3000;
        int nextID = 0;
        int fpsRequest = 0;
        bool audioRequest = false;
        bool isPlay = false;
        DataFrame lastVideoFrame = null;
        /// <summary>
        /// Keep-alive is always on here, so pulling frames keeps renewing TimestampDataRequest.
        /// </summary>
        bool _keepAlive = true;

        bool WaitForFirstFrame { get; set; } = true;

        public PlaybackSourceWithPlayer(IPlaybackStream cam, string pathId, DataFrame initFrame = null, bool enableAudio = false) : base(cam as ICamera)
        {
            this.StreamInfo = cam.StreamInfo;
            PathId = pathId;
            audioRequest = enableAudio;
            // A StreamPlayer is attached only if the stream has none. Player reads and writes the
            // stream's own player.
            if (Player == null)
                Player = new WebServer.Video.StreamPlayer(cam);
        }

        /// <summary>
        /// As in LiveSource, a timed-out request closes the source while this property is being
        /// read.
        /// </summary>
        public override bool IsReady
        {
            get
            {
                bool res = false;
                if (this.PlaybackStream.IsPlaying)
                    res = true;
                if (res)
                {
                    if (Time.IsTimeout(timeoutRequest * 0.001, TimestampDataRequest))
                    {
                        res = false;
                        OnStopLive();
                    }
                }
                return res;
            }
        }

        public override StreamDescribe StreamInfo
        {
            get
            {
                return base.StreamInfo;
            }
            protected set => base.StreamInfo = value;
        }
        public IPlaybackStream PlaybackStream { get => Camera as IPlaybackStream; }
        public ICameraStream Stream { get => Camera; }

        public IPlayer Player
        {
            get=> PlaybackStream.Player;
            set=> PlaybackStream.Player = value;
        }

        protected override DataFrame GetNextFrame()
        {
            // Unlike LiveSource, the keep-alive here does not set IsWatching.
            if (_keepAlive)
            {
                if (TimestampDataRequest.IsTimeout(1000))
                    Alive();
            }

            // Applies the same backlog skip as LiveSource: below 50 percent free from the cursor,
            // jump to the newest frame.
            if (Stream.DataBuffer.IsFreeProcent(nextID) < 50)
                nextID = Stream.DataBuffer.LastAddFrame;

            int lastID = 0;
            int index = nextID;
            DataFrame df = Stream.DataBuffer.GetFrame(index, ref lastID, false) as DataFrame;
            if (lastID > 0)
                nextID = lastID;

            if (df != null)
            {
                if (WaitForFirstFrame)
                {
                    if (df.IsVideoFrame && df.IsFullFrame)
                        WaitForFirstFrame = false;
                    else
                        df = null;
                }
                switch (df?.head.StreamType)
                {
                    case Quasaren.Common.Enums.StreamType.Video:
                        // Above 0 fps, only full frames no closer than 1/fps seconds are passed.
                        // Otherwise a delta frame must follow the last delivered FrameId with no
                        // gap.
                        if (fpsRequest > 0)
                        {
                            if (df.IsFullFrame)
                            {
                                UpdateStreamInfo(df);
                                bool isNext = true;
                                if (lastVideoFrame != null)
                                {
                                    isNext = Time.IsTimeout(1.0d / fpsRequest, lastVideoFrame.DataTimeStamp, df.DataTimeStamp);
                                }
                                if (isNext)
                                {
                                    lastVideoFrame = df;
                                    return df;
                                }
                            }
                        }
                        else
                        {
                            if (!df.IsFullFrame)
                            {
                                if (lastVideoFrame == null || (lastVideoFrame.FrameId + 1) != df.FrameId)
                                {
                                    WaitForFirstFrame = true;
                                    return null;
                                }
                            }
                            lastVideoFrame = df;
                            return df;
                        }
                        break;
                    case StreamType.Audio:
                        if (audioRequest)
                        {
                            UpdateStreamInfo(df);
                            return df;
                        }
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// Frames are packed as live data, not playback data.
        /// </summary>
        public override Command.Command CreateDataMessage(string path, DataFrame df)
        {
            var pkg = LiveDataPackage.Create(df);
            pkg.StreamPath = path;
            return Command.Command.CreateAnswer(CommandParameters.LiveData, pkg);
        }
        private void UpdateStreamInfo(DataFrame df)
        {
            bool needChange = false;
            if (StreamInfo != null)
            {
                if (df.IsVideoFrame)
                {
                    if ((df.VideoHeader.Resolution.Width != StreamInfo.VideoWidth ||
                        df.VideoHeader.Resolution.Height != StreamInfo.VideoHeight) ||
                        df.VideoHeader.Codec != StreamInfo.VideoCodec)
                        needChange = true;
                }
                else if (df.head.StreamType == Quasaren.Common.Enums.StreamType.Audio)
                {
                    if (df.AudioHeader.BitsPerSample != StreamInfo.AudioBits || df.AudioHeader.Codec != StreamInfo.AudioCodec ||
                        df.AudioHeader.SamplingFrequency != StreamInfo.AudioSampling ||
                        df.AudioHeader.Channel != StreamInfo.AudioChannels)
                    {
                        needChange = true;
                    }
                }
            }
            else
                needChange = true;
            if (needChange)
            {
                var osi = StreamInfo;
                if (osi == null)
                    osi = new StreamDescribe();
                if (df.IsVideoFrame)
                {
                    osi.Path = PathId;
                    osi.VideoCodec = df.VideoHeader.Codec;
                    osi.VideoWidth = df.VideoHeader.Resolution.Width;
                    osi.VideoHeight = df.VideoHeader.Resolution.Height;
                }
                else if (df.head.StreamType == Quasaren.Common.Enums.StreamType.Audio)
                {
                    osi.AudioBits = df.AudioHeader.BitsPerSample;
                    osi.AudioCodec = df.AudioHeader.Codec;
                    osi.AudioChannels = df.AudioHeader.Channel;
                    osi.AudioSampling = df.AudioHeader.SamplingFrequency;
                }
                StreamInfo = osi;
            }
        }
        /// <summary>
        /// Arms the source as LiveSource does. A source that is not ready restarts at cursor 0, and
        /// the RTP connection count rises once until Close.
        /// </summary>
        public void RequestData(int timeout, int fps, bool enableAudio)
        {
            if (!IsReady)
                nextID = 0;
            timeoutRequest = timeout;
            fpsRequest = fps;
            audioRequest = enableAudio;
            TimestampDataRequest = DateTime.Now;
            if (!isPlay)
            {
                isPlay = true;
                RtpStream?.ActiveConnectionCountIncrease();
            }
        }
        void OnStopLive()
        {
            Close();
        }

        public override void Close()
        {
            if (isPlay)
            {
                isPlay = false;
                RtpStream?.ActiveConnectionCountDecrease();
            }
            base.Close();
        }

    }


}
