/*
 * Adapts an NVR playback stream to the application's playback and stream reader interfaces.
 * Construction registers the reader with the device's playback control. Only if a connection slot
 * is granted does it open the playback stream that the frame, day-search and buffer calls delegate
 * to; without a slot those calls see a null stream. Frames get per-reader sequence ids, and day
 * searches are expanded into per-second record flags inside a caller's Day. Release unregisters
 * the reader once, after which it reports itself as not initialized and over the connection limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Seldelor.Utilities.Date;
using Seldelor.Utilities.Logger;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Playback;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Enums;

namespace Quasaren.Devices.Nvr6k
{
	public class Nvr6kReader : IPlaybackReader, IStreamReader
	{
		public static int BUFFER_MIN_PAUSE = 1;
		public static int BUFFER_MIN_PLAY = 100;
		/// <summary>
		/// Threshold for ReadingSpeed: speeds strictly above it switch the playback stream to
		/// key-frame mode.
		/// </summary>
		public static int KEY_FRAME_SPEED = 4;
		internal Nvr6kChnPlayback channel;
		internal Nvr6kChn channelLive;

		private readonly bool _isExportStream = false;
		private uint _audioId = 0;
		private uint _cnt = 0;
		/// <summary>
		/// Used here only as the lock object that serializes FillDay searches on this reader.
		/// </summary>
		private Day _currentDay = new Day();
		private uint _eventId = 0;
		private FPS _fps = new FPS();
		private int _frameGetCnt = 0;
		private bool _isInitialized;
		/// <summary>
		/// Starts true, so the reader counts as over the limit until TryReserveConnectionChannel
		/// grants a slot; if the live channel has no API stream the flag stays true while State
		/// keeps its default value.
		/// </summary>
		private bool _limitConnectionsExceeded = true;
		private ILogger _logger;
		private double _readingSpeed = 0;
		private bool _released;
		/// <summary>
		/// The end starts at MinValue and the start at MaxValue so the first search entry widens
		/// both; until then RecordExist is false for every time.
		/// </summary>
		private DateTime _timeRecEnd = DateTime.MinValue;
		private DateTime _timeRecStart = DateTime.MaxValue;
		private uint _videoId = 0;

		/// <summary>
		/// Shared by all instances, changed with Interlocked in the constructor and in Release, and
		/// only read for log lines.
		/// </summary>
		private static int ReaderCounter = 0;

		public Nvr6kReader(Nvr6kChnPlayback channel, ILogger logger, bool isExportStream = false)
		{
			_logger = logger;
			this.channel = channel;
			_isExportStream = isExportStream;
			// The live camera behind the playback channel supplies the API stream from which the
			// playback stream is created.
			channelLive = (Nvr6kChn)channel.BaseCamera;
			BufferSize = 50;
			// Must run after channel and channelLive are set, because registration and stream
			// creation read them through Device and channelLive.
			TryReserveConnectionChannel();
			Interlocked.Increment(ref ReaderCounter);
			WriteDebug($"Create reader of {Stream} {(IsLimitConnectionsExceeded ? "limit exceed" : "")} counter={ReaderCounter}");
		}

		public int BufferSize { get; set; }
		public bool DataReady => ApiPlayback?.DataReady ?? false;
		public Nvr6kDev Device => (Nvr6kDev)channel.Device;
		public bool EnableAudio { get; set; }
		/// <summary>
		/// Reports false after Release, whatever the stored value.
		/// </summary>
		public bool IsInitialized { get => _released ? false : _isInitialized; private set => _isInitialized = value; }

		public bool IsLimitConnectionsExceeded
		{
			// After Release the reader reports itself as over the limit, which also makes IsAlive
			// false.
			get => _released ? true : _limitConnectionsExceeded;
			private set
			{
				_limitConnectionsExceeded = value;
				// Keeps State in step with the flag; this setter is the only place State is
				// assigned.
				if (value)
					State = ReaderState.LimitExceed;
				else
					State = ReaderState.OK;
			}
		}

		public ReaderState State { get; private set; }

		public double ReadingSpeed
		{
			get => _readingSpeed;
			set
			{
				// Only an actual change reaches the playback stream, so setting the same value
				// again sends no key-frame command.
				if (value != _readingSpeed)
				{
					var old = _readingSpeed;
					var speed = KEY_FRAME_SPEED;
					_readingSpeed = value;
					// Strictly greater: 8.0 enables key-frame mode, 4.0 disables it.
					if (value > speed)
						ApiPlayback?.SetKeyFrameMode(true);
					else
						ApiPlayback?.SetKeyFrameMode(false);
					WriteDebug($"Reading speed changed {old:F1} -> {value:F1}");
				}
			}
		}

		public DateTime RecordFrom
		{
			get => _timeRecStart;
			set => _timeRecStart = value;
		}

		public DateTime RecordTo
		{
			get => _timeRecEnd;
			set => _timeRecEnd = value;
		}

		public ICameraStream Stream => channelLive;
		public string ActiveFileName { get; }
		public long ActivePosition { get; }

		public ICamera ChannelLive => channelLive;
		public bool IsAlive => !IsLimitConnectionsExceeded && !_released;

		/// <summary>
		/// Separate from IsInitialized: it holds the result of the hour/minute/second Initialize
		/// overload and is not cleared by Release.
		/// </summary>
		public bool IsInitialize { get; set; }

		public bool IsRemoteReader => true;

		public DateTime LastStamp { get; }
		public Day OneDay { get; set; }
		public bool OverwriteReading { get; set; }
		public int BufferLoad => ApiPlayback?.BufferLoad ?? 0;

		private INvr6kPlaybackStream ApiPlayback { get; set; }

		public void FillMin(ref ISecInfoFrame[] secounds, DateTime time)
		{

		}

		public List<DateTime> GetAvailableDays()
		{
			// Null when no playback stream was opened.
			return ApiPlayback?.GetAvailableDays();
		}

		public DataFrame GetNextFrame(DateTime minDateTime)
		{
			return CreateDataFrame(ApiPlayback?.GetNextFrame(minDateTime));
		}

		public DataFrame GetNextFullVideo(DateTime minDateTime)
		{
			return CreateDataFrame(ApiPlayback?.GetNextFullVideo(minDateTime));
		}

		public DataFrame GetPrevFullFrame()
		{
			return CreateDataFrame(ApiPlayback?.GetPrevFullFrame(DateTime.MaxValue));
		}

		public DataFrame GetPrevFullFrame(DateTime timeMax)
		{
			return CreateDataFrame(ApiPlayback?.GetPrevFullFrame(timeMax));
		}

		public int FillDay(DateTime date, ref Day sharedDay, bool isHigh)
		{
			// Returns 0 when the device is disconnected or no connection slot is held;
			// GetRecordDetails stops on that value.
			if (!CheckConnection()) return 0;
			date = date.TrimToDay();
			// DayStamp is set before the search because FillDayFromSearch stops filling at the
			// first second outside that day.
			lock (_currentDay)
			{
				sharedDay.DayStamp = date;
				var result = ApiPlayback?.GetDayRecordInfo(date, RECORD_TYPE.ALL);
				// A null result, which includes having no playback stream, is replaced by a
				// default message so the pattern check runs on a non-null value; 1 is returned
				// either way.
				result ??= new MessageEventSearch();
				if (result is { isEmpty: false })
				{
					FillDayFromSearch(result, ref sharedDay);
				}
			}
			return 1;
		}

		public DateTime GetBeginTimeFromFileHeader(string path)
		{
			return DateTime.MinValue;
		}

		public object GetChecksumFromFileHeader(string path)
		{
			return null;
		}

		public List<DateTimeAndCount> GetDatesAvaiableList()
		{
			return GetAvailableDays()?.ConvertAll(x => new DateTimeAndCount(x))?.ToList();
		}

		public DateTime GetEndTimeFromFileHeader(string path)
		{
			return DateTime.MinValue;
		}

		/// <summary>
		/// The ref overloads fill item from the DataFrame methods and return 0 whether or not a
		/// frame was found.
		/// </summary>
		public int GetNextFrame(ref IDataItem item, DateTime minDateTime)
		{
			item = GetNextFrame(minDateTime);
			return 0;
		}

		public int GetNextFullFrame(ref IDataItem item)
		{
			item = GetNextFullVideo(DateTime.MinValue);
			return 0;
		}

		public int GetPrevFrame(ref IDataItem item)
		{
			item = GetPrevFullFrame();
			return 0;
		}

		public int GetPrevFullFrame(ref IDataItem item)
		{
			item = GetPrevFullFrame();
			return 0;
		}

		public DateTime GetTimeNearFrame(DateTime time) => time;

		public bool Initialize(DateTime selectDay, int timeout = 5000)
		{
			// No playback stream means no connection slot was granted, so initialization cannot
			// start.
			if (ApiPlayback == null)
				return false;

			var res = ApiPlayback.Initialize(selectDay, timeout);
			var start = DateTime.Now;
			// Only export streams retry. While the failure is due to the connection limit and the
			// timeout has not passed, they release the first initialized reader registered with
			// the device and try again.
			while (!res && ApiPlayback.IsLimitConnectionsExceeded && _isExportStream && !start.IsTimeout(timeout))
			{
				// free reader for export stream
				this.Device.PlaybackControl.Readers.Cast<Nvr6kReader>().Where(x => x.IsInitialized).FirstOrDefault()?.Release();
				res = ApiPlayback?.Initialize(selectDay, timeout) ?? false;
				if (res)
					break;
			}

			IsInitialized = res;
			return res;
		}

		public void Initialize(DateTime selectDay, int hour, int min, int sec)
		{
			// Builds the start time from the day's midnight plus the offsets; e.g. 13, 5, 30 gives
			// 13:05:30 on selectDay's date.
			var date = selectDay.TrimToDay();
			date = date.AddHours(hour);
			date = date.AddMinutes(min);
			var t = date.AddSeconds(sec);
			IsInitialize = Initialize(t);
		}

		public void NotifyIsAlive()
		{ }

		public void Release()
		{
			// Only the first caller sets _released and continues, so the reader is unregistered
			// and the counter decremented once.
			lock (this)
			{
				if (_released)
					return;
				_released = true;
			}
			// The stream is released on the thread pool so the caller does not wait for it; the
			// flag set above already makes the reader report as released.
			Task.Run(() => { ApiPlayback?.Release(); });
			Device.PlaybackControl.ReleaseReader(this);
			Interlocked.Decrement(ref ReaderCounter);
			WriteDebug($"Realese reader of {Stream} counter={ReaderCounter}");
		}

		public bool SetNextStream()
		{
			return false;
		}

		public RecRange GetRecordDetails(DateTime from, DateTime to)
		{
			var range = new RecRange();
			// Walks day midnights from the day of 'from' while they are not after 'to'; e.g. from
			// day D 15:00 to day D+2 09:00 searches D, D+1 and D+2. A failed FillDay ends the
			// loop, and the range collected so far is returned.
			for (var date = from.TrimToDay(); date <= to; date = date.AddDays(1))
			{
				var day = new Day();
				if (FillDay(date, ref day, false) < 1)
					break;
				range.AddRange(day.ToRange());
			}
			return range;
		}

		internal DataFrame CreateDataFrame(MediaData msg)
		{
			var frame = Nvr6kChn.MakeDataFrame(msg);
			if (frame != null)
			{
				// Ids are per reader and per stream type, each counter starting at 0 and
				// incremented after use; other stream types keep the id MakeDataFrame set. Video
				// frames also feed the FPS measurement.
				switch (frame.head.StreamType)
				{
					case StreamType.Video:
						frame.head.Id = _videoId++;
						_fps.Update();
						break;

					case StreamType.Audio:
						frame.head.Id = _audioId++;
						break;

					case StreamType.Event:
						frame.head.Id = _eventId++;
						break;
				}
			}
			return frame;
		}

		internal void LoadBuffer()
		{
			ApiPlayback?.LoadBuffer();
		}

		internal bool RecordExist(DateTime time)
		{
			// Inclusive at both ends, against the bounds widened by FillDayFromSearch.
			if (time >= RecordFrom && time <= RecordTo)
				return true;
			return false;
		}

		private bool CheckConnection()
		{
			// Same lock as Release, so this check does not interleave with releasing.
			lock (this)
			{
				if (!Device.IsConnected)
					return false;
				if (IsLimitConnectionsExceeded)
				{
					return false;
				}
			}


			return true;
		}

		private bool TryReserveConnectionChannel()
		{
			// Returns false without touching the limit flag or State when the reader is released
			// or the live channel has no API stream.
			if (_released || channelLive?.ApiStream == null)
				return false;

			// The device's playback control decides whether a slot is granted; only then is a
			// playback stream created.
			if (Device.PlaybackControl.RegisterReader(this, _isExportStream))
			{
				ApiPlayback = channelLive.ApiStream.CreatePlaybackStream();
				IsLimitConnectionsExceeded = false;
			}
			else
			{
				IsLimitConnectionsExceeded = true;
			}

			return !IsLimitConnectionsExceeded;
		}

		private void UpdateBufferSize()
		{
			if (_frameGetCnt > 2)
			{
				if (ReadingSpeed > KEY_FRAME_SPEED)
					BufferSize = _frameGetCnt > 10 ? 50 : 10;
				else
					BufferSize = ReadingSpeed > 2 ? 100 : 50;
			}
			else
			{
				BufferSize = 1;
			}
		}

		private void WriteDebug(string text) => WriteOutput(text);

		private void WriteError(string text) => WriteOutput(text, true);

		private void WriteOutput(string text, bool error = false)
		{
			var data = "Nvr6kReader: " + text;
			if (error)
				_logger.Error(data);
			else
				_logger.Debug(data);
		}

		private void FillDayFromSearch(MessageEventSearch search, ref Day day)
		{
			// Each entry is converted to local time, widens RecordFrom and RecordTo, and then
			// marks its seconds in day.
			var res = search.ListDatesO;
			for (int i = 0; i < search.ListDatesO.Count; i++)
			{
				var dg = res[i];
				DateTime st = dg.zaStartTime.ToLocalTime();
				DateTime en = dg.zbEndTime.ToLocalTime();
				if (st < _timeRecStart)
					RecordFrom = st;
				if (en > _timeRecEnd)
					RecordTo = en;

				if (dg.zaStartTime.CompareTo(dg.zbEndTime) == 0 && dg.nodeID.nodeID_GUID == Guid.Empty)
				{
					//Single record is empty when zaStartTime == zbEndTime
					continue;
				}

				if (en < st)
				{
					// null date set to current date
					en = DateTime.Now;
				}

				// Walks one second at a time and stops at the first second outside day.DayStamp;
				// e.g. an entry from 23:59:58 to 00:00:02 the next day marks 23:59:58 and 23:59:59
				// only, and an entry starting on the previous day marks nothing.
				DateTime tcur = st;
				while (tcur <= en)
				{
					if (day.DayStamp != tcur.TrimToDay())
					{
						break;
					}

					if (day.Hours[tcur.Hour]?.minuts[tcur.Minute]?.Seconds[tcur.Second] is null)
						day.FillInfo(new Quasaren.Common.Base.Time.MinSecDetail.SecDetail(), tcur, tcur);

					var det = day.Hours[tcur.Hour].minuts[tcur.Minute].Seconds[tcur.Second];

					// set type foreach second
					switch (dg.Type)
					{
						// SCHEDULE only marks the second as recorded, the analytic types share one
						// flag, and a type not listed leaves the flags as they were.
						case RECORD_TYPE.MOTION_DETECT:
							det.Motion = true;
							det.Writed = true;
							break;

						case RECORD_TYPE.ALARM_INPUT:
							det.Alarm = true;
							det.Writed = true;
							break;

						case RECORD_TYPE.PANIC:
							det.Panic = true;
							det.Writed = true;
							break;

						case RECORD_TYPE.SCHEDULE:
							det.Writed = true;
							break;

						case RECORD_TYPE.Face:
						case RECORD_TYPE.Intrusion:
						case RECORD_TYPE.lostObj:
						case RECORD_TYPE.Crowding:
						case RECORD_TYPE.AppearObj:
						case RECORD_TYPE.Fire:
						case RECORD_TYPE.Smoke:
						case RECORD_TYPE.Analytics_All:
							{
								det.AnalyticDetected = true;
								det.Writed = true;
								break;
							}
					}
					// Writing det back keeps the update in the grid whether SecDetail is a
					// reference or a value type.
					day.Hours[tcur.Hour].minuts[tcur.Minute].Seconds[tcur.Second] = det;
					tcur = tcur.AddSeconds(1);
				}
			}
		}
	}
}
