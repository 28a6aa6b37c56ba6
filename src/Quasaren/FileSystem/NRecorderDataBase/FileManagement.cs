/*
 * Stores and reads recording log entries in one index file per day under root\index, named
 * rec4_yyyy_MM_dd.nbase, where each entry takes a fixed-size slot after a reserved header area.
 * AddLog appends through a single write stream that stays open until a different day's file is
 * needed or Close is called. Readers open their own read-only streams, parse every used slot and
 * either feed the entries into a Day tree through UpdateDay or hand back lists. The last file read
 * in full is kept in a 30-second cache that AddLog also appends to. The delete methods remove
 * entries by file index, or remove whole day files.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Time;
using Quasaren.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Seldelor.Utilities.Date;

namespace Quasaren.FileSystem.NRecorderDataBase
{
	public class FileManagement : IDisposable
	{
		/// <summary>
		/// Slots start at byte 1000, and the bytes before it are never read or written here. A new
		/// or short file therefore gets its first slot at 1000.
		/// </summary>
		private const int basePosition = 1000;
		/// <summary>
		/// Each slot is 100 bytes: byte 0 is the flag (1 means used, 0 means empty or erased) and
		/// the serialized RecLog starts at offset 10, so a record must serialize to at most 90
		/// bytes to stay inside its slot.
		/// </summary>
		private const int lineLenght = 100;
		private byte[] cache = null;
		private FileStream fsDb = null;
		private string dbFile;
		/// <summary>
		/// timeCache, cacheLogs and cachePath together describe the last file read in full by
		/// GetAllLines(path, false): when it was read, its entries, and its path.
		/// </summary>
		private DateTime timeCache = DateTime.MinValue;
		private List<RecLog> cacheLogs = null;
		private string cachePath = null;

		#region Utilities
		/// <summary>
		/// Leaves fs on the slot boundary where writing can start. For example, with Length 1250
		/// and Position 1250, ReadByte hits end of file, Position goes to 1350, aligns to 1400, and
		/// the final step back gives 1300.
		/// </summary>
		private void GoToFirstEmptyPosition(FileStream fs)
		{
			int b = -1;
			do
			{
				int l = 1;
				b= fs.ReadByte();
				if (b < 0)
					l = 0;
				// After a successful read the stream is already one byte further on, so adding 99
				// reaches the next slot; at end of file nothing was consumed, so the full 100 is
				// added.
				fs.Position += lineLenght - l;
				if (fs.Position % lineLenght > 0)
					fs.Position += lineLenght - fs.Position % lineLenght;
			} while (b > 0);
			// The loop always overshoots by one slot past the first empty or missing slot, so it
			// steps back to that slot.
			fs.Position -= lineLenght;
		}
		/// <summary>
		/// Reopens only when the path changes, so repeated AddLog calls for the same day keep their
		/// stream position. Returns false and clears dbFile if opening fails.
		/// </summary>
		private bool OpenFileDb(string path)
		{
			try
			{
				if (path != dbFile)
				{
					Close();
					// The stream allows other processes to read only. Any other open that needs
					// write access to this file fails until Close is called.
					fsDb = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
					dbFile = path;
					// Starts at the end of the file, or at basePosition for a file shorter than
					// the header, so GoToFirstEmptyPosition lands after the last slot rather than
					// scanning for gaps.
					if (fsDb.Length < basePosition)
						fsDb.Position = basePosition;
					else
						fsDb.Position = fsDb.Length;
					GoToFirstEmptyPosition(fsDb);
				}
				return true;
			}
			catch (Exception)
			{
				dbFile = null;
				return false;
			}
		}
		#endregion

		#region Core
		public void Close()
		{
			if (fsDb != null)
			{
				// CanRead is false once the stream has been closed, so this guard skips flushing a
				// stream that was already disposed.
				if (fsDb.CanRead)
					fsDb.Flush(true);
				fsDb.Close();
			}
			// Clearing dbFile makes the next OpenFileDb reopen the file even when the path is the
			// same.
			dbFile = null;
		}
		public void Flush()
		{
			if (fsDb != null)
				fsDb.Flush(true);
		}
		/// <summary>
		/// Does nothing if root is missing or its index folder cannot be created. The day file is
		/// chosen from log.BeginTime, and every write error is swallowed.
		/// </summary>
		public void AddLog(string root, ref RecLog log)
		{
			string metaRoot = root + "\\index";
			if (Directory.Exists(root))
			{
				if (!Directory.Exists(metaRoot))
				{
					try
					{
						Directory.CreateDirectory(metaRoot);
					}
					catch
					{
						return;
					}
				}
			}
			else
			{
				return;
			}
			string date = log.BeginTime.ToString("yyyy_MM_dd");
			string path = root + "\\index\\rec4_" + date + ".nbase";
			try
			{
				// The return value is ignored. If opening fails, the write below throws and the
				// catch swallows it.
				OpenFileDb(path);
				FileStream fs = fsDb;
				long slotStart = fs.Position;
				fs.WriteByte(1);
				fs.Position = slotStart + 10;
				var b = Serialize.StructureToByteArray(log);
				fs.Write(b, 0, b.Length);
				// Leaves the stream on the next slot so that a following AddLog for the same day
				// writes there without rescanning.
				fs.Position = slotStart + lineLenght;
				// Keeps the cache consistent with the file only when the cache holds this same
				// day.
				if (cacheLogs != null && path == cachePath)
					cacheLogs.Add(log);
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Files whose names do not parse as a date are skipped. Count is always set to the
		/// constant 10.
		/// </summary>
		public List<DateTimeAndCount> GetAvaiableDates(string root)
		{
			var list = new List<DateTimeAndCount>();
			string pathF = root + "\\index";
			if (!Directory.Exists(pathF))
				return list;
			DirectoryInfo folder = new DirectoryInfo(pathF);
			var files= folder.GetFiles("*.nbase");
			foreach( var file in files )
			{
				try
				{
					var date = GetDateFromFileIndexName(file.Name);
					if (date != DateTime.MinValue)
					{
						var dateI = new DateTimeAndCount();
						dateI.Count = 10;
						dateI.Stamp = date;
						list.Add(dateI);
					}
				}
				catch
				{
				}
			}
			return list;
		}
		/// <summary>
		/// Counts every .nbase file, including ones whose names do not parse, so it can exceed
		/// GetAvaiableDates(root).Count.
		/// </summary>
		public int GetAvaiableDatesCount(string root)
		{
			var list = new List<DateTimeAndCount>();
			string pathF = root + "\\index";
			if (!Directory.Exists(pathF))
				return 0;
			DirectoryInfo folder = new DirectoryInfo(pathF);
			var files = folder.GetFiles("*.nbase");
			return files.Length;
		}
		/// <summary>
		/// Creates the Hour and Min nodes for log.BeginTime on demand. A new Min takes its file
		/// index and position from the log's begin. Each second from the begin second through the
		/// end is marked, within that minute only. Returns false only for null arguments.
		/// </summary>
		public static bool UpdateDay(ref Day dayTab, RecLog log)
		{
			if (dayTab == null)
				return false;
			if (log == null)
				return false;
			RecLog log1 = log;
			var beginTime = log1.BeginTime;
			var endTime = log1.EndTime;
			if (dayTab.Hours[beginTime.Hour] == null)
				dayTab.Hours[beginTime.Hour] = new Hour();
			Min min = null;
			if (dayTab.Hours[beginTime.Hour].minuts[beginTime.Minute] == null)
			{
				dayTab.Hours[beginTime.Hour].minuts[beginTime.Minute] = new Min();
				min = dayTab.Hours[beginTime.Hour].minuts[beginTime.Minute];
				min.FileIndex = log1.BeginFileIndex;
				min.NextMinFileIndex = log1.BeginFileIndex;
				min.NextMinPosition = log1.BeginFilePosition;
				min.Position = log1.BeginFilePosition;
			}
			min = dayTab.Hours[beginTime.Hour].minuts[beginTime.Minute];
			// For example, begin 10:15:50 and end 10:16:05 give delta 15, so seconds 50 to 59 are
			// marked and the loop stops at 60. A negative delta marks no seconds.
			int delta = (int)(endTime - beginTime).TotalSeconds;
			if (delta >= 0)
			{
				if (min.Seconds == null)
					min.Seconds = new MinSecDetail();
				for (int i = beginTime.Second; i <= beginTime.Second + delta; i++)
				{
					if (i > 59)
						break;
					MinSecDetail.SecDetail secondDetail;
					secondDetail = new MinSecDetail.SecDetail();
					secondDetail.SetRecordStates(log1.RecordState);
					secondDetail.Writed = log1.VideoCount > 0 ? true : false;
					// Overwritten entries go to a separate MinutesOverwrite table for the hour so
					// they do not replace the seconds of the first recording in that minute.
					if (log.IsOverwrite)
					{
						if (dayTab.Hours[beginTime.Hour].MinutesOverwrite == null)
							dayTab.Hours[beginTime.Hour].MinutesOverwrite = new Min[60];
						if (dayTab.Hours[beginTime.Hour].MinutesOverwrite[beginTime.Minute] == null)
						{
							dayTab.Hours[beginTime.Hour].MinutesOverwrite[beginTime.Minute] = new Min();
							min = dayTab.Hours[beginTime.Hour].MinutesOverwrite[beginTime.Minute];
							min.Seconds = new MinSecDetail();
							min.FileIndex = log1.BeginFileIndex;
							min.NextMinFileIndex = log1.BeginFileIndex;
							min.NextMinPosition = log1.BeginFilePosition;
							min.Position = log1.BeginFilePosition;
						}
						min = dayTab.Hours[beginTime.Hour].MinutesOverwrite[beginTime.Minute];
					}
					min.Seconds[i] = secondDetail;
				}
				// Runs on whichever Min was last selected, which is the overwrite Min when
				// log.IsOverwrite is set.
				min.UpdateState();
			}
			// Alarm and motion counts are added even when delta is negative.
			min.CountAlarm += log1.IsAlarm;
			min.CountMotionDetection += log1.IsMotionDetected;
			return true;
		}
		public static bool UpdateDay(ref Day dayTab, List<RecLog> logs)
		{
			if (logs == null)
				return false;
			foreach (var log in logs)
				UpdateDay(ref dayTab, log);
			return true;
		}
		/// <summary>
		/// Returns -1 when the day file is missing and 0 otherwise, even if reading fails part way.
		/// Entries are applied to dayTab in file order, after overwrite marking.
		/// </summary>
		public int ReadDayInfo(string root, DateTime day, ref Day dayTab)
		{
			string date = day.ToString("yyyy_MM_dd");
			string path = root + "\\index\\rec4_" + date + ".nbase";
			if (System.IO.File.Exists(path))
			{
				try
				{
					byte[] file = null;
					using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate,
						FileAccess.Read, FileShare.ReadWrite))
					{
						fs.Position = basePosition;
						// A file shorter than basePosition gives a negative array size. The
						// exception is caught and dayTab is left unchanged.
						file = new byte[fs.Length - basePosition];
						fs.Read(file, 0, file.Length);
					}
					int i = 0;
					object l= new RecLog();
					List<RecLog> logs = new List<RecLog>();
					while (i < file.Length)
					{
						byte type = file[i];
						if (type == 1)
						{
							if (Serialize.ByteArrayToStructure(file, ref l, i + 10, false))
							{
								RecLog log = (RecLog)l;
								log.UpdateRecordState();
								if (log.RecordState != Quasaren.Common.Enums.DefaultStates.Empty)
									logs.Add(log);
							}
						}
						i += lineLenght;
					}
					DateTime last = DateTime.MinValue;
					for (int i1 = 0; i1 < logs.Count; i1++)
					{
						RecLog log = logs[i1];
						// An entry that starts more than 2 s before the latest end seen is an
						// overwrite and does not move last. For example, last 10:00:30 with a
						// begin of 10:00:27 is an overwrite, while a begin of 10:00:28 is not.
						if (log.BeginTime.AddSeconds(2) < last)
							log.IsOverwrite = true;
						else
							last = log.EndTime;
						UpdateDay(ref dayTab, log);
					}
				}
				catch (Exception)
				{
				}
				return 0;
			}
			else
			{
				return -1;
			}
		}
		public List<RecLog> GetLogsAboutMinute(string root, DateTime stamp)
		{
			return GetLogsAboutMinute(root, stamp, false);
		}
		/// <summary>
		/// Picks the entries whose begin hour and minute match stamp, then repeats the overwrite
		/// marking within that minute alone. With forceFromCache set, the cached list is used
		/// whatever its path, so the matching day's file must already be cached.
		/// </summary>
		public List<RecLog> GetLogsAboutMinute(string root, DateTime stamp, bool forceFromCache)
		{
			string date = stamp.ToString("yyyy_MM_dd");
			string path = root + "\\index\\rec4_" + date + ".nbase";
			List<RecLog> logs = new List<RecLog>();
			List<RecLog> alllogs = null;
			if (forceFromCache)
				alllogs = GetAllLines(path, true);
			else
				alllogs = GetAllLines(path);
			DateTime last = DateTime.MinValue;
			if (alllogs != null)
			{
				for (int i = 0; i < alllogs.Count; i++)
				{
					if (alllogs[i].BeginTime.Hour == stamp.Hour && alllogs[i].BeginTime.Minute == stamp.Minute)
					{
						// These objects can belong to the cache list, so this reset also changes
						// the cached entries.
						alllogs[i].IsOverwrite = false;
						logs.Add(alllogs[i]);
					}
				}
			}
			for (int i = 0; i < logs.Count; i++)
			{
				RecLog log = logs[i];
				if (log.BeginTime.AddSeconds(2) < last)
					log.IsOverwrite = true;
				else
					last = log.EndTime;
			}
			return logs;
		}
		/// <summary>
		/// fromCache renvoie directement les logs en cache sans relire le fichier
		/// </summary>
		public List<RecLog> GetAllLines(string path, bool fromCache)
		{
			// Returns the cache list instance itself, which is null before any full read. Callers
			// share it with AddLog and ClearCache.
			if (fromCache)
				return cacheLogs;
			RecLog log = new RecLog();
			List<RecLog> logs = new List<RecLog>();
			if (System.IO.File.Exists(path))
			{
				try
				{
					byte[] file = null;
					using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate,
						FileAccess.Read, FileShare.ReadWrite))
					{
						fs.Position = basePosition;
						file = new byte[fs.Length - basePosition];
						fs.Read(file, 0, file.Length);
					}
					object l = log;
					for (int i = 0; i < file.Length; i += lineLenght)
					{
						byte type = file[i];
						if (type == 1)
						{
							if (Serialize.ByteArrayToStructure(file, ref l, i + 10, false))
							{
								if (l != null)
								{
									RecLog log1 = (RecLog)l;
									log1.IsOverwrite = false;
									if (log1.RecordState != Quasaren.Common.Enums.DefaultStates.Empty)
										logs.Add(log1);
								}
							}
						}
					}
				}
				catch
				{
				}
			}
			// The cache is replaced even for a missing or unreadable file. In that case it holds
			// an empty or partial list.
			cacheLogs = logs;
			timeCache = DateTime.Now;
			cachePath = path;
			return logs;
		}
		/// <summary>
		/// Reuses the cache only for the same path and for under 30 s after it was loaded.
		/// </summary>
		public List<RecLog> GetAllLines(string path)
		{
			if (cacheLogs != null && path == cachePath)
				if ((DateTime.Now - timeCache).TotalSeconds < 30)
					return GetAllLines(path, true);
			return GetAllLines(path, false);
		}
		public List<RecLog> GetAllLines(string root, DateTime day)
		{
			string date = day.ToString("yyyy_MM_dd");
			string path = root + "\\index\\rec4_" + date + ".nbase";
			return GetAllLines(path);
		}

		/// <summary>
		/// Zeroes every slot whose log has BeginFileIndex equal to index. Returns true only when no
		/// chunk read during this pass showed a used flag, so a file is deleted only on a pass that
		/// finds it already empty.
		/// </summary>
		private bool DeleteAllFileIndex(FileStream fs, long index)
		{
			fs.Position = basePosition;
			byte[] cache = new byte[lineLenght];
			byte[] empty = new byte[lineLenght];
			int l = lineLenght;
			RecLog log = new RecLog();
			object log1 = log;
			bool done = true;
			while (l == lineLenght)
			{
				long oldpos = fs.Position;
				l = fs.Read(cache, 0, cache.Length);
				if (cache[0] == 1)
				{
					done = false;
					if (Serialize.ByteArrayToStructure(cache, ref log1, 10, false))
					{
						RecLog log2 = (RecLog)log1;
						if (log2.BeginFileIndex == index)
						{
							// Rewinds to the slot start and overwrites all 100 bytes, which clears
							// the flag; the write also moves the stream to the next slot.
							fs.Position = oldpos;
							fs.Write(empty, 0, empty.Length);
						}
					}
				}
			}
			return done;
		}
		public void DeleteAllFileIndex(string root, long index)
		{
			string pathF = root + "\\index";
			if (!Directory.Exists(pathF))
				return;
			DirectoryInfo folder = new DirectoryInfo(pathF);
			var files = folder.GetFiles("*.nbase");
			foreach (var file in files)
			{
				try
				{
					bool done = false;
					// The write stream shares read access only, so it must be closed before this
					// file can be opened for writing. Clearing dbFile makes AddLog reopen it
					// later.
					if (dbFile != null && string.Equals(Path.GetFullPath(dbFile), file.FullName, StringComparison.OrdinalIgnoreCase))
					{
						Close();
						fsDb = null;
					}
					using (FileStream fs = new FileStream(file.FullName, FileMode.OpenOrCreate,
						FileAccess.ReadWrite, FileShare.ReadWrite))
					{
						done = DeleteAllFileIndex(fs, index);
					}
					if (done)
					{
						File.Delete(file.FullName);
					}
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Deletes day files dated strictly before time's day and returns true if at least one file
		/// disappeared. A minimum, maximum or future time deletes nothing.
		/// </summary>
		public bool DeleteOldFiles(string rootFolder, DateTime time)
		{
			bool found = false;
			if (time == DateTime.MinValue || time == DateTime.MaxValue || time > DateTime.Now)
				return found;
			string pathF = rootFolder + "\\index";
			if (!Directory.Exists(pathF))
				return found;
			DirectoryInfo folder = new DirectoryInfo(pathF);
			var files = folder.GetFiles("*.nbase");
			var maxStamp = time.TrimToDay();
			foreach (var file in files)
			{
				try
				{
					var date = GetDateFromFileIndexName(file.Name);
					if (date != DateTime.MinValue)
						if (date < maxStamp)
						{
							System.IO.File.Delete(file.FullName);
							if (!System.IO.File.Exists(file.FullName))
								found = true;
						}
				}
				catch
				{
				}
			}
			return found;
		}
		/// <summary>
		/// Deletes at most one file, the first whose name date equals time's day.
		/// </summary>
		public void DeleteFileOfDay(string rootFolder, DateTime time)
		{
			if (time == DateTime.MinValue || time == DateTime.MaxValue || time > DateTime.Now)
				return ;
			string pathF = rootFolder + "\\index";
			if (!Directory.Exists(pathF))
				return ;
			DirectoryInfo folder = new DirectoryInfo(pathF);
			var files = folder.GetFiles("*.nbase");
			var maxStamp = time.TrimToDay();
			foreach (var file in files)
			{
				try
				{
					var date = GetDateFromFileIndexName(file.Name);
					if (date != DateTime.MinValue)
						if (date == maxStamp)
						{
							File.Delete(file.FullName);
							break;
						}
				}
				catch
				{
				}
			}
		}
		public void DeleteAll(string rootFolder)
		{
			string pathF = rootFolder + "\\index";
			if (!Directory.Exists(pathF))
				return;
			DirectoryInfo folder = new DirectoryInfo(pathF);
			var files = folder.GetFiles("*.nbase");
			foreach (var file in files)
			{
				try
				{
					File.Delete(file.FullName);
				}
				catch
				{
				}
			}
		}
		#endregion

		#region conversion
		/// <summary>
		/// Turns rec4_yyyy_MM_dd.nbase into yyyy-MM-dd for parsing, and returns DateTime.MinValue
		/// as the "not a date" result that callers skip.
		/// </summary>
		private DateTime GetDateFromFileIndexName(string name)
		{
			string datestr = name.Replace("rec4_", "");
			datestr = datestr.Replace(".nbase", "");
			datestr = datestr.Replace("_", "-");
			DateTime date;
			if (DateTime.TryParse(datestr, out date))
				return date;
			else
				return DateTime.MinValue;
		}
		#endregion

		/// <summary>
		/// Zeroing timeCache forces the next GetAllLines(path) to reread the file. The list is
		/// emptied in place, so any list already handed out by the cache is emptied too.
		/// </summary>
		public void ClearCache()
		{
			timeCache = DateTime.MinValue;
			if (cacheLogs != null)
				cacheLogs.Clear();
		}

		public void Dispose()
		{
			Close();
		}
	}
}
