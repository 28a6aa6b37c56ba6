namespace Quasaren.Common.Base.DataStream
{
  /// <summary>
  /// Буфер с ограничением по длительности воспроизведения видео и минимальным кол-во ключевых фреймов
  /// (имеются ключевые, т.е. видео поток не пустой)
  /// </summary>
  public class LimitedVideoBuffer : FrameBuffer
  {
    private readonly int _maxSeconds;
    private readonly int _minKeyFrames;

    private int _keyFrameCounter;

    /// <param name="maxSeconds">Максимальное воспроизведение видео</param>
    public LimitedVideoBuffer(int maxSeconds, int minKeyFramesCount)
    {
      _maxSeconds = maxSeconds;
      _minKeyFrames = minKeyFramesCount;
    }

    protected override bool CanAddFrame(DataFrame frame)
    {
      // Null and non-video frames are rejected, so the key frame counter counts only video.
      return frame?.IsVideoFrame ?? false;
    }

    protected override void OnGetFrame(DataFrame df)
    {
      base.OnGetFrame(df);
      if (df.IsFullFrame) {
        _keyFrameCounter--;
      }
    }

    protected override void OnAddFrame(DataFrame frame)
    {
      base.OnAddFrame(frame);
      if (frame.IsFullFrame) {
        _keyFrameCounter++;
      }

      if (IsLimitReached()) {
        CleanOverload();
      }
    }

    protected override void OnClear()
    {
      base.OnClear();
      _keyFrameCounter = 0;
    }

    /// <summary>
    /// Trims only while more than _minKeyFrames key frames remain, so playback always starts at a
    /// key frame.
    /// </summary>
    private bool IsLimitReached()
    {
      //проверка на кол-во ключевых фреймов - если их достаточное кол-во, то буфер можно подрезать
      if (_keyFrameCounter > _minKeyFrames) {
        // TimeLength changes as frames are dequeued, so this is re-evaluated on every loop pass.
        if (TimeLength.TotalSeconds > _maxSeconds) {
          return true;
        }
      }

      return false;
    }

    private void CleanOverload()
    {
      while (IsLimitReached()) {
        CleanToNextKeyFrame();
      }
    }

    private void CleanToNextKeyFrame()
    {
      //очищаем первый кадр, если это не ключевой, то очищаем в пока не встретится ключевой
      var isContinue = false;
      // Drops the head frame and then continues until the new head is a key frame or the buffer is
      // empty.
      do {
        NextFrame();
        var df = CurrentFrame;
        // An empty buffer gives null, which becomes false and ends the loop.
        isContinue = !df?.IsFullFrame ?? false;

      } while (isContinue);
    }
  }
}
