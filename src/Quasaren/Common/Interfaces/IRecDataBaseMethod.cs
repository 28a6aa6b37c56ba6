/*
 * Index database of a recording store: opened and closed explicitly, it logs, tracks the last id
 * and the first or last added row, fills days and minutes, lists recorded dates, and deletes by
 * file index or everything before a time.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Time;
using System;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces
{
    public interface IRecDataBaseMethod
    {
        string RootFolder { get; set; }

        int DeleteAfter { get; set; }

        string MetaFileName { get; set; }
        
        bool IsOpen();

        bool Open();
        bool Close();
        
        void AddLog(ref RecLog log, string info);
        long GetLastId();

        void DeleteAllFileIndex(long index);

        bool DeleteAllDataTimeBefore(DateTime stamp);

        Settings GetLastAddRow();

        Settings GetFirstAddRow();
        
        /// <summary>
        /// FillDay gets both day and SharedDay by reference, so it can write or replace either,
        /// starting from the Begin date.
        /// </summary>
        int FillDay(DateTime Begin, ref Day day, ref Day SharedDay);
        
        int FillMin(DateTime date, ref Day day, bool onlyFromCache);
        
        DbMinInfo GetMinute(DateTime time);

        List<DateTimeAndCount> GetRecordedDate();

        int GetRecordedDateCount();

        void ClearCache();

        DateTime GetDateOfRecordingBegin(string root, DateTime from, DateTime to);

        void Flush();
    }
}
