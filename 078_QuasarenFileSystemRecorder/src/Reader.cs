using System;
using Quasaren.Common.Interfaces.NBuffer;

namespace Quasaren.FileSystem.Recorder
{
	/// <summary>
	/// Reads the ring of data files of a recorder (Data0.ndat ... Data{Count-1}.ndat) frame by frame.
	/// Forwards it goes on in the next file of the ring at a file end; backwards it steps by the
	/// length of the frame before, which each frame header carries.
	/// </summary>
	public class Reader : RawReader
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
			if (!IsOpen || LastRawFramePosition <= 0)
				return -1;
			long position = LastRawFramePosition - Header.HEADER_LENGHT - FrameHeader.GetBeforeDataLenght;
			if (position < 0)
				return -1;
			RawFrame raw = GetFrame(position);
			if (raw == null)
				return -1;
			Position = position;
			item = raw.Data;
			return 0;
		}
	}
}
