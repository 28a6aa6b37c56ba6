/*
 * Plays recorded video for one DvrHD channel through the native network SDK and answers calendar
 * queries. Playback is pull-driven: GetNextFrame and GetNextFullVideo drain a locked frame list,
 * and BufferGetFrame restarts the native stream when 50 or fewer frames remain. The native data
 * callback appends frames until BufferAddFrame stops the stream at 100. playbackStatus moves
 * between Stopped, Processing and Played, and start or stop work runs on its own thread only from
 * a settled state. The constructor reserves a slot with the device's playback control and Release
 * frees it; without a slot, FillDay, Initialize and GetDatesAvaiableList return early.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Time;
using static Quasaren.Common.Base.Time.MinSecDetail;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Playback;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Vss.Devices;
using Quasaren.Vss.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ExceptionServices;
using System.Xml.Serialization;
using Seldelor.Utilities.Date;
using Quasaren.Devices.DvrHD.rsNet;
using NvrRs;
using static Quasaren.Devices.DvrHD.rsPlay;

namespace Quasaren.Devices.DvrHD
{
    using Root = global::Quasaren.Common.Root;
    public class DvrHDReader : IStreamReader, IReader, IPlaybackReader
    {



        private DvrHDChannel channel;
        /// <summary>
        /// Native play instance handle, created in Start and destroyed by Stop or by a failed
        /// start.
        /// </summary>
        private IntPtr m_iPlayID;

        /// <summary>
        /// Handle of the running network playback; StopPlayback acts only when it is nonzero, and
        /// Stop passes it by reference to the native stop call.
        /// </summary>
        private IntPtr m_pNetRecordPlay;
        /// <summary>
        /// Kept in a field and created once, so the delegate handed to native code stays referenced
        /// for as long as the stream may call back.
        /// </summary>
        [NonSerialized]
        private RSNetRecordPlayDataCallback playCallback;
        /// <summary>
        /// Frame queue shared by the native callback thread and the readers; every Add, Clear and
        /// Remove on it locks on the list itself.
        /// </summary>
        private List<DataFrame> Buffer = new List<DataFrame>();

        /// <summary>
        /// Per-stream sequence counters for frame ids, reset to 0 by Initialize, so the first frame
        /// of each stream after a seek gets id 1.
        /// </summary>
        private uint frameIdVideo;
        private uint frameIdAudio;
        private uint frameIdEvent;

        private RSNetQueryRecordParamEx p = new RSNetQueryRecordParamEx();

        public PlaybackStatus playbackStatus { get; set; } = PlaybackStatus.Stopped;
        private object syncObjct = new object();
        private bool released = false;
        /// <summary>
        /// Timestamp of the newest queued video frame: frames older than it are dropped, and Start
        /// resumes the stream from two seconds before it.
        /// </summary>
        private DateTime LastVideFrameTimeStamp = DateTime.Now;
        /// <summary>
        /// Set while Initialize reseeks, so the buffer thresholds do not start or stop the stream
        /// in the middle of the reset.
        /// </summary>
        private bool bufforBypass = false;

        /// <summary>
        /// Filled by QueryRecordDetailCallback and replaced with a fresh list at each day query.
        /// </summary>
        private List<RecordDetailRsp> records = new List<RecordDetailRsp>();

        /// <summary>
        /// Accepts a frame only if it is not older than the last video frame; e.g. with the last
        /// video at 12:00:05, an audio frame stamped 12:00:04 is discarded. Accepted frames get the
        /// next id of their stream type.
        /// </summary>
        private void BufferAddFrame(DataFrame df)
        {
            try
            {
                if (df.DataTimeStamp >= LastVideFrameTimeStamp)
                {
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
                    {
                        Buffer.Add(df);
                        // Past 500 queued frames, the whole queue is discarded rather than
                        // trimmed.
                        if (Buffer.Count > 500)
                            Buffer.Clear();
                    }

                    if (df.IsVideoFrame)
                        LastVideFrameTimeStamp = df.DataTimeStamp;
                }

                // High-water mark: at 100 queued frames a playing stream is stopped. Together with
                // the 50-frame low-water mark in BufferGetFrame, this keeps the stream from
                // toggling on every frame.
                if ((Buffer.Count >= 100 && playbackStatus == PlaybackStatus.Played) && !bufforBypass)
                {
                    StopPlayback();
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Takes the oldest frame, or null when the queue is empty; before taking, it restarts a
        /// stopped stream once the queue holds 50 frames or fewer.
        /// </summary>
        private DataFrame BufferGetFrame()
        {
            try
            {
                lock (Buffer)
                {
                    if (Buffer.Count > 500)
                        Buffer.Clear();
                }

                if (Buffer.Count <= 50 && playbackStatus == PlaybackStatus.Stopped && !bufforBypass)
                    StartPlayback();

                lock (Buffer)
                {
                    if (Buffer.Count > 0)
                    {
                        var frame = Buffer[0];

                        Buffer.Remove(frame);
                        return frame;
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Checked again under the lock, so two callers that both see Stopped spawn only one start
        /// thread; Processing also blocks StopPlayback until Start settles.
        /// </summary>
        private void StartPlayback()
        {
            if (playbackStatus != PlaybackStatus.Processing)
            {
                lock (syncObjct)
                {
                    if (playbackStatus == PlaybackStatus.Stopped)
                    {
                        playbackStatus = PlaybackStatus.Processing;
                        new Thread(Start).Start();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on its own thread: opens a play instance, builds the playback request from
        /// LastVideFrameTimeStamp and starts the network stream. It leaves playbackStatus Played on
        /// success and Stopped otherwise, so a later BufferGetFrame can retry.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private void Start()
        {
            try
            {
                if (playCallback == null)
                    playCallback = new RSNetRecordPlayDataCallback(RecordPlayDataCallback);

                m_iPlayID = rsPlay.NativeMethods.RSPlayCreatePlayInstance(1);
                rsPlay.NativeMethods.RSPlaySetPlayWnd(m_iPlayID, IntPtr.Zero);

                // A MinValue timestamp is moved three seconds forward, so the two-second back-off
                // below stays in the valid DateTime range.
                if (LastVideFrameTimeStamp == DateTime.MinValue)
                    LastVideFrameTimeStamp = LastVideFrameTimeStamp.AddSeconds(3);

                // Starting two seconds early overlaps frames already queued, and BufferAddFrame
                // drops the repeats by timestamp; e.g. a last frame at 10:15:30 gives a start of
                // 10:15:28.
                var _endDate = LastVideFrameTimeStamp.AddSeconds(-2);

                // Near midnight the back-off would cross into the previous day, e.g. 00:00:01
                // would become 23:59:59, so the start stays at the original time instead.
                if (_endDate.Day != LastVideFrameTimeStamp.Day)
                    _endDate = LastVideFrameTimeStamp;


                // Integer division, e.g. channel index 5 gives 2; GetSingleDayInfo applies the
                // same mapping.
                param.Channel = (uint)channel.Index / 2;
                param.Type = uint.MaxValue;
                param.Wnd = 0;
                param.Message = 0;
                param.UserParam = 0;
                param.DataCallback = playCallback;
                param.StatusCallback = StatusCallback;

                param.Begin.Year = (ushort)_endDate.Year;
                param.Begin.Month = (byte)_endDate.Month;
                param.Begin.Day = (byte)_endDate.Day;
                param.Begin.Hour = (byte)_endDate.Hour;
                param.Begin.Minute = (byte)_endDate.Minute;
                param.Begin.Second = (byte)_endDate.Second;

                // playback during the whole day
                param.End.Year = (ushort)_endDate.Year;
                param.End.Month = (byte)_endDate.Month;;
                param.End.Day = (byte)_endDate.Day;
                // The request ends at 23:59:59 on the same date as its start, so one stream never
                // runs past midnight.
                param.End.Hour = 23;
                param.End.Minute = 59;
                param.End.Second = 59;
                
                param.StreamType = (byte)(channel.IsDivisionStream ? 1 : 0);

                m_pNetRecordPlay = rsNet.NativeMethods.RSNetStartRecordPlayEx(channel.DeviceDvrHD.ConnectionHandler, ref param);

                // On failure the play instance is released again and the status returns to
                // Stopped, so the next low buffer triggers another attempt.
                if (m_pNetRecordPlay == IntPtr.Zero)
                {
                    rsPlay.NativeMethods.RSPlayStopPlay(m_iPlayID);
                    rsPlay.NativeMethods.RSPlayDestroyPlayInstance(m_iPlayID);
                    playbackStatus = PlaybackStatus.Stopped;
                    return;
                }

                playbackStatus = PlaybackStatus.Played;
            }
            catch (Exception ex)
            {
                LogSystemObject.AddLogException(ex.Message + " " + ex.StackTrace);
                playbackStatus = PlaybackStatus.Stopped;
            }

        }

        /// <summary>
        /// Stops the stream when the device reports that it cannot open the stream or has no data;
        /// all other codes are ignored.
        /// </summary>
        private void StatusCallback(uint code, IntPtr userParam)
        {
            try
            {
                var _code = (ConnectionMessage)code;

                if (_code == ConnectionMessage.RSNetMsgRecordPlayOpenStreamFail || _code == ConnectionMessage.RSNetMsgRecordPlayNoData)
                {
                    StopPlayback();
                }

            }
            catch { }
        }


        /// <summary>
        /// Only a Played stream with a live network handle is stopped, and teardown runs on its own
        /// thread after the status moves to Processing.
        /// </summary>
        private void StopPlayback()
        {
            if (playbackStatus != PlaybackStatus.Processing && m_pNetRecordPlay != IntPtr.Zero)
            {
                lock (syncObjct)
                {
                    if (playbackStatus == PlaybackStatus.Played)
                    {
                        playbackStatus = PlaybackStatus.Processing;
                        new Thread(Stop).Start();
                    }
                }
            }
        }

        /// <summary>
        /// Ends on Stopped even when the native calls throw, so StartPlayback can open a new stream
        /// afterwards.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private void Stop()
        {
            try
            {
                rsNet.NativeMethods.RSNetStopRecordPlay(ref m_pNetRecordPlay);
                rsPlay.NativeMethods.RSPlayDestroyPlayInstance(m_iPlayID);
                playbackStatus = PlaybackStatus.Stopped;
            }
            catch (Exception ex)
            {
                LogSystemObject.AddLogException(ex.Message + " " + ex.StackTrace);
                playbackStatus = PlaybackStatus.Stopped;
            }
        }

        /// <summary>
        /// Native data callback: returns 1 when a frame was queued and 0 when the data is skipped.
        /// Any data pointer that passes the first check marks the reader as initialized, which is
        /// what IsPropertyEqualsTrue waits for.
        /// </summary>
        private int RecordPlayDataCallback(IntPtr data, UInt32 size, IntPtr userParam)
        {
            try
            {

                if (data.ToInt64() <= 0)
                {
                    return 0;
                }
    

                IsInitialize = true;


                const int FRAMEHEADERSIZE = 40;
                // Each buffer starts with a 40-byte frame header, followed by the payload.
                if (size < FRAMEHEADERSIZE)
                {
                    return 0;
                }

                //for every frame.
                RSFrameHead header = (RSFrameHead)System.Runtime.InteropServices.Marshal.PtrToStructure(data, typeof(RSFrameHead));

                // Rejects a buffer too short for the header plus the payload size it announces;
                // e.g. size 1040 holds FrameSize 1000 but not 1001.
                if ((ulong)header.FrameSize + FRAMEHEADERSIZE > size)
                {
                    return 0;
                }

                //copy data to a managed array.
                byte[] copyBuffer = new byte[header.FrameSize];
                System.Runtime.InteropServices.Marshal.Copy(data + FRAMEHEADERSIZE, copyBuffer, 0, (int)header.FrameSize);

                var frame = channel.DeviceDvrHD.CreateFrame(header, copyBuffer, true);
                   
                // buffer --> frame
                BufferAddFrame(frame);
            }
            catch (Exception e)
            {
                LogSystemObject.AddLogException("Error in playback, camera " + channel.Device.Address + e.Message);
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Replaces records with an empty list before the query, so FillDay only sees records from
        /// this date.
        /// </summary>
        private bool GetRecordsInfo(DateTime dt)
        {
            records = new List<RecordDetailRsp>();
           return GetSingleDayInfo(channel.DeviceDvrHD.ConnectionHandler, ref p, dt, channel.Index, QueryRecordDetailCallback, channel.PreviewPlaybackEnabled);
        }

        /// <summary>
        /// Builds a detail query covering the whole of dt, 00:00:00 through 23:59:59, with the
        /// given callback. It returns the native call's result, or false after logging an
        /// exception.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static bool GetSingleDayInfo(IntPtr _connectionHandler, ref RSNetQueryRecordParamEx _p, DateTime dt, int _channel, RSNetQueryRecordDetailCallback _callback, bool IsDivisionStream = false)
        {
            try
            {

                _p.userParam = (IntPtr)1;

                _p.Req.Channel = ((uint)(_channel / 2)); ;
                _p.Req.Type = 0xffffffff;
                _p.Req.StreamType = (byte)(IsDivisionStream ? 1 : 0);
                _p.Req.Begin.Year = (ushort)dt.Year;
                _p.Req.Begin.Month = (byte)dt.Month;
                _p.Req.Begin.Day = (byte)dt.Day;
                _p.Req.Begin.Hour = 0;
                _p.Req.Begin.Minute = 0;
                _p.Req.Begin.Second = 0;
                _p.Req.End.Year = (ushort)dt.Year;
                _p.Req.End.Month = (byte)dt.Month;
                _p.Req.End.Day = (byte)dt.Day;
                _p.Req.End.Hour = 23;
                _p.Req.End.Minute = 59;
                _p.Req.End.Second = 59;

                _p.StreamType = (byte)(IsDivisionStream ? 1 : 0);

                _p.DayOutlineCallback = null;
                _p.DetailCallback = _callback;
                _p.Type = 101u;

                var res = rsNet.NativeMethods.RSNetQueryRecordEx(_connectionHandler, ref _p);

                return res;
            }
            catch (Exception e)
            {
                LogSystemObject.AddLogException(e.Message + " " + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Copies each native record into records; null pointers are ignored.
        /// </summary>
        private void QueryRecordDetailCallback(IntPtr ptr, IntPtr userParam)
        {
            if (ptr != IntPtr.Zero)
            {
                var rsRecord = (RecordDetailRsp)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(RecordDetailRsp));
                try
                {
                    records.Add(rsRecord);
                }
                catch { }
            }
        }

        [XmlIgnore]
        public bool IsExportReader { get; } = false;

        /// <summary>
        /// Starts true, so the reader counts as over the limit until TryReserveConnectionChannel
        /// succeeds.
        /// </summary>
        [NonSerialized] 
        private bool limitConnectionsExceeded = true;

        /// <summary>
        /// Playback request struct reused by every Start call.
        /// </summary>
        private RSNetRecordPlayParamEx param = new RSNetRecordPlayParamEx();

        public DateTime RecordFrom { get; } = DateTime.MinValue;

        public DateTime RecordTo { get; } = DateTime.MaxValue;

        /// <summary>
        /// Registration with the device's playback control happens here, so whether the reader is
        /// usable is fixed at construction.
        /// </summary>
        public DvrHDReader(DvrHDChannel channel, bool exportReader = false)
        {
            IsExportReader = exportReader;
            this.channel = channel;
            TryReserveConnectionChannel();
        }

        /// <summary>
        /// The reader is usable only while the device is connected and a playback slot is held.
        /// </summary>
        private bool CheckConnection()
        {

            lock (this)
            {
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


        /// <summary>
        /// After Release it returns false without registering again; otherwise the registration
        /// result decides IsLimitConnectionsExceeded.
        /// </summary>
        bool TryReserveConnectionChannel()
        {
            if (released) return false;
            if (channel.Device.PlaybackControl.RegisterReader(this, IsExportReader))
                IsLimitConnectionsExceeded = false;
            else
                IsLimitConnectionsExceeded = true;

            return !IsLimitConnectionsExceeded;
        }

        /// <summary>
        /// Заполняет дни в дополняемый календарь.
        /// Событий
        /// </summary>
        public int FillDay(DateTime date, ref Day SharedDay, bool onlyCache)
        {
            // 0 means no connection or no slot, and GetRecordDetails stops on it; any later
            // failure is swallowed and still returns 1.
            if (!CheckConnection())
                return 0;


            try
            {
                GetRecordsInfo(date);
                SharedDay.DayStamp = date;
                SharedDay.Clear();

                // Gives the detail callback 100 ms to fill records before they are read.
                Thread.Sleep(100);
                foreach (var rsRecord in records)
                {

                    RecordDetailRsp ex = rsRecord;

                    SecDetail dt = new SecDetail();
                    dt.Writed = true;

                    // Every record marks its span as written; its Type then adds a flag only on an
                    // exact match with one of the listed values, so a record of any other Type
                    // stays a plain recording.
                    if (ex.Type == 2u)
                        dt.Panic = true;
                    if (ex.Type == 4u)
                        dt.Motion = true;
                    if (ex.Type == 8u)
                        dt.Alarm = true;
                    if (ex.Type == 2147483647u || ex.Type == 128u || ex.Type == 131072u || ex.Type == 262144u || ex.Type == 65536u || ex.Type == 1048576u)
                        dt.AnalyticDetected = true;

                   
                            // Begin and End times are combined with the requested date, so each
                            // record lands inside that calendar day.
                            SharedDay.FillInfo(dt, new DateTime(date.Year, date.Month, date.Day, (int)ex.Begin.Hour, (int)ex.Begin.Minute, (int)ex.Begin.Second), new DateTime(date.Year, date.Month, date.Day, (int)ex.End.Hour, (int)ex.End.Minute, (int)ex.End.Second));
                    }


            }
            catch
            {
            }
            
            return 1;
        }

        /// <summary>
        /// Инициализирует ресурсы читатателя для нового чтения по времени
        /// </summary>
        public void Initialize(DateTime selectDay, int hour, int min, int sec)
        {
            if (!CheckConnection())
                return;


            // Cleared so the wait below succeeds only on data from the new stream.
            IsInitialize = false;
            bufforBypass = true;
            if (playbackStatus == PlaybackStatus.Played)
            {
                // A playing stream is stopped first, then 100 ms is allowed for the stop thread;
                // if the status is still Processing after that, the reset below is skipped.
                StopPlayback();

                Thread.Sleep(100);
            }
            try
            {

                if (playbackStatus != PlaybackStatus.Processing)
                {
                    lock (Buffer)
                        Buffer.Clear();
                    // The requested time becomes both the floor for accepted frames and the point
                    // Start resumes from, two seconds earlier.
                    LastVideFrameTimeStamp = new DateTime(selectDay.Year, selectDay.Month, selectDay.Day, hour, min, sec);
                    frameIdAudio = 0;
                    frameIdEvent = 0;
                    frameIdVideo = 0;


                    if (playbackStatus == PlaybackStatus.Stopped)
                    {
                        StartPlayback();
                        // Blocks for up to Nvr4000ReaderTimeout milliseconds waiting for the first
                        // data callback; the result is read back later through IsInitialized.
                        IsPropertyEqualsTrue(Root.Setup.Nvr4000ReaderTimeout);
                    }
                  
                }
            }
            catch (Exception)
            {
            }
            bufforBypass = false;
        }

        /// <summary>
        /// Polls IsInitialize every 5 ms until it is true or the wait has elapsed; e.g. 2000 ms
        /// gives about 400 checks, and a zero or negative wait still checks once.
        /// </summary>
        public bool IsPropertyEqualsTrue(int WaitMiliscecond)
        {

            try
            {
                DateTime t = DateTime.Now;
                do
                {
                    if (IsInitialize)
                        return true;

                    Thread.Sleep(5);
                } while (t.AddMilliseconds(WaitMiliscecond) > DateTime.Now);
                return false;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Gives back the playback slot at most once, then stops a playing stream; released also
        /// keeps TryReserveConnectionChannel from registering again.
        /// </summary>
        public void Release()
        {
            try
            {
                if (!released)
                {
                    channel.DeviceDvrHD.PlaybackControl.ReleaseReader(this);
                    released = true;
                    if (playbackStatus == PlaybackStatus.Played)
                        StopPlayback();
                }
            }
            catch
            {
            }

         
        }

    
        /// <summary>
        /// Проверяет буфер фреймов на наличие последнего, после спецификации времени потока.
        /// Возвращает null если буфер пуст
        /// </summary>
        public DataFrame GetNextFrame(DateTime minDateTime)
        {
            // Waits up to 3 seconds for any frame; each poll may restart the stream through
            // BufferGetFrame.
            try
            {
                DateTime t = DateTime.Now;
                do
                {
                    var frame = BufferGetFrame();
                    if (frame != null)
                        return frame;
                } while ((t.AddMilliseconds(3000) > DateTime.Now));
            }
            catch
            {
            }
            return null;
        }

        public DataFrame GetNextFullVideo(DateTime minDateTime)
        {
            // Frames taken during the 3-second search that are not full frames are removed from
            // the queue and discarded.
            try
            {
                DateTime t = DateTime.Now;
                do
                {
                    var frame = BufferGetFrame();
                    if (frame != null&&frame.IsFullFrame)
                        return frame;
                } while ((t.AddMilliseconds(3000) > DateTime.Now));
            }
            catch
            {
            }
            return null;
        }

        public List<DateTimeAndCount> GetDatesAvaiableList()
        {
            // Returns null without a connection, an empty list when the channel has none, and
            // otherwise the channel's own list object.
            if (!CheckConnection())
                return null;

            if (channel.AvailableDaysInMonth == null)
                return new List<DateTimeAndCount>();

            return channel.AvailableDaysInMonth;
        }




        /// <summary>
        /// Sends five day-outline queries, one for the current month and one for each of the four
        /// before it, all with the same callback and a userParam of channel plus one.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static void GetDaysInfo(IntPtr _connectionHandler, ref RSNetQueryRecordParamEx _struct, int _channel, RSNetQueryRecordDayOutlineCallback _callback, bool IsDivisionStream = false)
        {
            try
            {
                DateTime d = DateTime.Now;

                _struct.userParam = (IntPtr)_channel + 1;

                // Channel is a bit mask of index / 2: index 6 sets bit 3, value 8. Above bit 31
                // the bit goes into Channel_EX, e.g. bit 40 becomes bit 8 of word 0.
                if ((uint)(_channel / 2) <= 31)
                    _struct.Req.Channel = 1u << (_channel / 2);
                else
                {
                    int bit = _channel / 2;
                    _struct.Req.Channel_EX = new uint[8];
                    _struct.Req.Channel_EX[bit / 32 - 1] |= (uint)1 << (bit % 32);
                }

                _struct.Req.Type = 0xffffffff;
                _struct.Req.StreamType = 0;
               
                _struct.Req.Begin.Year = (ushort)d.Year;
                _struct.Req.Begin.Month = (byte)d.Month;
                _struct.Req.Begin.Day = 1;
                _struct.Req.Begin.Hour = 0;
                _struct.Req.Begin.Minute = 0;
                _struct.Req.Begin.Second = 0;

                _struct.Req.End.Year = (ushort)d.Year;
                _struct.Req.End.Month = (byte)d.Month;
                // The end day is the month's length, e.g. 29 for a leap-year February.
                _struct.Req.End.Day = (byte)DateTime.DaysInMonth(_struct.Req.End.Year, d.Month);
                _struct.Req.End.Hour = 23;
                _struct.Req.End.Minute = 59;
                _struct.Req.End.Second = 59;

                _struct.StreamType = (byte)(IsDivisionStream ? 1 : 0);

                _struct.DayOutlineCallback = _callback;
                _struct.DetailCallback = null;
                _struct.Type = 102u;

                rsNet.NativeMethods.RSNetQueryRecordEx(_connectionHandler, ref _struct);


                for (int i = 0; i < 4; i++)
                {
                    // AddMonths steps across year boundaries, so January is followed by December
                    // of the year before; only Begin and End change between queries.
                    d = d.AddMonths(-1);
                    _struct.Req.Begin.Year = (ushort)d.Year;
                    _struct.Req.Begin.Month = (byte)d.Month;
                    _struct.Req.Begin.Day = 1;
                    _struct.Req.Begin.Hour = 0;
                    _struct.Req.Begin.Minute = 0;
                    _struct.Req.Begin.Second = 0;
                    _struct.Req.End.Year = (ushort)d.Year;
                    _struct.Req.End.Month = (byte)d.Month;
                    _struct.Req.End.Day = (byte)DateTime.DaysInMonth(d.Year, d.Month);
                    _struct.Req.End.Hour = 23;
                    _struct.Req.End.Minute = 59;
                    _struct.Req.End.Second = 59;
                    rsNet.NativeMethods.RSNetQueryRecordEx(_connectionHandler, ref _struct);
                }


            }
            catch (Exception e)
            {
                LogSystemObject.AddLogException(e.Message + " " + e.StackTrace);
            }
        }

        bool isInitialize = false;

 


        /// <summary>
        /// Set true by the data callback and false by Initialize.
        /// </summary>
        public bool IsInitialize { get => isInitialize; set { isInitialize = value; } }
        public int BufferLoad { get; }  = 100;
        public double ReadingSpeed { get; set; } = 1;
        public ReaderState State { get; } = ReaderState.ReadyToInitialize;

        public bool IsRemoteReader
        {
            get
            {
                return true;
            }
        }



        public bool OverwriteReading
        {
            get { return false; }
            set { }
        }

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

        /// <summary>
        /// Fills one Day per calendar day, starting at midnight of from and continuing while that
        /// midnight is not after to, and merges the results. E.g. from day 1 at 10:30 to day 3 at
        /// 12:00 covers three days. The first FillDay that returns 0 ends the walk with whatever
        /// was gathered.
        /// </summary>
        public RecRange GetRecordDetails(DateTime from, DateTime to)
        {
            RecRange range = new RecRange();

            for (DateTime currentDay = from.TrimToDay(); currentDay <= to; currentDay = currentDay.AddDays(1))
            {
                Day day = new Day();
                if (FillDay(currentDay, ref day, false) <= 0)
                    break;

                range.AddRange(day.ToRange());
            }

            return range;
        }

        /// <summary>
        /// File-based and backward-navigation members are not supported by this remote reader and
        /// throw.
        /// </summary>
        public string ActiveFileName => throw new NotSupportedException();

        public long ActivePosition => throw new NotSupportedException();

        public DateTime LastStamp => throw new NotSupportedException();

        public Day OneDay { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public ICamera ChannelLive => channel;

        public DataFrame GetPrevFullFrame()
        {
            return null;
        }

        public DataFrame GetPrevFullFrame(DateTime timeMax)
        {
            return null;
        }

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
        /// Seeks to selectDay's time of day and reports whether data arrived within the configured
        /// wait.
        /// </summary>
        public bool Initialize(DateTime selectDay, int timeout = 5000)
        {
            Initialize(selectDay, selectDay.Hour, selectDay.Minute, selectDay.Second);
            return IsInitialized;
        }

        public List<DateTime> GetAvailableDays()
        {
            // Returns null when GetDatesAvaiableList is null, otherwise just the day stamps.
            return GetDatesAvaiableList()?.Select(x => x.Stamp)?.ToList();
        }
    }
}
