/*
 * Null-object reader: every query returns -1, null, false, an empty string or DateTime.MinValue,
 * and every fill, initialise and release call does nothing. Only IsLimitConnectionsExceeded,
 * ReadingSpeed and EnableAudio keep values that are set on them. The few members with logic are
 * built on these stubs, so they also report nothing: Initialize(day, timeout) returns false,
 * GetAvailableDays returns null and GetRecordDetails returns an empty range.
 */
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

namespace Quasaren.FileSystem.Recorder;

public class EmptyReader : IReader, IPlaybackReader
{
    public string ActiveFileName
    {
        get => "";
    }

    public long ActivePosition
    {
        get => -1;
    }

    public int FillDay(System.DateTime date, ref Day SharedDay, bool onlyCache)
    {
        return -1;
    }

    public void FillMin(ref Sec[] secounds, int min, int hour)
    {
    }

    public int GetNextFrame(ref byte[] tab, ref long stamp)
    {
        return -1;
    }

    public int GetNextFrame(ref IDataItem item, DateTime minDateTime)
    {
        return -1;
    }

    public int GetNextFullFrame(ref IDataItem item)
    {
        return -1;
    }

    public int GetPrevFrame(ref IDataItem item)
    {
        return -1;
    }

    public int GetPrevFullFrame(ref IDataItem item)
    {
        return -1;
    }

    public bool IsInitialize
    {
        get => false;
        set { }
    }

    public void Initialize(DateTime selectDay, int hour, int min, int sec)
    {
    }

    public Day OneDay
    {
        get => null;
        set { }
    }

    public Sec[] Secound
    {
        get => null;
        set { }
    }

    public DateTime LastStamp
    {
        get => DateTime.MinValue;
    }

    public void Release()
    {
    }

    public DataFrame GetNextFrame(DateTime minDateTime)
    {
        return null;
    }

    public DataFrame GetPrevFullFrame()
    {
        return null;
    }

    public List<DateTimeAndCount> GetDatesAvaiableList()
    {
        return null;
    }

    public byte[] GetNetworkNextFrame()
    {
        return null;
    }

    public byte[] GetNetworkNextFullFrame()
    {
        return null;
    }

    public bool IsRemoteReader
    {
        get => false;
    }

    public void FillMin(ref ISecInfoFrame[] secounds, DateTime time)
    {
    }

    public DataFrame GetNextFullVideo(DateTime minDateTime)
    {
        return null;
    }

    public DataFrame GetPrevFullFrame(DateTime timeMax)
    {
        return null;
    }

    public DateTime GetTimeNearFrame(DateTime time)
    {
        return DateTime.MinValue;
    }

    public bool OverwriteReading
    {
        get => false;
        set { }
    }
    
    private bool isLimitConnectionsExceeded;
    public bool IsLimitConnectionsExceeded
    {
        get => isLimitConnectionsExceeded;
        set => isLimitConnectionsExceeded = value;
    }

    /// <summary>
    /// Mirrors IsInitialize, which is fixed at false here.
    /// </summary>
    public bool IsInitialized { get => IsInitialize; }

    /// <summary> Буфер предзагрузки данных в милисекундах </summary>
    public int BufferSize { get; }
    public int BufferLoad { get; } = 100;
    public ICameraStream Stream { get; }

    /// <summary> Скорости воспроизведения, принимает значение от 0.1 до 10 </summary>
    public double ReadingSpeed { get; set; } = 1.0;

    /// <summary> Включение звука при воспроизведении </summary>
    public bool EnableAudio { get; set; }

    public object GetChecksumFromFileHeader(string path) => null;

    public bool SetNextStream() => false;

    public DateTime GetBeginTimeFromFileHeader(string path) => DateTime.MinValue;
    public DateTime GetEndTimeFromFileHeader(string path) => DateTime.MinValue;

    /// <summary>
    /// The timeout is ignored. The date is split into hour, minute and second for the other
    /// overload, and the method returns IsInitialized, which is always false.
    /// </summary>
    public bool Initialize(DateTime selectDay, int timeout = 5000)
    {
        Initialize(selectDay, selectDay.Hour, selectDay.Minute, selectDay.Second);
        return IsInitialized;
    }

    /// <summary>
    /// The null-conditional passes a null list through as null rather than as an empty list.
    /// </summary>
    public List<DateTime> GetAvailableDays() => GetDatesAvaiableList()?.Select(x => x.Stamp).ToList();

    public RecRange GetRecordDetails(DateTime from, DateTime to)
    {
        var records = new RecRange();
        // Walks day by day until currDate passes to, and stops at the first day for which FillDay
        // reports fewer than 1. Here FillDay returns -1 on the first pass, so the range comes back
        // empty.
        for (var currDate = from.TrimToDay(); currDate <= to; currDate = currDate.AddDays(1))
        {
            var day = new Day();
            if (FillDay(currDate, ref day, false) < 1)
            {
                break;
            }
            
            records.AddRange(day.ToRange());
        }
        return records;
    }

    public ReaderState State => ReaderState.Default;

    /// <summary>
    /// The widest possible span, MinValue to MaxValue, even though this reader holds no records.
    /// </summary>
    public DateTime RecordFrom { get; } = DateTime.MinValue;

    public DateTime RecordTo { get; } = DateTime.MaxValue;
}
