using System;
using System.Collections.Generic;
using System.Linq;
using Seldelor.Utilities.Date;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Vss.Enums;

namespace Quasaren.FileSystem.Recorder
{
	/// <summary>
	/// Reads the ring of data files of a recorder (Data0.ndat ... Data{Count-1}.ndat) frame by frame.
	/// Forwards it goes on in the next file of the ring at a file end; backwards it steps by the
	/// length of the frame before, which each frame header carries.
	/// </summary>
	public class Reader : RawReader, IReader, IPlaybackReader
	{
		private readonly Recorder recorder;
		private int activeFileIndex = -1;

		public Reader(Recorder recorder)
		{
			this.recorder = recorder;
		}

		public int ActiveFileIndex => activeFileIndex;

		public string ActiveFileName => Filename;

		public long ActivePosition => Position;

		public void Initialize(int fileIndex, long position)
		{
			if (OpenIndex(fileIndex) && position > 0)
				Position = position;
		}

		public void Release()
		{
			CloseFile();
			IsInitialize = false;
			State = ReaderState.Released;
		}

		private bool OpenIndex(int index)
		{
			activeFileIndex = index;
			return OpenFile(recorder.RootFolder + "\\" + recorder.baseName + index + recorder.baseExtension);
		}

		/// <summary>
		/// The next frame not older than minDateTime; at the end of a file the next file of the ring is
		/// read, once round the ring at most. Null when there is none.
		/// </summary>
		public RawFrame GetNextRawFrame(DateTime minDateTime)
		{
			int count = recorder.Setting.Count;
			int files = 0;
			while (true)
			{
				RawFrame raw = GetNextFrame();
				if (raw != null)
				{
					if (raw.Header.Timestamp >= minDateTime)
						return raw;
					continue;
				}
				if (count <= 0 || ++files >= count || !OpenIndex((activeFileIndex + 1) % count))
					return null;
			}
		}

		public int GetNextFrame(ref IDataItem item, DateTime minDateTime)
		{
			RawFrame raw = GetNextRawFrame(minDateTime);
			if (raw == null)
				return -1;
			item = raw.Data;
			return 0;
		}

		/// <summary>
		/// The frame before the last one read; the read position stays on it, so the next
		/// GetNextFrame reads it again.
		/// </summary>
		public int GetPrevFrame(ref IDataItem item)
		{
			RawFrame raw = GetPrevRawFrame();
			if (raw == null)
				return -1;
			item = raw.Data;
			return 0;
		}

		private RawFrame GetPrevRawFrame()
		{
			if (!IsOpen || LastRawFramePosition <= 0)
				return null;
			// The header of the last frame read is read again: a failed read past it (at the end of
			// the recording) leaves other bytes in FrameHeader.
			RawFrame last = GetFrame(LastRawFramePosition, true);
			if (last == null)
				return null;
			long position = LastRawFramePosition - Header.HEADER_LENGHT - last.Header.GetBeforeDataLenght;
			if (position < 0)
				return null;
			RawFrame raw = GetFrame(position);
			if (raw == null)
				return null;
			Position = position;
			return raw;
		}

		public bool IsInitialize { get; set; }

		public bool IsInitialized => IsInitialize;

		public ReaderState State { get; private set; } = ReaderState.ReadyToInitialize;

		public bool IsLimitConnectionsExceeded => false;

		public bool IsRemoteReader => false;

		public DateTime LastStamp { get; private set; } = DateTime.MinValue;

		public Day OneDay { get; set; }

		/// <summary>
		/// Picks the overwrite logs of a minute instead of the normal ones (DbMinInfo.OverwritesMode).
		/// </summary>
		public bool OverwriteReading { get; set; }

		public int BufferSize { get; }

		public int BufferLoad { get; } = 100;

		public double ReadingSpeed { get; set; } = 1.0;

		public ICameraStream Stream { get; }

		public bool EnableAudio { get; set; }

		public DateTime RecordFrom => recorder.RecordFrom;

		public DateTime RecordTo => recorder.RecordTo;

		private DbMinInfo GetMinInfo(DateTime time)
		{
			DbMinInfo info = recorder.GetMinInfo(time);
			if (info != null && OverwriteReading)
				info.OverwritesMode = true;
			return info;
		}

		/// <summary>
		/// Opens the data file and position of the first log of that minute that reaches the second;
		/// with no log of it, the file of the ring that holds the time.
		/// </summary>
		public void Initialize(DateTime selectDay, int hour, int min, int sec)
		{
			DateTime time = selectDay.Date.AddHours(hour).AddMinutes(min).AddSeconds(sec);
			IsInitialize = false;
			DbMinInfo info = GetMinInfo(time);
			RecLog part = info?.Parts?.FirstOrDefault(x => x.IsOverwrite == OverwriteReading && x.EndTime >= time && x.BeginFileIndex >= 0);
			if (part != null)
			{
				Initialize(part.BeginFileIndex, part.BeginFilePosition);
			}
			else
			{
				// FileIndex gives the first file begun after the time: the time lies in the file before
				// it, or in the last written one when no file begun after it; before the oldest file
				// the oldest is read.
				int count = recorder.Setting.Count;
				int last = Math.Max(recorder.Setting.LastFileIndex, 0);
				if (count > 0)
				{
					int index = recorder.FileIndex(time);
					if (index < 0)
						index = last;
					else if (index != (last + 1) % count)
						index = (index - 1 + count) % count;
					Initialize(index, 0);
				}
			}
			IsInitialize = IsOpen;
			State = IsInitialize ? ReaderState.Initialized : ReaderState.NoData;
		}

