/*
 * Reads frames from a recorder file that is opened read-only while still allowing others to write
 * to it. After a fixed-size file header, frames are located by the two-byte marker 0x0F 0x62:
 * GoToFirstCorrectFrame scans forward for it and GoToLastHeaderFrame scans backward. GetFrame
 * reads the header at an offset into the shared frameHeader buffer, wraps a clone in a RawFrame,
 * and has LoadData decode the payload. The Get*Frame methods build forward and backward navigation
 * on this, following the full-frame addresses stored in headers. ScanFile walks the file to
 * collect counts and the time span of full frames. Stateful methods lock on the instance; the lock
 * is reentrant, so nested calls between them don't block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Quasaren.Common;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.NBuffer;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using MessagePack;
using Quasaren.Common.Base;

namespace Quasaren.FileSystem.Recorder
{
	public class RawReader : IDisposable
	{
		#region Воункции разбора файла

		protected IDataItem lastFrame = null;
		protected FileStream fs = null;
		protected FileHeader fileHeader;
		/// <summary>
		/// One header buffer reused by every GetFrame call; each RawFrame gets a clone, and
		/// GetNextFrame and GetPrevFullVideoFrame inspect this buffer to learn about the last
		/// header read, valid or not.
		/// </summary>
		protected Header frameHeader = new Header();
		protected IDataItem lastItem = null;

		protected string filename = null;

		/// <summary>
		/// Start inverted so the first full frame replaces both bounds; they stay inverted when
		/// ScanFile finds no full frame.
		/// </summary>
		protected DateTime timeVideoMin = DateTime.MaxValue;
		protected DateTime timeVideoMax = DateTime.MinValue;

		protected long lastRawFramePosition = 0;
		private int prevLenght = 0;

		/// <summary>
		/// When false, marker searches look at one 1,000-byte window only; when true they keep
		/// stepping through the file window by window.
		/// </summary>
		protected bool fullSacan = false;

		public bool FullSacan
		{
			get { return fullSacan; }
			set { fullSacan = value; }
		}

		public long LastRawFramePosition
		{
			get
			{
				return lastRawFramePosition;
			}
			set
			{
				lastRawFramePosition = value;
			}
		}

		public DateTime TimeVideoMin
		{
			get
			{
				return timeVideoMin;
			}
			protected set
			{
				timeVideoMin = value;
			}
		}

		public DateTime TimeVideoMax
		{
			get
			{
				return timeVideoMax;
			}
			protected set
			{
				timeVideoMax = value;
			}
		}

		protected List<FrameInfo> frameHeaderList = new List<FrameInfo>();

		public List<FrameInfo> FrameHeaderList
		{
			get
			{
				return frameHeaderList;
			}
			protected set
			{
				frameHeaderList = value;
			}
		}

		protected ScanInfo scanInfo = new ScanInfo();

		/// <summary>
		/// Counters filled by ScanFile: frame counts per stream type and payload byte totals for
		/// video and audio.
		/// </summary>
		public class ScanInfo
		{
			public int cntTotal;
			public int cntVideo;
			public int cntVideoFull;
			public int cntAudio;
			public int cntEvent;
			public int cntOthers;

			public long sizeVideo;
			public long sizeAudio;

			public void Clear()
			{
				cntVideo = 0;
				cntVideoFull = 0;
				cntAudio = 0;
				cntEvent = 0;
				cntOthers = 0;
				sizeVideo = 0;
				sizeAudio = 0;
				cntTotal = 0;
			}
		}

		public class FrameInfo
		{
			long position = 0;
			Header rawHeader;
			HeadFrame frameHeader;
			DateTime timeStamp;
			bool bisFullVideo = false;

			public FrameInfo(Header rawHeader, HeadFrame frameHeader, DateTime timeStamp)
			{
				this.rawHeader = rawHeader;
				this.frameHeader = frameHeader;
				this.timeStamp = timeStamp;
			}

			/// <summary>
			/// Takes the timestamp from the raw header rather than from a decoded item.
			/// </summary>
			public FrameInfo(Header rawHeader, HeadFrame frameHeader)
			{
				this.rawHeader = rawHeader;
				this.frameHeader = frameHeader;
				this.timeStamp = rawHeader.Timestamp;
			}

			public bool IsFullVideo
			{
				get
				{
					return bisFullVideo;
				}
				internal set
				{
					bisFullVideo = value;
				}
			}

			public long Position
			{
				get
				{
					return position;
				}
				set
				{
					position = value;
				}
			}

			public Header RawHeader
			{
				get
				{
					return rawHeader;
				}
				set
				{
					rawHeader = value;
				}
			}

			public HeadFrame FrameHeader
			{
				get
				{
					return frameHeader;
				}
				set
				{
					frameHeader = value;
				}
			}

			public DateTime TimeStamp
			{
				get
				{
					return timeStamp;
				}
				set
				{
					timeStamp = value;
				}
			}

			public override string ToString()
			{
				return string.Format("{0} {1}", TimeStamp, FrameHeader);
			}
		}

		public RawReader()
		{

		}
		public RawReader(string file)
		{
			OpenFile(file);
		}

		public string Filename
		{
			get
			{
				return filename;
			}
			protected set
			{
				filename = value;
			}
		}

		public IDataItem LastItem
		{
			get
			{
				return lastItem;
			}
			protected set
			{
				lastItem = value;
			}
		}

		public virtual bool IsOpen
		{
			get
			{
				return fs != null;
			}
		}

		public FileHeader FileHeader
		{
			get
			{
				return fileHeader;
			}
			set
			{
				fileHeader = value;
			}
		}

		public Header FrameHeader
		{
			get
			{
				return frameHeader;
			}
			protected set
			{
				frameHeader = value;
			}
		}

		public long Length
		{
			get
			{
				if (fs != null)
					return fs.Length;
				else
					return 0;
			}
		}


		public virtual bool FileExists(string file)
		{
			return File.Exists(file);
		}

		public long Position
		{
			get
			{
				if (fs == null) return 0;
				return fs.Position;
			}
			protected set
			{
				// Ignores values outside 0 to Length-1, so seeking to the very end or to a
				// negative offset leaves the position unchanged.
				if (fs != null)
				{
					if (value >= 0 && value < fs.Length)
						fs.Position = value;
				}
			}
		}

		protected FileHeader ReadFileHeader(FileStream fs)
		{
			lock (this)
			{
				// Reads a fixed 90-byte block from the current position, which is offset 0 right
				// after OpenFile creates the stream.
				byte[] mas = new byte[90];
				fs.Read(mas, 0, mas.Length);
				FileHeader fileHeader = (FileHeader)Serialize.BytesToType(mas, typeof(FileHeader));
				return fileHeader;
			}
		}

		public bool WriteFileHeader(FileHeader fileHeader)
		{
			if (fs == null) return false;
			lock (this)
			{
				fileHeader.WriteToFile(fs);
			}
			return true;
		}

		public virtual void CloseFile()
		{
			lock (this)
			{
				if (fs != null)
					fs.Close();
				// Leaves fs null so IsOpen turns false; a second call only reassigns null.
				fs = null;
			}
		}

		protected bool GoToFirstCorrectFrame()
		{
			return GoToFirstCorrectFrame(100);
		}

		protected bool GoToFirstCorrectFrame(long position)
		{
			return GoToFirstCorrectFrame(position, FullSacan);
		}

		protected bool GoToFirstCorrectFrame(long position, bool fullScan)
		{
			lock (this)
			{
				if (fs == null) return false;
				LastItem = null;
				fs.Position = position;
				// The search works in 1,000-byte windows peeked by IsEmpty, which restores the
				// stream position, so fs.Position stays at the window start while the buffer is
				// scanned.
				int buffsize = 1_000;
				prevLenght = 0;

				int last1 = 0;
				byte[] buff = null;

				do
				{
					if (!IsEmpty(buffsize, ref buff))
					{
						if (buff != null)
						{
							long i = 0;
							while (i < buff.Length - 1)
							{
								if (last1 != 0x0F)
								{
									last1 = buff[i++];
								}
								int b1 = last1;
								last1 = 0;
								if (b1 == 0x0F)
								{
									int b2 = (buff[i++]);
									if (b2 == 0x62)
									{
										// Moves to the 0x0F byte: i has passed both marker bytes,
										// so i - 2 is its index in the window; for example, a
										// window starting at 100 with the marker at indexes 5 and
										// 6 ends with i = 7 and sets the position to 105.
										fs.Position += i - 2;
										return true;

									}
									else if (b2 == 0x0F)
									{
										last1 = b2; // если вдруг подряд будет два 0x0F. такое возможно, если это часть размера блока (>239 байт).
									}
								}

							}
						}
					}
					// Without a full scan the search gives up after the first window, with the
					// position left where it started.
					if(!fullScan)
                    {
						break;
                    }
					
					// если не нашли валидный заголовок, переставляем указатель на буфсайз и 
					if (fs.Position + buffsize < fs.Length)
						fs.Position += buffsize;
					else
					{
						break;
					}


				}
				while (fs.Position < (fs.Length - 2));
				return false;
			}
		}

		protected bool GoToLastHeaderFrame(long position)
		{
			lock (this)
			{
				if (fs == null) return false;
				long fpos = 0;
				LastItem = null;
				// Clamps the start so at least two bytes can still be read.
				if (position > fs.Length - 2)
					position = fs.Length - 2;
				fs.Position = position;
				prevLenght = 0;

				// Probes every second byte going backward; since the marker is two bytes long, one
				// probe always lands on its 0x0F or its 0x62. On 0x0F the next byte is checked for
				// 0x62; on 0x62 the byte before it is checked. For example, with the marker at
				// 500–501 and a start at 503, the probe at 503 misses, 501 finds 0x62, 500 finds
				// 0x0F, and the position is left at 500.
				int last = 0, last2 = 0;
				while (fs.Position > 2)
				{
					fpos = fs.Position;

					if (last != 0x0F)
					{
						last = fs.ReadByte();
						if (last == 0x0F)
						{
							if (last2 != 0x62)
								last2 = fs.ReadByte();//пробуем прочитать заголовок (эта функция еще используется по другому поводу).
							if (last2 != 0x62) // не нашли заголовок
							{
								last = 0;
								last2 = 0;
								fs.Position = fpos - 2;//переставляем указатель обратно 
							}
							else
							{
								fs.Position = fpos;
								return true;
							}
						}
						else if (last == 0x62) // пробуем смотреть значение поля pcm в прошлом слове, если это тут найдено. может быть это конец пред.фрейма
						{
							last2 = last;
							fs.Position = fpos - 1;
						}
						else
						{
							last = 0;
							last2 = 0;
							fs.Position = fpos - 2;//переставляем указатель обратно 
						}

					}
				}
				return false;
			}
		}

		public bool GoToLastHeaderFrame()
		{
			lock (this)
			{
				if (!IsOpen) return false;
				// Starts the backward search from the last full-frame address recorded in the file
				// header.
				return GoToLastHeaderFrame(FileHeader.AddressLastFullFrame);
			}
		}

		protected bool IsEmpty(int bytes, ref byte[] data)
		{
			if (!IsOpen) return true;
			long pos = fs.Position;
			// Peeks without moving: it reads the requested number of bytes and restores the
			// position. A window is examined only when the file extends more than that many bytes
			// past the position; otherwise, or for a closed file, it reports empty and data keeps
			// its previous contents.
			if (pos < fs.Length - bytes)
			{
				data = new byte[bytes];
				fs.Read(data, 0, data.Length);
				fs.Position = pos;
				for (int i = 0; i < data.Length; i++)
					if (data[i] != 0) return false;
			}
			return true;
		}

		public virtual bool OpenFile(string file)
		{
			lock (this)
			{
				try
				{
					filename = file;
					timeVideoMin = DateTime.MaxValue;
					timeVideoMax = DateTime.MinValue;
					CloseFile();
					fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
					FileHeader = ReadFileHeader(fs);
					// The result of the search is not checked: opening succeeds even when no
					// marker lies in the first window, and with FullSacan off the position is then
					// left at 100.
					GoToFirstCorrectFrame();
				}
				catch (Exception)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Читает текущее положение файла. Возвращает null в случае ошибки и перемещает указатель чтения на
		/// следующий пакет  
		/// </summary>
		/// <returns></returns>
		public RawFrame GetNextFrame()
		{
			return GetNextFrame(false);
		}

		public RawFrame GetNextFrame(bool onlyHeaders)
		{
			lock (this)
			{
				if (!IsOpen) return null;
				// Allows ten attempts; count is decremented before the check, so values 9 down to
				// 0 each get one try.
				int count = 10;
				do
				{
					count--;
					if (count < 0) break;
					long curPos = fs.Position;
					RawFrame raw = GetFrame(curPos, onlyHeaders);
					if (raw != null)
						return raw;
					else
					{
						// frameHeader holds the bytes of the failed read, so an end-of-file header
						// there stops the walk instead of resyncing.
						if (frameHeader.IsEndFile()) // если последниий блок, то закончим
						{
							return null;
						}
						if ((fs.Position < fs.Length))
						{
							// Resyncs from one byte past the failed frame (this also clears
							// LastItem); if no marker turns up in that window, it jumps 1,000
							// bytes ahead and retries there.
							if (!GoToFirstCorrectFrame(curPos + 1))
								fs.Position = curPos + 1_000;
						}
						else
							break;
					}
				} while (true);
				return null;
			}
		}

		public RawFrame GetNextDataFrame()
		{
			return GetNextDataFrame(false);
		}

		public RawFrame GetNextDataFrame(bool onlyHeaders)
		{
			lock (this)
			{
				if (!IsOpen) return null;
				RawFrame raw = null;
				do
				{
					raw = GetNextFrame(onlyHeaders);
					if (raw == null)
						return null;
					// Frames whose Data isn't a DataFrame, such as MinInfoFrame records or
					// payloads that failed to decode, are skipped.
					if (raw.Data is DataFrame)
						return raw;
				}
				while (raw != null);
				return raw;
			}
		}

		public void UpdatePositionToNextFrame(RawFrame rf)
        {
            // The next frame starts 50 bytes past this one plus the payload length; for example, a
            // frame at 2,000 with 1,200 data bytes leads to 3,250. A null frame, an offset of 0,
            // or a target at or past the end leaves the position alone.
            if (rf?.PositionInFile > 0)
            {
                Position = rf.PositionInFile+50+rf.Header.GetDataLenght;
            }
        }


		public RawFrame GetFrame(long position)
		{
			return GetFrame(position, false);
		}

		public bool LoadData(RawFrame raw, bool onlyHeaders)
		{
			if (raw == null)
				return false;

			// Returns false only for a null frame; other frame types and failed decodes still
			// return true with Data left null.
			int dataLen = raw.Header.GetDataLenght;
			DateTime stamp = DateTime.FromBinary(raw.Header.GetDateTime);
			StreamFrameType sft = raw.Header.GetFrameType;

			if (sft == StreamFrameType.Stream)
			{
				DataFrame df = raw.Data as DataFrame;
				if (df == null)
				{
					// Header-only mode reads just the first 32 payload bytes; otherwise the whole
					// payload is read.
					int mask = 32;
					if (onlyHeaders) mask = 32;
					else
						mask = dataLen;

					byte[] data = new byte[mask];
					long newPosition = raw.PositionInFile + 50;
					if (fs.Position != newPosition)
						fs.Position = newPosition;
					fs.Read(data, 0, data.Length);
					df = DataFrame.FromBinary(data);
					if (df != null)
					{
						raw.IsFullVideo = df.IsFullFrame;

						df.DataTimeStamp = stamp;
						LastItem = df;
						// Stores the length left after the first 32 bytes and the metadata; for
						// example, a dataLen of 1,000 with 8 metadata bytes gives 960.
						df.head.DataLength = dataLen - 32 - df.MetadataLenght;
					}

					raw.Data = df;
					if (onlyHeaders)
						fs.Position += (dataLen - 32);
				}
				else if (df.data == null)
				{
					//контроль позиции
					long newPosition = raw.PositionInFile + 50 + 32;
					if (fs.Position != newPosition)
						fs.Position = newPosition;
					byte[] data = new byte[df.head.DataLength];
					fs.Read(data, 0, data.Length);
					df.data = data;
				}

			}
			else if (sft == StreamFrameType.MinInfoFrame)
			{
				// Reads from the current position, which relies on GetFrame having just consumed
				// this frame's header.
				byte[] data = new byte[dataLen];
				fs.Read(data, 0, dataLen);
				raw.Data = MinInfoFrame.FromBinary(data);
			}
			return true;
		}

		public RawFrame GetFrame(long position, bool onlyHeaders)
		{
			lock (this)
			{
				if (!IsOpen) return null;

				if (fs.Position != position)
					fs.Position = position;
				int read = fs.Read(frameHeader.Head, 0, frameHeader.Size());
				// A header counts only when IsCorrect accepts it and the read returned the full
				// header size, so a truncated header at the end of the file yields null.
				if (frameHeader.IsCorrect() && read == frameHeader.Size())
				{
					LastRawFramePosition = position;
					RawFrame raw = new RawFrame();
					raw.PositionInFile = position;
					// The clone is needed because frameHeader is overwritten by the next read.
					raw.Header = (Header)frameHeader.Clone();
					if (LoadData(raw, onlyHeaders))
						return raw;
				}
				return null;
			}
		}

		public long SetPosition(long position)
		{
			lock (this)
			{
				// Moves to the first marker at or after position and returns where the stream
				// ended up; with FullSacan off and no marker in the window, the result is position
				// itself.
				GoToFirstCorrectFrame(position);
				return Position;
			}
		}

		public long SetPosition(DateTime time)
		{
			lock (this)
			{
				// Walks from the first frame with full payloads until a full frame later than
				// time; for 12:00:05, a full frame stamped exactly 12:00:05 is passed over and the
				// next later one is chosen. The position is set back to that frame's start so the
				// next read returns it; if none is found, the position is wherever the walk
				// stopped.
				GoToFirstCorrectFrame();
				IDataItem df = null;
				do
				{
					RawFrame raw = GetNextFrame();
					if (raw == null)
					{
						break;
					}
					df = raw.Data;
					if (df == null)
					{
						break;
					}
					if (df.DataTimeStamp > time)
						if (df.IsFullFrame)
						{
							Position = raw.PositionInFile;
							break;
						}
				}
				while (df != null);
				return Position;
			}
		}

		public RawFrame GetNextFullVideoFrameFrom(long position, DateTime timeMin)
		{
			lock (this)
			{
				if (!IsOpen) return null;
				IDataItem df = null;
				// An existing position equal to the requested one is taken as a frame start;
				// otherwise the search resyncs from there.
				if (fs.Position != position)
					GoToFirstCorrectFrame(position);
				do
				{
					// With a time bound only headers are read until a match, after which LoadData
					// fills in that frame's payload.
					RawFrame raw = GetNextFrame((timeMin != DateTime.MinValue));
					if (raw == null)
					{
						break;
					}
					long prevPos = raw.Header.GetAddressNextFullFrame;
					df = raw.Data;
					if (df == null)
					{
						break;
					}
					if (df.IsVideoFrame && df.IsFullFrame && raw.Header.Timestamp >= timeMin)
					{
						if (LoadData(raw, false))
							return raw;

						break;
					}
					// prevPos holds the header's next full-frame address; following it skips
					// non-full frames in one hop, each hop as a nested call under the same
					// reentrant lock.
					if (prevPos > 0)
					{
						return GetNextFullVideoFrameFrom(prevPos, timeMin);
					}
					// Without a pointer, steps to the following frame by its length.
					UpdatePositionToNextFrame(raw);
				}
				while (df != null);
			}
			return null;
		}

		public RawFrame GetNextFullVideoFrameFrom(long position)
		{
			return GetNextFullVideoFrameFrom(position, DateTime.MinValue);
		}

		public RawFrame GetNextFullVideoFrame(DateTime timeMin)
		{
			lock (this)
			{
				if (!IsOpen) return null;
				return GetNextFullVideoFrameFrom(fs.Position, timeMin);
			}
		}

		public RawFrame GetNextFullVideoFrame()
		{
			return GetNextFullVideoFrame(DateTime.MinValue);
		}

		public RawFrame GetPrevFullVideoFrame(bool lastFrame)
		{
			return GetPrevFullVideoFrame(lastFrame, DateTime.MaxValue);
		}

		public RawFrame GetPrevFullVideoFrame(bool lastFrame, DateTime timeMax)
		{
			lock (this)
			{
				if (!IsOpen) return null;
				// With lastFrame set, the walk starts from the file header's last full-frame
				// address instead of the current position.
				if (lastFrame)
					GoToLastHeaderFrame();
				// настраиваемся на нижнюю границу
				if (fs.Position < 100) return null; // если начало не ок, то это просто нечего делать
				long pos;
				pos = fs.Position;
				// frameHeader reflects the last header read, not necessarily the one at pos, so a
				// failed last read triggers a backward search from just before pos.
				if (!frameHeader.IsCorrect())
					if (!GoToLastHeaderFrame(pos - 1)) return null;

				pos = fs.Position;
				IDataItem df = null;
				// Bounds the walk to 100 pointer hops.
				int count = 100;
				do // 1 цикл обозревает кажый полный фрейм, до конца файла. Секвкнция нужна для того, чтобы вовремя выйти в случае аварии
				{
					count--;
					if (count < 0) return null;
					long curPos = fs.Position;
					RawFrame raw = GetFrame(curPos, true);
					if (raw == null)
					{
						break;
					}
					long prevPos = raw.Header.GetAddressPrevFullFrame;
					df = raw.Data;
					if (df != null)
						if (df.IsVideoFrame && df.IsFullFrame) // видеозапись и полный заголовок
							if (raw.Header.Timestamp <= timeMax) // и время меньше чем указанное
							{
								RawFrame result = GetFrame(raw.PositionInFile); // загрузим данные фрейма
								// Positions the stream at the previous full frame so a repeated
								// call keeps moving backward; without a pointer it rewinds to 0
								// near the start and otherwise searches backward from just before
								// this frame.
								if (prevPos > 0) Position = prevPos; // перейдем к следующей позиции
								else if (curPos < 1000) Position = 0;
								else GoToLastHeaderFrame(curPos - 1);
								return result;
							}
					// если фрейм не подошел, то дальше идем разными способами
					if (prevPos > 0) // способ 1 - через указатели. Если есть указатель на следующий полный фрейм, то пробуем делать так
					{
						Position = prevPos;
					}
					else
					{
						// A frame without a previous-frame pointer ends the search with no result
						// and the position at 0.
						Position = 0; break;
					}
					if (Position < 100) // после присваивания прошлой позиции скидываем позицию, на случай что там bao
					{
						break;
					}
				}
				while (df != null);
			}
			return null;
		}

		public IDataItem ReadData(long position)
		{
			// Decodes the full payload at position; returns null when no valid header is there.
			RawFrame raw = GetFrame(position);
			if (raw != null)
			{
				return raw.Data;
			}
			return null;
		}


		public bool ScanFile()
		{
			lock (this)
			{
				if (!IsOpen) return false;
				timeVideoMin = DateTime.MaxValue;
				timeVideoMax = DateTime.MinValue;
				FrameHeaderList.Clear();
				scanInfo.Clear();

				try
				{
					DataFrame prevItem = null;
					// Counting starts at the first full video frame found from offset 0; frames
					// before it are not counted.
					if (GetNextFullVideoFrameFrom(0, DateTime.MinValue) != null)
					{
						do
						{
							// LastItem changes only when LoadData decodes a DataFrame, so an
							// unchanged value means GetNextDataFrame found nothing new and the
							// walk ends; a resync sets LastItem to null, which ends it at the
							// break below.
							if (prevItem == LastItem)
							{
								break;
							}
							prevItem = LastItem as DataFrame;
							if (prevItem != null)
							{
								scanInfo.cntTotal++;
								switch (prevItem.head.StreamType)
								{
									case StreamType.Video:
										scanInfo.cntVideo++;
										scanInfo.sizeVideo += prevItem.head.DataLength;
										break;

									case StreamType.Audio:
										scanInfo.cntAudio++;
										scanInfo.sizeAudio += prevItem.head.DataLength;
										break;

									case StreamType.Event:
										scanInfo.cntEvent++;
										break;

									default:
										scanInfo.cntOthers++;
										break;
								}

								if (prevItem.IsFullFrame)
								{
									scanInfo.cntVideoFull++;
									if (prevItem.DataTimeStamp < timeVideoMin)
										timeVideoMin = prevItem.DataTimeStamp;
									if (prevItem.DataTimeStamp > timeVideoMax)
										timeVideoMax = prevItem.DataTimeStamp;
									// Drops the payload so the list holds headers only;
									// FrameHeader still belongs to this frame because
									// GetNextDataFrame returns as soon as it reads a DataFrame.
									prevItem.data = null;
									FrameInfo fi = new FrameInfo((Header)FrameHeader.Clone(), prevItem.head, prevItem.DataTimeStamp);
									FrameHeaderList.Add(fi);
								}
							}
							else
							{
								break;
							}
							GetNextDataFrame();
						}
						while (prevItem != null);
					}
					else return false;
				}
				catch (Exception)
				{
					// Any exception ends the scan with false; the counters and list keep whatever
					// was gathered.
					return false;
				}
				return true;
			}
		}


		public void Dispose()
		{
			CloseFile();
		}
		#endregion
	}
}
