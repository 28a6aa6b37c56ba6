/*
 * Plays back recordings stored on the recorder for one channel, acting as a virtual camera whose
 * data comes from an Nvr6kReader. CreateReader builds the reader only if none exists yet. While
 * there is no reader, or the reader reports its connection limit exceeded, the state, info and
 * text properties report Busy and a connection-limit message. Speed, buffer fill, recorded ranges
 * and day maps are handed to the reader. Each switch to forward, pause or reverse first asks the
 * reader to load its buffer.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.QuasarenLogger;
using Quasaren.Common.Static;
using Quasaren.Devices.VirtualCamera;

namespace Quasaren.Devices.Nvr6k
{
  public class Nvr6kChnPlayback : VirtualCamera.VirtualCamera
  {
    public Nvr6kChnPlayback(Nvr6kChn channel)
      : base(channel)
    {
      // This sets a static field, so every Nvr6kReader shares the value PlaybackConfig held when
      // the latest playback channel was created.
      Nvr6kReader.KEY_FRAME_SPEED = PlaybackConfig.FullStreamForSpeed;
    }

    /// <summary> Animation text depends on state of camera </summary>
    public override string Info
    {
      get
      {
        if (Reader == null || Reader.IsLimitConnectionsExceeded)
          return StaticTexts.text_ConnectionsLimitExceeded;
        // While playing or paused, the info text is the reader's buffer fill value.
        return State == ECameraState.Playing || State == ECameraState.PlayingPause ? this.GetBufferFill().ToString() : base.Info;
      }
    }

    /// <summary>
    /// Downloading is reported only when the reader has a recording within MinMaxDateTime.
    /// </summary>
    public override bool IsDownloading => Reader.RecordExist(MinMaxDateTime) && base.IsDownloading;
    public override bool IsReady
    {
      get
      {
        // With no recording in range the channel reports ready at once. Otherwise it waits for the
        // reader's data.
        if (!Reader.RecordExist(MinMaxDateTime))
          return true;
        return Reader.DataReady;
      }
      set
      {
        base.IsReady = value;
      }
    }
    new public Nvr6kReader Reader
    {
      get
      {
        if (base.Reader != null)
          return (Nvr6kReader) base.Reader;
        return null;
      }
      set
      {
        base.Reader = value;
      }
    }
    public override double Speed
    {
      get => base.Speed;
      set
      {
        base.Speed = value;
        Reader.ReadingSpeed = value;
      }
    }

    public override ECameraState State
    {
      get
      {
        if (Reader == null || Reader.IsLimitConnectionsExceeded)
          return ECameraState.Busy;
        return base.State;
      }
      set
      {
        base.State = value;
      }
    }

    public override string TextState
    {
      get
      {
        if (Reader == null || Reader.IsLimitConnectionsExceeded)
          return StaticTexts.text_ConnectionsLimitExceeded;
        return base.TextState;
      }
      set
      {
        base.TextState = value;
      }
    }

    public override int GetBufferFill() => Reader.BufferLoad;

    public override List<DateTimeAndCount> GetRecordedDate()
    {
      if (Reader != null)
      {

        // If the first query returns null it is repeated once. The result, which may still be
        // null, is cached in _recordedDates.
        _recordedDates = Reader.GetDatesAvaiableList();

        if(_recordedDates == null)
        {
          _recordedDates = Reader.GetDatesAvaiableList();
        }
        
          return _recordedDates;
      }
      return null;
    }

    public override DateTime GetTimeBeginRecord() => Reader.RecordFrom;

    public override DateTime GetTimeEndRecord() => Reader.RecordTo;

    /// <summary>
    /// Returns the reader's result, or 1 when there is no reader or the reader throws. Either way,
    /// the finally block sets CurrentDay to the requested date and to whatever hours day holds,
    /// which are a fresh Day's if the reader never filled it.
    /// </summary>
    public override int PlayableFillDay(DateTime date, bool onlyCache)
    {
      Day day = new Day();
      try
      {
        if (Reader != null)
          return Reader.FillDay(date, ref day, onlyCache);
      }
      catch (Exception)
      {
      }
      finally
      {
        CurrentDay.Hours = day.Hours;
        CurrentDay.DayStamp = date;
      }
      return 1;
    }

    protected override void CreateReader()
    {
      if (Reader != null)
        return;
      Reader = new Nvr6kReader(this, QuasarenLogger.Instance.Video, false);
    }

    /// <summary>
    /// The reader's buffer is loaded before the base class switches mode, and pause and reverse
    /// follow the same order.
    /// </summary>
    protected override void OnPlayingForward()
    {
      if (Reader != null)
        Reader.LoadBuffer();
      base.OnPlayingForward();
    }

    protected override void OnPlayingPause()
    {
      if (Reader != null)
        Reader.LoadBuffer();
      base.OnPlayingPause();
    }

    protected override void OnPlayingReverse()
    {
      if (Reader != null)
        Reader.LoadBuffer();
      base.OnPlayingReverse();
    }

    private List<DateTimeAndCount> _recordedDates;
  }
}
