/*
 * Plays back recorded footage from one DVR channel through the native record-play API and answers
 * record-index queries for the same channel. StartPlayback opens a session from two seconds before
 * LastVideFrameTimeStamp, and RecordPlayDataCallback turns each native packet into a DataFrame
 * that BufferAddFrame appends to Buffer. GetNextFrame and GetNextFullVideo take frames from the
 * front of Buffer. Buffer size controls the session: above 100 frames a stop is started, and below
 * 50 at read time a start is requested, which resumes just after the last delivered video frame.
 * playbackStatus, guarded by syncObjct, moves Stopped → Processing → Played and back. FillDay and
 * GetDatesAvaiableList fire RSNetQueryRecord, wait briefly, then read lists that the query
 * callbacks filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Quasaren.Devices.DvrHD.rsNet;
using rsNet = Quasaren.Devices.DvrHD.rsNet;
using static Quasaren.Devices.DvrHDAnalog.rsPlay;

using Seldelor.Utilities.Date;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Playback;
using Quasaren.Vss.Enums;

namespace Quasaren.Devices.DvrHDAnalog
{
    public class DvrHDReader : IStreamReader, IReader, IPlaybackReader
    {
        public PlaybackStatus playbackStatus { get; set; } = PlaybackStatus.Stopped;
        /// <summary>
        /// Queue of frames filled from the native data callback and drained from index 0 by
        /// BufferGetFrame; each add, remove and clear takes its lock.
        /// </summary>
        List<DataFrame> Buffer = new List<DataFrame>();

        /// <summary>
        /// Runs on the native callback. The LastVideFrameTimeStamp cutoff drops the overlap that a
        /// restarted session sends again: with the last video at 10:00:05 and a restart from
        /// 10:00:03, frames stamped up to 10:00:05 are discarded. The comparison is strict, so a
        /// frame with the same stamp as the last video frame is dropped too.
        /// </summary>
        private void BufferAddFrame(DataFrame df)
        {
            //в буфер попадают только кадры новее последнего видеокадра
            if (df.DataTimeStamp > LastVideFrameTimeStamp)
            {
                // Ids come from per-type counters that Initialize resets to 0, so numbering
                // restarts at 1 after each seek; frames of any other stream type keep the Id they
                // were created with.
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
                lock (Buffer)
                    Buffer.Add(df);
                // Only video frames move the cutoff, so audio and event frames are filtered
                // against the latest video time.
                if (df.IsVideoFrame)
                    LastVideFrameTimeStamp = df.DataTimeStamp;
            }

            // Checked even when the frame was dropped. StopPlayback does nothing unless the state
            // is Played, so the extra threads started while Buffer stays above 100 have no effect
            // once a stop has begun.
            if (Buffer.Count > 100)
            {
                Thread t = new Thread(this.StopPlayback);
                t.Start();
            }
        }

        /// <summary>
        /// Returns the oldest frame, or null when Buffer is empty, so callers poll. The dt argument
        /// is not read.
        /// </summary>
        private DataFrame BufferGetFrame(DateTime dt)
        {
            //если в Buffer недостаточно кадров запускаем воспроизведение
            if (Buffer.Count < 50)
            {
                Thread t = new Thread(this.StartPlayback);
                t.Start();
            }
            lock (Buffer)
            {
                if (Buffer.Count > 0)
                {
                    DataFrame df = Buffer[0];
                    Buffer.Remove(df);
                    return df;
                }
            }
            return null;
        }

        /// <summary>
        /// Serializes session start and stop. Processing marks a transition in progress, which lets
        /// the unlocked checks at the top of StartPlayback and StopPlayback return early.
        /// </summary>
        private object syncObjct = new object();
        private void StartPlayback()
        {
            if (playbackStatus == PlaybackStatus.Processing) return;
            lock (syncObjct)
            {
                if (playbackStatus == PlaybackStatus.Stopped)
                {
                    playbackStatus = PlaybackStatus.Processing;
                    StopCallback = false;
                    // The play instance is created before the network session and is destroyed
                    // again if the session cannot be opened.
                    m_iPlayID = rsPlay.NativeMethods.RSPlayCreatePlayInstance(rsPlay.NativeConstants.PLAY_NETFILE_TYPE);
                    rsPlay.NativeMethods.RSPlaySetPlayWnd(m_iPlayID, 0);

                    // DateTime.MinValue.AddSeconds(-2) would throw ArgumentOutOfRangeException.
                    // Moving the value to MinValue + 3 s makes the next line give MinValue + 1 s.
                    if (LastVideFrameTimeStamp == DateTime.MinValue)
                        LastVideFrameTimeStamp = LastVideFrameTimeStamp.AddSeconds(3);//время первого сегмента

                    // The session starts two seconds early, so no frame is skipped on resume. For
                    // example, a last video frame at 12:30:10 gives a request from 12:30:08, and
                    // BufferAddFrame drops the repeated part.
                    DateTime dtfrom = LastVideFrameTimeStamp.AddSeconds(-2);
                    param = new RSNetRecordPlayParam();
                    param.Channel = (uint)channel.Index / 2;//  выпадает на половину
                    param.Type = UInt32.MaxValue;
                    param.Wnd = 0;
                    param.Message = 0;
                    param.UserParam = 0;
                    // param is a field of this reader, so the delegates it carries stay referenced
                    // while the native session can still call them.
                    param.DataCallback = this.RecordPlayDataCallback;
                    param.StatusCallback = this.StatusCallback;
                    param.Begin.Year = (UInt16)dtfrom.Year;
                    param.Begin.Month = (byte)dtfrom.Month;
                    param.Begin.Day = (byte)dtfrom.Day;
                    param.Begin.Hour = (byte)dtfrom.Hour;
                    param.Begin.Minute = (byte)dtfrom.Minute;
                    param.Begin.Second = (byte)dtfrom.Second;
                    // The end is the day after dtfrom's date at 23:59:59. For example, dtfrom on
                    // day D at 22:15:00 gives an end of day D+1 at 23:59:59.
                    DateTime dtto = dtfrom.AddDays(1);
                    param.End.Year = (UInt16)dtto.Year;
                    param.End.Month = (byte)dtto.Month;
                    param.End.Day = (byte)dtto.Day;
                    param.End.Hour = 23;
                    param.End.Minute = 59;
                    param.End.Second = 59;
                    m_pNetRecordPlay = rsNet.NativeMethods.RSNetStartRecordPlay(channel.DeviceDvrHD.ConnectionHandler, ref param);
                    // On failure the state returns to Stopped, so the next read with fewer than 50
                    // buffered frames tries again.
                    if (m_pNetRecordPlay == null || m_pNetRecordPlay == IntPtr.Zero)
                    {
                        rsPlay.NativeMethods.RSPlayStopPlay(m_iPlayID);
                        rsPlay.NativeMethods.RSPlayDestroyPlayInstance(m_iPlayID);
                        playbackStatus = PlaybackStatus.Stopped;
                    }
                    else
                    {
                        playbackStatus = PlaybackStatus.Played;
                    }
                }
            }
        }

        /// <summary>
        /// When the device cannot open the stream or has no data, StopCallback makes the data
        /// callback ignore further frames until the stream is stopped or started again.
        /// </summary>
        private void StatusCallback(uint nMsg, IntPtr userParam)
        {
            // The stop runs on a new thread, so this callback returns without waiting for
            // syncObjct. StopCallback drops any frames that arrive in the meantime.
            ConnectionMessage Msg = (ConnectionMessage)nMsg;
            if (Msg == ConnectionMessage.RSNetMsgRecordPlayOpenStreamFail || Msg == ConnectionMessage.RSNetMsgRecordPlayNoData)
            {
                StopCallback = true;
                Thread t = new Thread(this.StopPlaybackAfterStart);
                t.Start();
            }
        }
        /// <summary>
        /// Taking syncObjct first makes a failure report that arrives during StartPlayback wait
        /// until the state is Played. StopPlayback can then pass its early check. Its own lock is
        /// re-entered, because Monitor locks are reentrant on the same thread.
        /// </summary>
        private void StopPlaybackAfterStart()
        {
            lock (syncObjct)
            {
                StopPlayback();
            }
        }
        private void StopPlayback()
        {
            // Returns without locking while a transition runs or no session handle exists. The
            // Played check under the lock decides whether to stop.
            if (playbackStatus == PlaybackStatus.Processing || m_pNetRecordPlay == null || m_pNetRecordPlay == IntPtr.Zero) return;
            lock (syncObjct)
            {
                if (playbackStatus == PlaybackStatus.Played)
                {
                    playbackStatus = PlaybackStatus.Processing;
                    rsNet.NativeMethods.RSNetStopRecordPlay(ref m_pNetRecordPlay);
                    rsPlay.NativeMethods.RSPlayDestroyPlayInstance(m_iPlayID);
                    // Cleared so that frames from the next session are accepted.
                    StopCallback = false;
                    playbackStatus = PlaybackStatus.Stopped;
                }
            }
        }



        public int BufferLoad { get; } = 100;
        public double ReadingSpeed { get; set; } = 1;
        public DateTime RecordFrom { get; } = DateTime.MinValue;
        public DateTime RecordTo { get; } = DateTime.MaxValue;

        /// <summary>
        /// Pre-increment: the first id after a reset is 1.
        /// </summary>
        public UInt32 GetNewFrameIdVideo()
        {
            ++frameIdVideo;
            return frameIdVideo;
        }
        public UInt32 GetNewFrameIdAudio()
        {
            ++frameIdAudio;
            return frameIdAudio;
        }
        public UInt32 GetNewFrameIdEvent()
        {
            ++frameIdEvent;
            return frameIdEvent;
        }


        /// <summary>
        /// Nothing is started here. The first read or Initialize begins playback.
        /// </summary>
        public DvrHDReader(DvrHDChannel channel)
        {
            this.channel = channel;
        }


        private DvrHDChannel channel;
        private RSNetQueryRecordParam p;
        private bool StopCallback = false;
        /// <summary>
        /// Makes Release remove this reader from the device's ReaderList only once.
        /// </summary>
        private bool IsReleased;

        UInt32 m_iPlayID;
        IntPtr m_pNetRecordPlay;

        RSNetRecordPlayParam param;


        private UInt32 frameIdVideo;
        private UInt32 frameIdAudio;
        private UInt32 frameIdEvent;


        public bool SetNextStream()
        {
            return false;
        }
        /// <summary>
        /// GetRecordsInfo replaces records with a new list, and the detail callback fills it. After
        /// 300 ms the list is copied under its lock, so records reported later are left out. The
        /// method returns 1 in every case.
        /// </summary>
        public int FillDay(DateTime date, ref Day SharedDay, bool onlyCache)
        {
            GetRecordsInfo(date);
            SharedDay.DayStamp = date;
            SharedDay.Clear();
            Thread.Sleep(300);
            var current = records;
            RecordDetailRsp[] snapshot;
            lock (current)
                snapshot = current.ToArray();
            foreach (var item in snapshot)
            {
                var rsp = item;
                Quasaren.Common.Base.Time.MinSecDetail.SecDetail sec = new Quasaren.Common.Base.Time.MinSecDetail.SecDetail();
                sec.Writed = true;
                // Type is compared for exact values. A record whose type matches none of 2, 4 or
                // 8, such as 6, is marked only as written.
                if (rsp.Type == 2)
                    sec.Panic = true;
                if (rsp.Type == 4)
                    sec.Motion = true;
                if (rsp.Type == 8)
                    sec.Alarm = true;
                // Each record's begin and end hour, minute and second are placed on the requested
                // date; the record's own date fields are not used.
                SharedDay.FillInfo(sec, new DateTime(date.Year, date.Month, date.Day, (int)rsp.Begin.Hour, (int)rsp.Begin.Minute, (int)rsp.Begin.Second), new DateTime(date.Year, date.Month, date.Day, (int)rsp.End.Hour, (int)rsp.End.Minute, (int)rsp.End.Second));
            }
            return 1;
        }

        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.IsInitialize"/>
        public bool IsInitialize { get; set; }
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.Initialize(DateTime, int, int, int)"/>
        public void Initialize(DateTime selectDay, int hour, int min, int sec)
        {
            Console.WriteLine("Init playback on channel " + channel.Name);
            if (playbackStatus != PlaybackStatus.Processing)
            {
                if (playbackStatus == PlaybackStatus.Played)
                    StopCallback = true;
                lock (Buffer)
                    Buffer.Clear();
                frameIdAudio = 0;
                frameIdEvent = 0;
                frameIdVideo = 0;

                LastVideFrameTimeStamp = new DateTime(selectDay.Year, selectDay.Month, selectDay.Day, hour, min, sec);
                if (playbackStatus == PlaybackStatus.Played)
                {
                    Thread t = new Thread(this.StopPlayback);
                    t.Start();
                }
                if (playbackStatus == PlaybackStatus.Stopped)
                {
                    Thread t = new Thread(this.StartPlayback);
                    t.Start();
                }
            }
            IsInitialize = true;
        }
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.Release"/>
        public void Release()
        {
            // Uses the device-wide ReaderSync, so the ReaderList removal and count are serialized
            // with other code that locks it.
            lock (channel.Device.ReaderSync)
            {
                if (playbackStatus == PlaybackStatus.Played)
                {
                    Thread t = new Thread(this.StopPlayback);
                    t.Start();
                }
                if (!IsReleased)
                {
                    Console.WriteLine("RELEASE READER CAM " + channel.Name);
                    channel.Device.ReaderList.Remove(this);
                    IsReleased = true;
                }
                Console.WriteLine(" TOTAL READERS " + channel.Device.ReaderList.Count.ToString());
            }
        }
        List<RecordDetailRsp> records = new List<RecordDetailRsp>();
        /// <summary>
        /// Before any Initialize, the first read starts playback two seconds before the time this
        /// reader was created.
        /// </summary>
        DateTime LastVideFrameTimeStamp = DateTime.Now;
        /// <summary>
        /// Polls Buffer for up to 3 s and returns null on timeout. Frames not newer than
        /// minDateTime are removed and discarded.
        /// </summary>
        public DataFrame GetNextFrame(DateTime minDateTime)
        {
            DateTime t = DateTime.Now;
            do
            {
                DataFrame df = BufferGetFrame(minDateTime);
                if (df != null && df.DataTimeStamp > minDateTime)
                    return df;
            }
            while (t.AddMilliseconds(3000) > DateTime.Now);
            return null;
        }
        /// <summary>
        /// Same polling as GetNextFrame, but frames that are not full frames are also taken and
        /// discarded.
        /// </summary>
        public DataFrame GetNextFullVideo(DateTime minDateTime)
        {
            DateTime t = DateTime.Now;
            do
            {
                DataFrame df = BufferGetFrame(minDateTime);
                if (df != null && df.DataTimeStamp > minDateTime && df.IsFullFrame)
                    return df;
            }
            while (t.AddMilliseconds(3000) > DateTime.Now);
            return null;
        }
        /// <inheritdoc cref="Quasaren.Vss.Base.Data.DataFileView.GetPrevFullFrame"/>
        public DataFrame GetPrevFullFrame()
        {
            return null;
        }
        public DataFrame GetPrevFullFrame(DateTime timeMax)
        {
            return null;
        }
        /// <summary>
        /// A new records list is made before the query, so detail callbacks from this query fill a
        /// fresh list. FillDay ignores the returned result.
        /// </summary>
        private bool GetRecordsInfo(DateTime dt)
        {
            records = new List<RecordDetailRsp>();
            p = new RSNetQueryRecordParam();
            p.userParam = 0;
            p.Req.Channel = (uint)channel.Index / 2;
            p.Req.Type = 1;
            p.Req.Begin.Year = (ushort)dt.Year;
            p.Req.Begin.Month = (byte)dt.Month;
            p.Req.Begin.Day = (byte)dt.Day;
            p.Req.Begin.Hour = (byte)0;
            p.Req.Begin.Minute = (byte)0;
            p.Req.Begin.Second = (byte)0;
            p.Req.End.Year = (ushort)dt.Year;
            p.Req.End.Month = (byte)dt.Month;
            p.Req.End.Day = (byte)dt.Day;
            p.Req.End.Hour = (byte)23;
            p.Req.End.Minute = (byte)59;
            p.Req.End.Second = (byte)59;
            p.DayOutlineCallback = null;
            p.DetailCallback = this.QueryRecordDetailCallback;
            p.Type = 101;
            return rsNet.NativeMethods.RSNetQueryRecord(channel.DeviceDvrHD.ConnectionHandler, ref p);
        }

        private void QueryRecordDetailCallback(ref RecordDetailRsp rsp, IntPtr userParam)
        {
            // Uses the same list reference that FillDay locks when it takes its snapshot.
            var list = records;
            lock (list)
                list.Add(rsp);
        }
        List<DateTimeAndCount> AvailableDaysInMonth;
        private void QueryRecordDayOutlineCallback(ref RecordDayOutlineRsp rsp, IntPtr userParam)
        {
            var days = AvailableDaysInMonth;
            // Each reported day gets the fixed time of day 05:05:05.
            lock (days)
                days.Add(new DateTimeAndCount(new DateTime((Int32)rsp.Year, (Int32)rsp.Month, (Int32)rsp.Day, 5, 5, 5)));
        }


        /// <summary>
        /// Packet layout is a 40-byte RSFrameHead followed by FrameSize payload bytes. For example,
        /// size 1040 accepts FrameSize up to 1000 and rejects 1001. The method returns 0 for a
        /// rejected or muted packet and 1 for a frame passed to BufferAddFrame.
        /// </summary>
        private int RecordPlayDataCallback(IntPtr data, UInt32 size, IntPtr userParam)
        {
            // Also drops every packet while StopCallback is set during a seek or a failed open.
            if (data.ToInt64() <= 0 || StopCallback)
                return 0;
            if (size < 40)
                return 0;
            RSFrameHead rsFrame = new RSFrameHead();
            rsFrame = (RSFrameHead)Marshal.PtrToStructure(data, typeof(RSFrameHead));
            long frameSize = (long)rsFrame.FrameSize;
            if (frameSize < 0 || frameSize > (long)size - 40)
                return 0;
            byte[] frameBytes = new byte[rsFrame.FrameSize];
            Marshal.Copy(data + 40, frameBytes, 0, (int)rsFrame.FrameSize);
            DataFrame df = channel.DeviceDvrHD.CreateFrame(rsFrame, frameBytes, true);
            BufferAddFrame(df);
            return 1;
        }

        public bool IsRemoteReader => true;

        // The file-reader members of IReader, which a recorder stream has no use for (as in the reader).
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
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.OverwriteReading"/>
        public bool OverwriteReading { get => false; set { } }
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.GetChecksumFromFileHeader(string)"/>
        public object GetChecksumFromFileHeader(string path)
        {
            return null;
        }
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.GetBeginTimeFromFileHeader(string)"/>
        public DateTime GetBeginTimeFromFileHeader(string path)
        {
            return DateTime.MinValue;
        }
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.GetEndTimeFromFileHeader(string)"/>
        public DateTime GetEndTimeFromFileHeader(string path)
        {
            return DateTime.MinValue;
        }
        public bool DownloadMode { get; set; }
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.IsLimitConnectionsExceeded"/>
        public bool IsLimitConnectionsExceeded => false;
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.ChannelLive"/>
        public ICamera ChannelLive => channel;
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.IsInitialized"/>
        public bool IsInitialized => IsInitialize;
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.BufferSize"/>
        public int BufferSize { get; }
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.State"/>
        public Quasaren.Vss.Enums.ReaderState State { get; }
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.Stream"/>
        public ICameraStream Stream => ChannelLive;
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.EnableAudio"/>
        public bool EnableAudio { get; set; }
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.Initialize(DateTime, int)"/>
        public bool Initialize(DateTime selectDay, int timeout = 5000)
        {
            // The four-argument overload sets IsInitialize to true, so this returns true. The
            // timeout parameter is not read.
            Initialize(selectDay, selectDay.Hour, selectDay.Minute, selectDay.Second);
            return IsInitialized;
        }
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.GetAvailableDays"/>
        public List<DateTime> GetAvailableDays()
        {
            var list = GetDatesAvaiableList();
            if (list == null)
                return null;
            return list.Select(x => x.Stamp).ToList();
        }
        /// <inheritdoc cref="Quasaren.Common.Interfaces.IReader.GetRecordDetails(DateTime, DateTime)"/>
        public RecRange GetRecordDetails(DateTime from, DateTime to)
        {
            RecRange recDetails = new RecRange();
            // Starts at midnight of from's day and includes each day whose midnight is not after
            // to. For example, from D 10:00 to D+1 08:00 covers D and D+1, at least 300 ms each.
            for (var day = from.TrimToDay(); day <= to; day = day.AddDays(1))
            {
                Day td = new Day();
                if (FillDay(day, ref td, false) < 1)
                    break;
                recDetails.AddRange(td.ToRange());
            }
            return recDetails;
        }
        /// <inheritdoc cref="Quasaren.Common.Playback.IStreamReader.GetDatesAvaiableList"/>
        public List<DateTimeAndCount> GetDatesAvaiableList()
        {
            // Collects the current month and the two months before it. For example, a query in
            // March covers March, February and January, 20 ms apart, and the result is a copy of
            // what the callbacks delivered.
            AvailableDaysInMonth = new List<DateTimeAndCount>();


            DateTime dt = DateTime.Now;
            p = new RSNetQueryRecordParam();
            p.userParam = 0;
            p.Req.Channel = (uint)channel.Index / 2;
            p.Req.Type = 1;
            p.Req.Begin.Year = (ushort)dt.Year;
            p.Req.Begin.Month = (byte)dt.Month;
            p.Req.Begin.Day = (byte)1;
            p.Req.Begin.Hour = (byte)0;
            p.Req.Begin.Minute = (byte)0;
            p.Req.Begin.Second = (byte)0;
            p.Req.End.Year = (ushort)dt.Year;
            p.Req.End.Month = (byte)dt.Month;
            p.Req.End.Day = (byte)DateTime.DaysInMonth(dt.Year, dt.Month);
            p.Req.End.Hour = (byte)23;
            p.Req.End.Minute = (byte)59;
            p.Req.End.Second = (byte)59;
            p.DayOutlineCallback = this.QueryRecordDayOutlineCallback;
            p.DetailCallback = null;
            p.Type = 102;
            // Begin.Day stays 1 from above. DaysInMonth sets each month's last day, so February
            // gets 28 or 29.
            for (int i = 0; i < 3; i++)
            {
                rsNet.NativeMethods.RSNetQueryRecord(channel.DeviceDvrHD.ConnectionHandler, ref p);
                Thread.Sleep(20);
                dt = dt.AddMonths(-1);
                p.Req.Begin.Year = (ushort)dt.Year;
                p.Req.Begin.Month = (byte)dt.Month;
                p.Req.End.Year = (ushort)dt.Year;
                p.Req.End.Month = (byte)dt.Month;
                p.Req.End.Day = (byte)DateTime.DaysInMonth(dt.Year, dt.Month);
            }
            var days = AvailableDaysInMonth;
            lock (days)
                return new List<DateTimeAndCount>(days);

        }
    }
}