		public bool Initialize(DateTime selectDay, int timeout = 5000)
		{
			Initialize(selectDay, selectDay.Hour, selectDay.Minute, selectDay.Second);
			return IsInitialized;
		}

		private RawFrame Read(RawFrame raw)
		{
			if (raw == null)
			{
				State = ReaderState.EndOfStream;
				return null;
			}
			LastStamp = raw.Header.Timestamp;
			State = ReaderState.Ok;
			return raw;
		}

		public DataFrame GetNextFrame(DateTime minDateTime)
		{
			return Read(GetNextRawFrame(minDateTime))?.Data as DataFrame;
		}

		private RawFrame GetNextFullRawFrame(DateTime minDateTime)
		{
			RawFrame raw;
			while ((raw = GetNextRawFrame(minDateTime)) != null && !raw.IsFullVideo)
			{
			}
			return Read(raw);
		}

		public DataFrame GetNextFullVideo(DateTime minDateTime)
		{
			return GetNextFullRawFrame(minDateTime)?.Data as DataFrame;
		}

		public int GetNextFullFrame(ref IDataItem item)
		{
			RawFrame raw = GetNextFullRawFrame(DateTime.MinValue);
			if (raw == null)
				return -1;
			item = raw.Data;
			return 0;
		}

		/// <summary>
		/// Steps back to the last key frame not later than timeMax.
		/// </summary>
		private RawFrame GetPrevFullRawFrame(DateTime timeMax)
		{
			RawFrame raw;
			while ((raw = GetPrevRawFrame()) != null && !(raw.IsFullVideo && raw.Header.Timestamp <= timeMax))
			{
			}
			return Read(raw);
		}

		public DataFrame GetPrevFullFrame()
		{
			return GetPrevFullFrame(DateTime.MaxValue);
		}

		public DataFrame GetPrevFullFrame(DateTime timeMax)
		{
			return GetPrevFullRawFrame(timeMax)?.Data as DataFrame;
		}

		public int GetPrevFullFrame(ref IDataItem item)
		{
			RawFrame raw = GetPrevFullRawFrame(DateTime.MaxValue);
			if (raw == null)
				return -1;
			item = raw.Data;
			return 0;
		}

		/// <summary>
		/// The time itself when it is recorded, else the start of the next recording of that minute;
		/// DateTime.MinValue when the minute holds none after it.
		/// </summary>
		public DateTime GetTimeNearFrame(DateTime time)
		{
			DbMinInfo info = GetMinInfo(time);
			if (info == null)
				return DateTime.MinValue;
			if (info.IsSecondExist(time.Second))
				return time;
			RecLog part = info.Parts?.Where(x => x.IsOverwrite == OverwriteReading && x.BeginTime > time).OrderBy(x => x.BeginTime).FirstOrDefault();
			return part != null ? part.BeginTime : DateTime.MinValue;
		}

		public int FillDay(DateTime date, ref Day sharedDay, bool onlyCache)
		{
			if (recorder.Dbm == null)
				return -1;
			Day day = OneDay;
			return recorder.Dbm.FillDay(date, ref day, ref sharedDay);
		}

		/// <summary>
		/// One entry a second of the minute of time: the file and position of the log that covers it.
		/// </summary>
		public void FillMin(ref ISecInfoFrame[] seconds, DateTime time)
		{
			if (seconds == null || seconds.Length < 60)
				seconds = new ISecInfoFrame[60];
			DbMinInfo info = GetMinInfo(time);
			for (int i = 0; i < 60; i++)
			{
				if (seconds[i] == null)
					seconds[i] = new SecInfoFrame();
				else
					seconds[i].Clear();
				RecLog part = info?.Parts?.FirstOrDefault(x => x.IsOverwrite == OverwriteReading && x.BeginTime.Second <= i && x.EndTime.Second >= i);
				if (part == null)
					continue;
				seconds[i].FileIndex = part.BeginFileIndex;
				seconds[i].Position = part.BeginFilePosition;
				seconds[i].RecordState = part.RecordState;
				seconds[i].Stamp = Date.ClipToMinute(time).AddSeconds(i);
				seconds[i].IsUsed = true;
			}
		}

		public List<DateTimeAndCount> GetDatesAvaiableList()
		{
			return recorder.GetRecordedDate();
		}

		public List<DateTime> GetAvailableDays() => GetDatesAvaiableList()?.Select(x => x.Stamp).ToList();

		public RecRange GetRecordDetails(DateTime from, DateTime to)
		{
			var records = new RecRange();
			for (var currDate = from.TrimToDay(); currDate <= to; currDate = currDate.AddDays(1))
			{
				var day = new Day();
				if (FillDay(currDate, ref day, false) < 1)
					break;
				records.AddRange(day.ToRange());
			}
			return records;
		}

		public DateTime GetBeginTimeFromFileHeader(string path)
		{
			FileHeader fileHeader = new FileHeader();
			return fileHeader.ReadFromFile(path) ? fileHeader.BeginTime : DateTime.MinValue;
		}

		public DateTime GetEndTimeFromFileHeader(string path)
		{
			FileHeader fileHeader = new FileHeader();
			return fileHeader.ReadFromFile(path) ? fileHeader.EndTime : DateTime.MinValue;
		}

		public object GetChecksumFromFileHeader(string path)
		{
			FileHeader fileHeader = new FileHeader();
			return fileHeader.ReadFromFile(path) ? fileHeader.CheckSum : null;
		}

		public bool SetNextStream() => false;
	}
}
