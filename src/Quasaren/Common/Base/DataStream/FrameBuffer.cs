using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.Common.Base.DataStream
{

  public class FrameBuffer
  {
    private readonly FPS _fpsMeter = new FPS();
    private readonly Average _fpsAverage = new Average(5, 25);
    private readonly TimeToFPS _fpsFromStream = new TimeToFPS();
    private Queue<DataFrame> _buffer = new Queue<DataFrame>(512);
    private DataFrame _lastItem;
    private DateTime _timeFirstFrame; // Первый добавленный фрейм в буфер

    private long _counter; // Кол-во фреймов добавленных в буфер

    private double _fps;

    /// <summary>
    /// FPS фрейма
    /// </summary>
    public double FPS
    {
      set
      {
        // The setter locks the queue while the getter does not, so a reader may briefly see a
        // stale value.
        lock (_buffer) {
          _fps = value;
        }
      }
      get { return _fps; }
    }

    /// <summary>
    /// Текущий расчет FPS по последним добавленным фреймам
    /// </summary>
    public double CurrentFPS
    {
      get { return _fpsAverage.Result; }
    }

    public double AddingFPS
    {
      get { return _fpsAverage.Result; }
    }

    /// <summary>
    /// FPS потока видео
    /// </summary>
    public double StreamFPS
    {
      get { return _fpsFromStream.AverageFps; }
    }

    /// <summary>
    /// Расчетный FPS буфера
    /// </summary>
    public double TotalFPS
    {
      get
      {
        lock (_buffer) {
          // Null when nothing has been added; the null comparison below is then false and the
          // property falls through to zero.
          var timeDiff = (LastAddedFrame?.DataTimeStamp - _timeFirstFrame)?.TotalSeconds;
          if (timeDiff > 0.5) {
            // Frames per second since the first frame. For example, 50 frames across 2 seconds
            // gives 25, and the result is capped at 60.
            var v = _counter / (double)timeDiff;
            if (v > 60) v = 60;
            return v;
          }
        }

        return 0;
      }
    }

    /// <summary>
    /// Реальное время проигрывания части буфера
    /// </summary>
    public TimeSpan RealTime
    {
      get
      {
        // _timeFirstFrame is MinValue until the first frame and after ResetFPS, so the elapsed
        // time is zero then.
        var current = CurrentTime;
        if (_timeFirstFrame > DateTime.MinValue && current > DateTime.MinValue) {
          return current - _timeFirstFrame;
        }

        return TimeSpan.Zero;
      }
    }

    public bool DataAvailable
    {
      get
      {
        lock (_buffer) {
          if (_buffer.Count > 0) return true;

          return false;
        }
      }
    }

    /// <summary>
    /// Текущий фрейм без изменения состояния буфера
    /// </summary>
    public DataFrame CurrentFrame
    {
      get
      {
        lock (_buffer) {
          if (_buffer.Count > 0) return _buffer.Peek();

          return null;
        }
      }
    }

    /// <summary>
    /// Метка времени текущего фрейма
    /// </summary>
    public DateTime CurrentTime
    {
      get
      {
        var frame = CurrentFrame;
        if (frame != null) {
          return frame.DataTimeStamp;
        }

        return DateTime.MinValue;
      }
    }

    /// <summary>
    /// Расчетная длинна буфера
    /// </summary>
    public TimeSpan TimeLength
    {
      get
      {
        lock (_buffer) {
          var time = TimeSpan.Zero;
          var fps = CurrentFPS;
          if (Count > 0) {
            // A preset FPS takes priority: count times 1000/fps. For example, 50 frames at 25 fps
            // gives 2000 ms.
            if (_fps > 0) // Если FPS задан
            {
              time = CalculateTimeByFrameCount(_buffer.Count, _fps);
            }
            else if (_buffer.Count > 1) // если в буфере более 1  фрейма 
            {
              // Timestamps may arrive out of order, so the absolute span between the head and the
              // last added frame is used.
              if (_lastItem.DataTimeStamp > _buffer.Peek().DataTimeStamp) {
                time = _lastItem.DataTimeStamp - _buffer.Peek().DataTimeStamp;
              }
              else {
                time = _buffer.Peek().DataTimeStamp - _lastItem.DataTimeStamp;
              }

              // Identical timestamps give a zero span, so the length is estimated from the
              // measured FPS instead.
              if (time.TotalMilliseconds < 1) {
                time = CalculateTimeByFrameCount(_buffer.Count, fps);
              }
            }
            else if (fps > 0) // если FPS не задан, то он расчетный
            {
              // A single frame counts as one frame interval at the measured FPS.
              time = TimeSpan.FromMilliseconds(1000.0 / fps);
            }
          }

          return time;
        }
      }
    }

    /// <summary>
    /// Кол-во фреймов в буфере
    /// </summary>
    public int Count
    {
      get
      {
        lock (_buffer) {
          return _buffer.Count;
        }
      }

    }

    public bool AddFrame(DataFrame frame)
    {
      lock (_buffer) {
        if (frame != null && CanAddFrame(frame)) {
          _buffer.Enqueue(frame);
          _lastItem = frame;
          // The first frame after construction or ResetFPS fixes the start time used by TotalFPS.
          if (_counter < 1) {
            _timeFirstFrame = frame.DataTimeStamp;
          }

          _counter++;
          _fpsFromStream.AddTimestamp(frame.DataTimeStamp);

          if (_fpsMeter.Update()) {
            // Readings outside the range 0 to 60 are dropped so that bursts don't skew the
            // average.
            if (_fpsMeter.Result > 0 && _fpsMeter.Result < 60)
              _fpsAverage.AddValue(_fpsMeter.Result);
          }

          // The hook runs inside the lock, and overrides may dequeue frames again, as
          // LimitedVideoBuffer does.
          OnAddFrame(frame);
          return true;
        }

        return false;
      }
    }

    /// <summary>
    /// Последний добавленный кадр
    /// </summary>
    public DataFrame LastAddedFrame => _lastItem;

    /// <summary>
    /// Удаление последнего добавленного фрейма
    /// </summary>
    public void RemoveLastAddedFrame()
    {
      lock (_buffer) {
        if (_buffer.Count == 0) {
          _lastItem = null;
          return;
        }

        // Queue cannot drop its tail, so every item but the last is copied into a new queue, which
        // takes O(n).
        var cleanBuffer = new Queue<DataFrame>();

        while (_buffer.Count > 0) {
          var dataFrame = _buffer.Dequeue();
          if (_buffer.Count > 0) //если не последний
          {
            cleanBuffer.Enqueue(dataFrame); //добавляем во временный буфер

            //если в очереди остался один фрейм, то запоминаем его
            if (_buffer.Count == 1) {
              // This is the frame just before the removed one, which becomes the new last item.
              // With only one frame, _lastItem keeps pointing to the removed frame.
              _lastItem = dataFrame;
            }
          }
        }

        // The kept frames are moved back into the same queue, so the lock object stays the same.
        foreach (var item in cleanBuffer) _buffer.Enqueue(item); //назначаем новый буфер
      }
    }

    /// <summary>
    /// Очередной кадр видеопотока
    /// </summary>
    public DataFrame NextFrame()
    {
      lock (_buffer) {
        if (_buffer.Count > 0) {
          var fr = _buffer.Dequeue();

          OnGetFrame(fr);

          return fr;
        }

        return null;
      }
    }

    /// <summary>
    /// Очистка буфера фреймов
    /// </summary>
    public void Clear()
    {
      lock (_buffer) {
        _buffer.Clear();
        _lastItem = null;
        ResetFPS();
        OnClear();
      }
    }

    public void ResetFPS()
    {
      lock (_buffer) {
        _timeFirstFrame = DateTime.MinValue;
        _counter = 0;
      }
    }

    public List<DataFrame> ToList()
    {
      lock (_buffer) {
        return _buffer.ToList();
      }
    }

    public override string ToString()
    {
      return string.Format("Count: {0}, TimeLenght: {1}ms", Count, (int)TimeLength.TotalMilliseconds);
    }

    /// <summary>
    /// Returns zero for non-positive fps or count, so it never divides by zero.
    /// </summary>
    protected TimeSpan CalculateTimeByFrameCount(int count, double fps)
    {
      if (fps > 0 && count > 0) {
        var msPerFrame = 1000.0 / fps;
        var total = count * msPerFrame;
        if (total > 0) {
          return TimeSpan.FromMilliseconds(total);
        }
      }

      return TimeSpan.Zero;
    }

    protected virtual bool CanAddFrame(DataFrame frame)
    {
      return true;
    }

    protected virtual void OnAddFrame(DataFrame frame)
    {
    }

    protected virtual void OnGetFrame(DataFrame df)
    {
    }


    protected virtual void OnClear()
    {
    }
  }
}
