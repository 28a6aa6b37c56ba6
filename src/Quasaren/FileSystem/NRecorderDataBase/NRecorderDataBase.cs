/*
 * Implements IRecDataBaseMethod by delegating to one FileManagement instance, rooted at
 * rootFolder, for writing, reading and deleting index entries. Queries read a day or a minute of
 * log entries and either return them, convert them into Day trees, or pick the first or last
 * recorded minute with its data file index and position. Open must have run, as the constructor
 * does, before methods that use fileM without a null check.
 */
using Seldelor.Utilities.Date;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Quasaren.FileSystem.NRecorderDataBase
{
	/// <summary>
	/// fileM and lastStampClean are marked NonSerialized, so after runtime deserialization fileM is
	/// null until Open is called.
	/// </summary>
	[Serializable]
	public class NRecorderDataBase : IRecDataBaseMethod
	{
		[NonSerialized]
		private FileManagement fileM;
		int deleteAfter;
		string rootFolder = "";
		string metaFileName = "rec4_";
		[NonSerialized]
		private DateTime lastStampClean = DateTime.MinValue;

		public NRecorderDataBase()
		{
			Open();
		}
		#region Utilities

		/// <summary>
		/// Merges each day's entries into a list sorted by BeginTime, where equal begin times keep
		/// the later entry. Returns the earliest begin time, or DateTime.Now when no entry exists
		/// in the range.
		/// </summary>
		public DateTime GetDateOfRecordingBegin(string root,
		  DateTime from, DateTime to)
		{
			SortedList<DateTime, RecLog> list = new SortedList<DateTime, RecLog>();
			for (DateTime current = from;
			  current <= to;
			  current = current.AddDays(1))
			{
				List<RecLog> log = File.GetAllLines(root, current);
				foreach (RecLog l in log)
					list[l.BeginTime] = l;
			}
			if (list.Count >= 1)
				return list.Keys[0];
			return DateTime.Now;
		}

		#endregion
		#region PROPERTY

		public FileManagement File
		{
			get { return fileM; }
		}

		public string RootFolder
		{
			get { return rootFolder; }
			set { rootFolder = value; }
		}

		public int DeleteAfter
		{
			get { return deleteAfter; }
			set { deleteAfter = value; }
		}

		public string MetaFileName
		{
			get { return metaFileName; }
			// Assignments are ignored, so the value stays "rec4_".
			set { }
		}

		#endregion

		#region Method


		private string Path()
		{
			return rootFolder + "\\index\\" + metaFileName;
		}

		#endregion
		#region CORE

		/// <summary>
		/// Only checks that the root folder exists; no file is opened.
		/// </summary>
		public bool IsOpen()
		{
			return Directory.Exists(rootFolder);
		}
		public bool Open()
		{
			fileM = new FileManagement();
			return true;
		}
		public bool Close()
		{
			if (fileM != null)
				fileM.Close();
			return true;
		}
		public void Flush()
		{
			if (fileM != null)
				fileM.Flush();
		}
		#endregion

		/// <summary>
		/// info is not used; the entry goes to the day file of log.BeginTime.
		/// </summary>
		public void AddLog(ref RecLog log, string info)
		{
			fileM.AddLog(rootFolder, ref log);
		}

		public long GetLastId()
		{
			return 1;
		}

		public void DeleteAllFileIndex(long index)
		{
			fileM.DeleteAllFileIndex(rootFolder, index);
		}

		public void DeleteAll()
		{
			fileM.DeleteAll(rootFolder);
		}

		/// <summary>
		/// Scans only when stamp's day is later than the last day that actually deleted something.
		/// For example, a call that deletes nothing leaves lastStampClean unchanged, so the same
		/// day is rescanned next time.
		/// </summary>
		public bool DeleteAllDataTimeBefore(DateTime stamp)
		{
			bool found = false;
			if (lastStampClean < stamp.TrimToDay())
			{
				found = fileM.DeleteOldFiles(rootFolder, stamp);
				if (found)
					lastStampClean = stamp.TrimToDay();
			}
			return found;
		}

		#region nouvelle formule

		public Settings GetLastAddRow()
		{
			Settings p = null;
			var dates = GetRecordedDate();
			if (dates != null && dates.Count>0)
			{
				var begin = dates[0];
				var last = dates[dates.Count - 1];
				var d = new Quasaren.Common.Base.Time.Day();
				// Takes the final entry of GetRecordedDate. First and Last below throw
				// InvalidOperationException if that day holds no populated hour or minute.
				File.ReadDayInfo(rootFolder, last.Stamp, ref d);
				// find last hours and min
				var hours = d.Hours.Last(h => h != null);
				var indexh = Array.LastIndexOf(d.Hours, hours);
				var min = hours.minuts.Last(m => m != null);
				var indexm = Array.LastIndexOf(hours.minuts, min);
				var laststamp = last.Stamp;
				// For example, a day stamp at midnight with last hour 14 and minute 37 gives 14:37
				// on that day.
				var bestmaxstamp = laststamp.AddHours(indexh)
					.AddMinutes(indexm);
				// Rereads that minute's entries into d before taking the minute's position and
				// file index.
				FillMin(bestmaxstamp, ref d, false);
				p = new Settings();
				p.LastPosition = d.Hours[indexh].minuts[indexm].Position;
				p.LastFileIndex = d.Hours[indexh].minuts[indexm].FileIndex;
				p.ToRecordFrame = bestmaxstamp;
			}
			return p;
		}
		/// <summary>
		/// Mirrors GetLastAddRow with the first listed day and its first populated hour and minute,
		/// and sets FromRecordFrame instead.
		/// </summary>
		public Settings GetFirstAddRow()
		{
			Settings p = null;
			var dates = GetRecordedDate();
			if (dates != null && dates.Count > 0)
			{
				var begin = dates[0];
				var last = dates[dates.Count - 1];
				var d = new Quasaren.Common.Base.Time.Day();
				File.ReadDayInfo(rootFolder, begin.Stamp, ref d);
				// find first hours and min
				var hours = d.Hours.First(h => h != null);
				var indexh = Array.IndexOf(d.Hours, hours);
				var min = hours.minuts.First(m => m != null);
				var indexm = Array.IndexOf(hours.minuts, min);
				var firststamp = begin.Stamp;
				var bestmaxstamp = firststamp.AddHours(indexh)
					.AddMinutes(indexm);
				FillMin(bestmaxstamp, ref d, false);
				p = new Settings();
				p.LastPosition = d.Hours[indexh].minuts[indexm].Position;
				p.LastFileIndex = d.Hours[indexh].minuts[indexm].FileIndex;
				p.FromRecordFrame = bestmaxstamp;
			}
			return p;
		}

		/// <summary>
		/// Fills only SharedDay; day is not touched. Returns ReadDayInfo's result: 0 when the day
		/// file exists and -1 when it does not.
		/// </summary>
		public int FillDay(DateTime Begin, ref Day day, ref Day SharedDay)
		{
			return fileM.ReadDayInfo(rootFolder, Begin, ref SharedDay);
		}

		/// <summary>
		/// hour, min and sec are not used; the minute comes from selectDay's own hour and minute.
		/// Returns the end file index and position of the first non-alarm entry in that minute, or
		/// null if there is none.
		/// </summary>
		public Sec FindNextFrame(DateTime selectDay, int hour, int min, int sec)
		{
			if (fileM != null)
			{
				var logs = fileM.GetLogsAboutMinute(rootFolder, selectDay);
				foreach (var t in logs)
				{
					if (t.LogType != LogInfoType.Alarm)
					{
						// For example, BeginFileIndex 5 gives rootFolder\Data5.ndat.
						string path = rootFolder + "\\Data" + t.BeginFileIndex.ToString() + ".ndat";
						if (!System.IO.File.Exists(path))
						{
							// Index entries that point to a missing data file are purged, but the
							// Sec for this entry is still returned.
							DeleteAllFileIndex(t.BeginFileIndex);
						}
						Sec s = new Sec();
						s.FileIndex = t.EndFileIndex;
						if (t.IsMotionDetected > 0)
						{
							s.IsMotionDetection = true;
						}
						s.Position = t.EndFilePosition;
						s.Stamp = t.BeginTime.ToBinary();
						return s;
					}
				}
			}
			return null;
		}

		public DbMinInfo GetMinute(DateTime time)
		{
			if (fileM != null)
			{
				DbMinInfo mins = new DbMinInfo();
				mins.Parts = fileM.GetLogsAboutMinute(rootFolder, time);
				return mins;
			}
			return null;
		}

		public List<DateTimeAndCount> GetRecordedDate()
		{
			if(fileM != null)
			{
				return fileM.GetAvaiableDates(rootFolder);
			}
			return null;
		}

		public int GetRecordedDateCount()
		{
			if (fileM != null)
			{
				return fileM.GetAvaiableDatesCount(rootFolder);
			}
			return 0;
		}
		public void ClearCache()
		{
		}

		/// <summary>
		/// Merges the minute's entries into day and returns how many were merged. onlyFromCache
		/// reads the cached list without touching the file.
		/// </summary>
		public int FillMin(DateTime date, ref Day day, bool onlyFromCache)
		{
			List<RecLog> logs = fileM.GetLogsAboutMinute(rootFolder, date, onlyFromCache);
			if (logs != null)
			{
				foreach (var l in logs)
					FileManagement.UpdateDay(ref day, l);
				return logs.Count;
			}
			return -1;
		}
		#endregion
	}
}
