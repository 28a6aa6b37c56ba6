/*
 * Streams recorded playback from a remote device channel into an in-memory frame queue and hands
 * the frames out oldest first. The constructor reserves a connection slot through the device's
 * PlaybackControl. It also starts a background loop that releases the playback session whenever
 * the queue holds 100 frames. BufferGetFrame requests a new session, resuming at the last accepted
 * video timestamp, once 50 or fewer frames remain, and that session's callback AddFrameToBuffer
 * refills the queue. Initialize repositions playback by resetting the queue, the frame counters
 * and the start time, then waits for the first callback. Release stops the loop and frees both the
 * slot and the session, and after it no slot can be reserved again.
 */
using Seldelor.Utilities.Date;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Playback;
using static Quasaren.Common.Root;
using Quasaren.Vss.Enums;
using BelvoRix;
using static BelvoRix.JsonModels.JsonModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace NvrRs
{
    public class NvrRsReader : IStreamReader
    {
        private const int _maxPlaybackInitializationTime = 5000;        // maximum time that player is allowed to wait until playback begins, in miliseconds

        /// <summary>
        /// Above this count the queue is cleared outright, both before a frame is taken and after a
        /// frame is added.
        /// </summary>
        private const int _criticalSizeForBuffer = 500;
        /// <summary>
        /// At 50 frames or fewer, BufferGetFrame asks for a new session. At 100 or more, the
        /// background loop releases the session and BufferAddFrame refuses new frames.
        /// </summary>
        private const int _minimumBufferSize = 50;
        private const int _maximumBufferSize = 100;
        public int BufferLoad { get; } = _maximumBufferSize;

        [XmlIgnore]
        public bool IsExportReader { get; } = false;

        public double ReadingSpeed { get; set; } = 1;
        public ReaderState State { get; } = ReaderState.stop;

        public DateTime RecordFrom { get; } = DateTime.MinValue;
        public DateTime RecordTo { get; } = DateTime.MaxValue;

        NvrRsChannel channel;
        BelvoRix.NvrRsWrapper deviceRs;
        private bool work = false;
        private bool released = false;

        private List<DataFrame> Buffer = new List<DataFrame>();
        /// <summary>
        /// Serves two purposes: it is the lower bound for accepted frames of every stream type, and
        /// it is the position from which refill sessions resume. Only accepted video frames advance
        /// it.
        /// </summary>
        DateTime LastVideFrameTimeStamp = DateTime.Now;

        [NonSerialized]
        private bool limitConnectionsExceeded = true;
        private bool isInitialize = false;

        /// <summary>
        /// Per-stream counters stamped onto accepted frames; Initialize resets them to 0.
        /// </summary>
        uint frameIdVideo = 0;
        uint frameIdAudio = 0;
        uint frameIdEvent = 0;

        public NvrRsReader(NvrRsChannel channel, NvrRsWrapper deviceRs, bool exportReader = false)
        {
            IsExportReader = exportReader;
            this.channel = channel;
            this.deviceRs = deviceRs;
            // The result is not checked here; a failed reservation shows up only through
            // IsLimitConnectionsExceeded.
            TryReserveConnectionChannel();
            work = true;
            // Polls every 5 ms until Release clears work, releasing the session each time the
            // queue is full so the device stops feeding frames.
            var t = new System.Threading.Tasks.Task(() =>
            {
                while (work)
                {
                    if (BufferIsFull())
                        deviceRs.Playback.ReleasePlaybackSession(this);
                    System.Threading.Thread.Sleep(5);
                }
            });
            t.Start();
        }

        private void BufferAddFrame(DataFrame df)
        {
            try
            {
                // A frame stamped earlier than the last accepted video frame is dropped. For
                // example, after Initialize at 10:15:30, any frame stamped 10:15:29 is rejected.
                if (df != null)
                    if (df.DataTimeStamp >= LastVideFrameTimeStamp)
                    {
                        // The full check, the Id assignment and the Add happen under one lock, so
                        // the counters advance only for frames that are actually queued.
                        lock (Buffer)
                        if (!BufferIsFull())
                        {
                            // Other stream types keep whatever Id the frame already carries.
                            switch (df.head.StreamType)
                            {
                                case StreamType.Video:
                                    df.head.Id = GetNewFrameIdVideo();
                                    break;
                                case StreamType.Audio:
                                    df.head.Id = GetNewFrameIdAudio();
                                    break;
                                case StreamType.Event:
                                    df.head.Id = GetNewFrameIdEvent();
                                    break;
                            }
                            Buffer.Add(df);
                            if (BufferReachedCriticalSize())
                                Buffer.Clear();

                            if (df.IsVideoFrame)
                                LastVideFrameTimeStamp = df.DataTimeStamp;
                        }
                    }


            }
            catch
            { }
        }

        /// <summary>
        /// These properties return lambdas and are invoked with () at each use, so every call reads
        /// the current Count.
        /// </summary>
        private Func<bool> BufferReachedCriticalSize { get => () => Buffer.Count > _criticalSizeForBuffer; }
        private Func<bool> BufferReachedMinimumSize { get => () => Buffer.Count <= _minimumBufferSize; }
        private Func<bool> BufferIsFull { get => () => Buffer.Count >= _maximumBufferSize; }

        private DataFrame BufferGetFrame()
        {
            try
            {
                // reached critical Size
                lock (Buffer)
                if (BufferReachedCriticalSize())
                    Buffer.Clear();
                // Requests a session that resumes at the last accepted video timestamp, with
                // AddFrameToBuffer as the frame callback.
                if (BufferReachedMinimumSize())
                    deviceRs.Playback.CreatePlaybackSession(AddFrameToBuffer, channel.Index, LastVideFrameTimeStamp, this);

                lock (Buffer)
                if (Buffer.Count > 0)
                {
                    // Frames leave in arrival order, oldest first. An empty queue or any exception
                    // yields null.
                    var frame = Buffer[0];
                    Buffer.Remove(frame);
                    return frame;
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        private bool CheckConnection()
        {
            lock (this)
            {
                // Reports false when the device is disconnected or when no connection slot is
                // held.
                if (!channel.Device.IsConnected)
                    return false;

                if (IsLimitConnectionsExceeded)
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsLimitConnectionsExceeded
        {
            get
            {
                return limitConnectionsExceeded;
            }
            private set
            {
                limitConnectionsExceeded = value;
            }
        }

        private bool TryReserveConnectionChannel()
        {
            // Once released, the reader never re-registers, and the flag keeps its last value.
            if (released)
                return false;

            if (channel.Device.PlaybackControl.RegisterReader(this, IsExportReader))
                IsLimitConnectionsExceeded = false;
            else
                IsLimitConnectionsExceeded = true;

            return !IsLimitConnectionsExceeded;
        }

        public int FillDay(DateTime date, ref Day SharedDay, bool onlyCache)
        {
            // A failed connection check returns 0, which GetRecordDetails treats as a signal to
            // stop.
            if (!CheckConnection())
                return 0;

            try
            {
                List<details_status_json> details = deviceRs.Recordings.GetRecordingsDetailsForSpecificDay(date, channel.Index);
                SharedDay.DayStamp = date;
                // Clear runs after DayStamp is set and before the new entries are added.
                SharedDay.Clear();
                foreach (var f in details)
                {
                    MinSecDetail.SecDetail secDetail = new MinSecDetail.SecDetail();
                    secDetail.Writed = true;

                    // Type values are compared for exact equality, not tested as bits. A value of
                    // 6, for example, matches none of these and sets only Writed.
                    if (f.type == 2L)
                        secDetail.Panic = true;
                    if (f.type == 4L)
                        secDetail.Motion = true;
                    if (f.type == 8L)
                        secDetail.Alarm = true;
                    if (
                        f.type == 2147483647L ||
                        f.type == 128L ||
                        f.type == 131072L ||
                        f.type == 262144L ||
                        f.type == 65536L ||
                        f.type == 1048576L)
                        secDetail.AnalyticDetected = true;

                    SharedDay.FillInfo(secDetail, f.From(), f.To());

                }
            }
            catch (Exception ex)
            {
                // A fetch error is written to the console and 1 is still returned, so SharedDay
                // may be empty or only partly filled.
                Console.WriteLine(ex);
            }


            return 1;
        }

        public List<DateTimeAndCount> GetDatesAvaiableList()
        {
            // Returns null when the connection check fails, and an empty list when the device
            // returns no dates.
            if (!CheckConnection())
                return null;

            List<DateTimeAndCount> days = new List<DateTimeAndCount>();
            List<DateTime> dates = channel.NvrRsDevice.DeviceRs.Recordings.GetRecordingsDaysForSpecificChannel(channel.Index, 1000);
            dates?.ForEach(x => days.Add(new DateTimeAndCount(x)));
            return days;
        }

        const int MaxWaitTimeMs = 3000;
        /// <summary>
        /// Busy-polls BufferGetFrame without sleeping for up to 3000 ms, and returns null if
        /// nothing arrives in that time.
        /// </summary>
        public DataFrame GetNextFrame(DateTime minDateTime)
        {
            var t = DateTime.Now;
            do
            {
                var frame = BufferGetFrame();
                if (frame != null)
                    return frame;

            } while (t.AddMilliseconds(MaxWaitTimeMs) > DateTime.Now);
            return null;
        }

        /// <summary>
        /// Frames that are not full frames are dequeued and discarded while searching, so later
        /// GetNextFrame calls never see them.
        /// </summary>
        public DataFrame GetNextFullVideo(DateTime minDateTime)
        {
            var t = DateTime.Now;
            do
            {
                var frame = BufferGetFrame();
                if (frame != null && frame.IsFullFrame)
                    return frame;

            } while (t.AddMilliseconds(MaxWaitTimeMs) > DateTime.Now);
            return null;
        }


        internal void AddFrameToBuffer(int ChannelIndex, BelvoRix.PInvoke.RsPInvoke.RSFrameHead Head, byte[] frameData)
        {
            // The first callback after Initialize sets this flag, which ends the wait in
            // waitForInitialization.
            IsInitialize = true;

            var df = channel.NvrRsDevice.CreateFrame(Head, frameData, true);
            BufferAddFrame(df);
        }

        /// <summary>
        /// Steps run in this order: connection check, clear the initialized flag, release the
        /// current session, empty the queue, set the start stamp, zero the counters, open a new
        /// session, then wait. For example, hour 10, min 15 and sec 30 on selectDay's date give a
        /// start stamp of 10:15:30 on that day.
        /// </summary>
        public void Initialize(DateTime selectDay, int hour, int min, int sec)
        {
            if (!CheckConnection())
                return;
            IsInitialize = false;

            // Release All session
            deviceRs.Playback.ReleasePlaybackSession(this);
            lock (Buffer)
            Buffer.Clear();
            LastVideFrameTimeStamp = new DateTime(selectDay.Year, selectDay.Month, selectDay.Day, hour, min, sec);

            frameIdAudio = 0;
            frameIdEvent = 0;
            frameIdVideo = 0;
            deviceRs.Playback.CreatePlaybackSession(AddFrameToBuffer, channel.Index, LastVideFrameTimeStamp, this);

            // The wait result is discarded; callers read IsInitialize (or IsInitialized)
            // afterwards.
            waitForInitialization(Setup.Nvr4000ReaderTimeout);
        }
        /// <summary>
        /// Checks every 5 ms and returns true as soon as a frame callback has arrived, or false
        /// after WaitMiliscecond milliseconds; a 2000 ms limit allows about 400 checks.
        /// </summary>
        public bool waitForInitialization(int WaitMiliscecond)
        {
            try
            {
                var t = DateTime.Now;
                do
                {
                    if (IsInitialize)
                        return true;

                    System.Threading.Thread.Sleep(5);

                } while (t.AddMilliseconds(WaitMiliscecond) > DateTime.Now);
                return false;

            }
            catch { }
            return false;
        }
        /// <summary>
        /// Runs only once: clearing work ends the background loop on its next pass, and released
        /// makes TryReserveConnectionChannel refuse from then on.
        /// </summary>
        public void Release()
        {
            if (!released)
            {
                work = false;
                channel.NvrRsDevice.PlaybackControl.ReleaseReader(this);
                released = true;
                deviceRs.Playback.ReleasePlaybackSession(this);
                deviceRs.Playback.RemoveSessionsFromList();
            }
        }

        public ICamera ChannelLive => channel;

        /// <summary>
        /// The counter increments before returning, so the first Id after a reset is 1.
        /// </summary>
        public uint GetNewFrameIdVideo()
        {
            frameIdVideo++;
            return frameIdVideo;
        }

        public uint GetNewFrameIdAudio()
        {
            frameIdAudio++;
            return frameIdAudio;
        }

        public uint GetNewFrameIdEvent()
        {
            frameIdEvent++;
            return frameIdEvent;
        }

        public bool IsInitialize { get => isInitialize; set => isInitialize = value; }

        public bool IsRemoteReader => true;

        /// <summary>
        /// Always reads false, and the setter ignores any value.
        /// </summary>
        public bool OverwriteReading { get => false; set { } }

        /// <summary>
        /// This reader keeps only a forward queue of frames, so file-header and backward-navigation
        /// members return neutral values (null, false or DateTime.MinValue).
        /// </summary>
        public object GetChecksumFromFileHeader(string path)
        {
            return null;
        }


        public bool SetNextStream()
        {
            return false;
        }
        public DateTime GetBeginTimeFromFileHeader(string path)
        {
            return DateTime.MinValue;
        }
        public DateTime GetEndTimeFromFileHeader(string path)
        {
            return DateTime.MinValue;
        }

        public DataFrame GetPrevFullFrame()
        {
            return null;
        }
        public DataFrame GetPrevFullFrame(DateTime timeMax)
        {
            return null;
        }

        // IReader's file-reader members, which a remote reader does not serve (as in DvrHDReader).
        public string ActiveFileName => throw new NotSupportedException();

        public long ActivePosition => throw new NotSupportedException();

        public DateTime LastStamp => throw new NotSupportedException();

        public Day OneDay { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public DateTime GetTimeNearFrame(DateTime time)
        {
            throw new NotSupportedException();
        }

        public void FillMin(ref ISecInfoFrame[] secounds, DateTime time)
        {
            throw new NotSupportedException();
        }

        public int GetNextFrame(ref IDataItem item, DateTime minDateTime)
        {
            throw new NotSupportedException();
        }

        public int GetNextFullFrame(ref IDataItem item)
        {
            throw new NotSupportedException();
        }

        public int GetPrevFrame(ref IDataItem item)
        {
            throw new NotSupportedException();
        }

        public int GetPrevFullFrame(ref IDataItem item)
        {
            throw new NotSupportedException();
        }
        public bool IsInitialized => IsInitialize;
        public int BufferSize { get; }
        public ICameraStream Stream => ChannelLive;
        public bool EnableAudio { get; set; }

        /// <summary>
        /// The time of day inside selectDay becomes the start position, and the return value
        /// reports whether a frame callback arrived in time.
        /// </summary>
        public bool Initialize(DateTime selectDay, int timeout = _maxPlaybackInitializationTime)
        {
            Initialize(selectDay, selectDay.Hour, selectDay.Minute, selectDay.Second);
            return IsInitialized;
        }

        public List<DateTime> GetAvailableDays()
        {
            // A null date list from GetDatesAvaiableList propagates as null.
            return GetDatesAvaiableList()?.Select(x => x.Stamp).ToList();
        }

        public RecRange GetRecordDetails(DateTime from, DateTime to)
        {
            RecRange range = new RecRange();
            // Walks whole days starting at from.TrimToDay() while the day start is not after to.
            // For example, 13:00 on one day through 09:00 two days later covers three days. The
            // loop stops early once FillDay returns 0.
            for (var d = from.TrimToDay(); d <= to; d = d.AddDays(1))
            {
                var day = new Day();
                if (FillDay(d, ref day, false) < 1)
                {
                    // Cancel
                    break;
                }
                range.AddRange(day.ToRange());
            }
            return range;
        }
    }
}
