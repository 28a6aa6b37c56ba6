/*
 * Extends the playback reader with file-level access: the active file and position, begin, end and
 * checksum read from a file header, dates with counts, and day and minute fills. Its int-returning
 * frame getters pass the frame back through a ref IDataItem, while the inherited getters return a
 * DataFrame.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Interfaces.NBuffer;
using System;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces
{
    public interface IReader : IPlaybackReader
    {
        string ActiveFileName { get; }

        long ActivePosition { get; }

        bool IsInitialize { get; set; }

        bool IsLimitConnectionsExceeded { get; }

        bool IsRemoteReader { get; }

        DateTime LastStamp { get; }

        Day OneDay { get; set; }

        bool OverwriteReading { get; set; }

        int FillDay(DateTime date, ref Day sharedDay, bool onlyCache);
        
        void FillMin(ref ISecInfoFrame[] seconds, DateTime time);
        
        DateTime GetBeginTimeFromFileHeader(string path);
        
        object GetChecksumFromFileHeader(string path);
        
        DateTime GetEndTimeFromFileHeader(string path);

        int GetNextFrame(ref IDataItem item, DateTime minDateTime);
        
        int GetNextFullFrame(ref IDataItem item);
        
        int GetPrevFrame(ref IDataItem item);
        
        int GetPrevFullFrame(ref IDataItem item);
        
        DateTime GetTimeNearFrame(DateTime time);
        
        /// <summary>
        /// This overload takes the day plus hour, minute and second instead of a timeout, and
        /// returns nothing, unlike the inherited bool Initialize.
        /// </summary>
        void Initialize(DateTime selectDay, int hour, int min, int sec);
        bool SetNextStream();

        List<DateTimeAndCount> GetDatesAvaiableList();
    }
}
