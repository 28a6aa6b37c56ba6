/*
 * Buffers incoming data frames in three queues (video, audio, and events with controls) and hands
 * them back one at a time, holding playback until enough video is buffered to cover Delay
 * milliseconds. AddFrame routes each frame to its queue, trims queues that grow too long, and sets
 * the ready flag once Load reaches 1.0 or Delay is zero or less. NextFrame returns null until the
 * buffer is ready, then picks an event, audio or video frame by comparing the times at the head of
 * each queue. AddFrame, NextFrame and Clear all take the same lock. After each add or take,
 * UpdateReadyState raises or lowers SpeedCorrection when buffered video stays above or below
 * Delay, and this correction only changes the computed stream time while CalculateTimeStamp is on.
 */
using System;
using Seldelor.Utilities.Date;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.NBuffer;
using Utilities.Tools;

/// <summary>
/// Streaming frame buffer
/// </summary>

namespace Quasaren.Common.Base.DataStream
{
    public class StreamBuffer
    {
        /// <summary>
        /// These two fields record when buffered video first went above Delay (speed-up) or below
        /// it (slow-down). DateTime.MinValue means the buffer is not in that state.
        /// UpdateReadyState measures the time since each stamp to choose a correction step.
        /// </summary>
        private DateTime _timestampSpeedUp = DateTime.MinValue;
        private DateTime _timestampSlowDown = DateTime.MinValue;

        private readonly FrameBuffer _videoBuffer = new FrameBuffer();
        private readonly FrameBuffer _audioBuffer = new FrameBuffer();
        private readonly FrameBuffer _eventBuffer = new FrameBuffer();
        private DateTime _timestampReset = DateTime.MinValue;
        private DateTime _streamTime = DateTime.MinValue;
        /// <summary>
        /// Clear resets _streamTime to this fixed origin; computed timestamps then advance from it
        /// by one frame interval per video frame.
        /// </summary>
        private DateTime _startTime = new(2000, 1, 1, 0, 0, 0);
        /// <summary>
        /// Time of the last sample added to _loadAverage. It starts at MinValue, so the first call
        /// to UpdateAvarageLoad always takes a sample.
        /// </summary>
        private DateTime _timeLoadAvarage = DateTime.MinValue;
        private bool _calculateTimeStamp;
        /// <summary>
        /// Keeps up to 200 debug lines. NextFrame only writes to it when the buffer was built with
        /// isDebug.
        /// </summary>
        private DebugCollection _frameTimeHistory;

        private DataFrame _lastGetFrame;

        private bool _isReady;
        private readonly Average _fpsAverage = new(3, 0);
        private readonly Average _loadAverage = new(5, 0);
        private bool _isDebug = false;
        /// <summary>
        /// Multiplies SpeedCorrection in the frame interval. At 25 fps with Speed 2.0 and
        /// correction 1.0, frames are stamped 1000 / (1 * 2 * 25) = 20 ms apart.
        /// </summary>
        public double Speed { get; set; } = 1.0;
        private DateTime _lastPTS = DateTime.MinValue;
        public StreamBuffer(bool isDebug)
        {
            CalculateTimeStamp = false;
            _isDebug = isDebug;
            _frameTimeHistory = new DebugCollection(200, isDebug);


        }

        private double _speedCorrection = 1.0;
        /// <summary>
        /// Returns 1.0 whenever CalculateTimeStamp is off. A stored correction is kept, but it has
        /// no effect until timestamps are recomputed again.
        /// </summary>
        private double SpeedCorrection
        {
            get
            {
                // Коррекция скорости просмотра имеет смысл только
                // если мы сами управляем таймстмапами.
                if (!CalculateTimeStamp)
                    return 1.0;
                return _speedCorrection;
            }
            set
            {
                if (_speedCorrection != value)
                {
                    _speedCorrection = value;
                }
            }
        }

        /// <summary>
        /// Target amount of buffered video in milliseconds. A value of zero or less turns off
        /// waiting, so the buffer is ready at once.
        /// </summary>
        int _delay = 500;

        protected object SyncBuffer
        {
            get
            {
                return _syncBuffer;
            }

        }
    
        /// <summary>
        /// stream timestamp
        /// return stream time | returns MinValue if stream can't be played
        /// </summary>
        public DateTime StreamTime
        {
            get
            {
                return _streamTime;
            }
        }

        /// <summary>
        /// Пересчитывать ли временную метку кадра в соответствии с FPS потока
        /// </summary>
        public bool CalculateTimeStamp
        {
            get
            {
                return _calculateTimeStamp;
            }
            set
            {
                _calculateTimeStamp = value;
            }
        }

        public int Delay
        {
            get
            {
                return _delay;

            }
            // A new delay drops readiness, so the buffer has to refill to the new target. If the
            // buffer already holds more than 100 ms beyond the new delay, both timers are cleared
            // and the correction is set to 2.0 to drain it. For example, going from 500 to 200
            // with 400 ms buffered gives an overload of 200 and a correction of 2.0.
            set
            {
                if (_delay != value)
                {
                    _delay = value;
                    IsReady = false;
                    if (TimeOverload > 100)
                    {
                        _timestampSlowDown = DateTime.MinValue;
                        _timestampSpeedUp= DateTime.MinValue;
                        UpdateSpeed(2.0);
                    }
                }
            }
        }

        /// <summary>
        /// Returns an avarege buffer load
        /// </summary>
        public double LoadAvarage
        {
            get
            {
                return _loadAverage.Result;
            }
        }

        /// <summary>
        /// Return buffer load in % from delay
        /// </summary>
        public double Load
        {
            get
            {
                // Buffered video time as a share of Delay, clamped to 0..1. With Delay 500 and 250
                // ms buffered, Load is 0.5. Delay of zero or less counts as full (1.0).
                double d = Delay;
                double result = 0.0;
                if (d > 0)
                {
                    result = VideoBuffer.TimeLength.TotalMilliseconds / d;
                }
                else
                    result = 1.0;

                if (result < 0.0)
                {
                    result = 0.0;
                }
                if (result > 1.0)
                {
                    result = 1.0;
                }

                return result;
            }
        }
        /// <summary>
        /// Разница между нагрузкой на буфер и задержкой порядка
        /// 0 идеально
        /// положительная сам решает что делать
        /// отрицательная - медлим
        /// </summary>
        public int TimeOverload
        {
            get
            {
                // Positive means more than Delay is buffered. For example, 700 ms buffered with
                // Delay 500 gives +200, and 300 ms buffered gives -200.
                return TimeLoad - Delay;
            }
        }

        /// <summary>
        /// Время в буфере
        /// </summary>
        public int TimeLoad
        {
            get
            {
                var val = (int)VideoBuffer.TimeLength.TotalMilliseconds;
                return val < 0 ? 0 : val;
            }
        }

        private int MaxTimeLoad
        {
            get
            {
                // Upper limit for each queue's time span; FlushOverloadBuffer trims frames down to
                // it.
                return Delay + 2000;
            }
        }

        /// <summary>
        /// Переполнен ли буфер
        /// </summary>
        public bool IsOverload
        {
            get
            {
                // при старте дельта небольшая, потерь при этом нет.
                // если нет видеопотока, то результирующая длинна равна ZERO.
                if (VideoBuffer.Count > 2 && TimeOverload > MaxTimeLoad)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Достаточно ли данных в буфере для воспроизведения или записи
        /// </summary>
        public bool IsFull
        {
            get
            {
                if (TimeOverload > 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Готов ли поток для обработки
        /// </summary>
        public bool IsReady
        {
            get
            {
                // Delay of zero or less counts as ready whatever the stored flag says.
                return _delay <= 0 || _isReady;
            }
            protected set
            {
                // Each change of the flag resets the correction to 1.0, and this only matters
                // while CalculateTimeStamp is on.
                if (value != _isReady)
                {
                    UpdateSpeed(1.0);
                }
                _isReady = value;
            }
        }

        private bool _flushOverloadingOn = true;
        /// <summary>
        /// Сбрасывать ли переполняющийся буфер
        /// </summary>
        public bool FlushOverloadingOn
        {
            get
            {
                return _flushOverloadingOn;
            }
            set
            {
                _flushOverloadingOn = value;
            }
        }

        private readonly object _syncBuffer = new object();

        /// <summary>
        /// Количество фреймов во всех буферах
        /// </summary>
        public int Count
        {
            get { return _videoBuffer.Count + _audioBuffer.Count + _eventBuffer.Count; }
        }

        public DateTime LastFrameAdditionTime { get; private set; }

        public FrameBuffer VideoBuffer
        {
            get
            {
                return _videoBuffer;
            }
        }

        public FrameBuffer AudioBuffer
        {
            get
            {
                return _audioBuffer;
            }
        }

        public FrameBuffer EventBuffer
        {
            get
            {
                return _eventBuffer;
            }
        }


        /// <summary>
        /// Регулируем коррекцию скорости в соответствии с заполненностью буфера
        /// </summary>
        private void UpdateReadyState()
        {
            // Has no effect until the buffer is ready. Going above Delay starts the speed-up timer
            // (resetting the correction to 1.0) and clears the slow-down timer; going below does
            // the reverse. Landing exactly on Delay clears both timers.
            if (IsReady)
            {
                // Регулируем коррекцию скорости в соответствии с заполненностью буфера
                var to = TimeOverload;
                var time = DateTime.Now;
                if (to > 0)
                {
                    if (_timestampSpeedUp == DateTime.MinValue)
                    {
                        _timestampSpeedUp = time;
                        UpdateSpeed(1.0);
                    }
                    _timestampSlowDown = DateTime.MinValue;
                }
                else if (to < 0)
                {
                    if (_timestampSlowDown == DateTime.MinValue)
                    {
                        _timestampSlowDown = time;
                        UpdateSpeed(1.0);
                    }
                    _timestampSpeedUp = DateTime.MinValue;
                }
                else
                {
                    _timestampSlowDown = DateTime.MinValue;
                    _timestampSpeedUp = DateTime.MinValue;
                    UpdateSpeed(1.0);
                }


                if (_timestampSpeedUp != DateTime.MinValue)
                {
                    // After 4000 ms above Delay the correction becomes 1.5. Between 1000 and 4000
                    // ms it becomes 1.1, but only from a value below 1.1. Because the 4000 ms
                    // check is tested first, 1.5 is not lowered back to 1.1.
                    if( _timestampSpeedUp.IsTimeout(4000, time))
                    {
                        UpdateSpeed(1.5);
                    }
                    else if( _timestampSpeedUp.IsTimeout(1000, time) && SpeedCorrection < 1.1)
                    {
                        UpdateSpeed(1.1);
                    }
                }
                else if (_timestampSlowDown != DateTime.MinValue)
                {
                    // After 5000 ms below Delay with Load under 0.8, the buffer stops being ready.
                    // NextFrame then returns null until AddFrame refills it to Load 1.0. Before
                    // that, from 1000 ms below Delay, playback slows to 0.9.
                    if ( Load < 0.8 &&  _timestampSlowDown.IsTimeout(5000, time))
                    {
                        IsReady = false;
                    }
                    else if( _timestampSlowDown.IsTimeout(1000, time))
                    {
                        UpdateSpeed(0.9);
                    }
                }


            }
        }

        /// <summary>
        /// Сбрасываем буфер если переполнен
        /// </summary>
        /// <param name="buffer">Очищаемый буфер</param>
        /// <returns>Сколько кадров пропущено</returns>
        private int FlushOverloadBuffer(FrameBuffer buffer)
        {
            var flush = 0;
            if (_flushOverloadingOn)
            {
                // Drops frames from the front while the queue spans more than MaxTimeLoad. The
                // loop stops when NextFrame yields null, so an empty queue cannot spin forever.
                // The count of dropped frames is returned.
                while (buffer.TimeLength.TotalMilliseconds > MaxTimeLoad)
                {

                    if (buffer.NextFrame() == null)
                        break;

                    flush++;
                }
            }
            return flush;
        }


        /// <summary>
        /// Обновляем среднюю нагрузку на буфер
        /// </summary>
        private void UpdateAvarageLoad()
        {
            // Samples Load into the running average at most once every 300 ms, however often
            // frames arrive.
            if (_timeLoadAvarage.IsTimeout(300))
            {
                _timeLoadAvarage = DateTime.Now;
                _loadAverage.AddValue(Load);
            }
        }

        /// <summary>
        /// Управляем скоростью воспроизведения кадров
        /// </summary>
        /// <param name="speed"></param>
        private void UpdateSpeed(double speed)
        {
            // Corrections are discarded unless timestamps are being recomputed from FPS.
            if (CalculateTimeStamp)
            {
                SpeedCorrection = speed;
            }
        }
        /// <summary>
        /// Добавляет кадр в буфер, соответствующий типу потока
        /// </summary>
        /// <param name="item">Входящий поток данных</param>
        public void AddFrame(IDataItem item)
        {
            // Shares _syncBuffer with NextFrame and Clear, so adding and taking never overlap. An
            // item that is not a DataFrame is dropped without any effect.
            lock (_syncBuffer)
            {
                DataFrame frame = item as DataFrame;
                if (frame == null)
                    return;

                bool flushBuffer = false;

                switch (frame.head.StreamType)
                {
                    case StreamType.Video:
                        // While timestamps are being recomputed, the FPS statistics are reset when
                        // the current rate drifts more than 2 from the total. For example, a total
                        // of 25 with a current rate of 22 triggers a reset before the frame is
                        // added.
                        if (CalculateTimeStamp
                            && IsReady
                            && VideoBuffer.TotalFPS > 0
                            && Math.Abs(VideoBuffer.CurrentFPS - VideoBuffer.TotalFPS) > 2)
                        {
                            VideoBuffer.ResetFPS();
                        }

                        _videoBuffer.AddFrame(frame);
                        LastFrameAdditionTime = DateTime.Now;
                        UpdateAvarageLoad();
                        break;
                    case StreamType.Audio:
                        _audioBuffer.AddFrame(frame);
                        LastFrameAdditionTime = DateTime.Now;
                        // Слишком большой запас звука бессмысленен.
                        if (_audioBuffer.TimeLength.TotalMilliseconds > MaxTimeLoad)
                        {
                            flushBuffer = true;
                        }
                        break;
                    case StreamType.Events:
                    case StreamType.Controls:
                        _eventBuffer.AddFrame(frame);
                        LastFrameAdditionTime = DateTime.Now;
                        // Слишком большой запас событий бессмысленен.
                        if (_eventBuffer.TimeLength.TotalMilliseconds > MaxTimeLoad)
                        {
                            flushBuffer = true;
                        }
                        break;
                }
                // A video overload also triggers trimming, and all three queues are then trimmed
                // to MaxTimeLoad, not only the one that overflowed.
                flushBuffer |= IsOverload;
                if (flushBuffer)
                {
                    if (FlushOverloadingOn)
                    {
                        FlushOverloadBuffer(_videoBuffer);
                        FlushOverloadBuffer(_audioBuffer);
                        FlushOverloadBuffer(_eventBuffer);

                    }
                }

                // Буфер заполнен или задержка не используется - поток готов к обработке.
                if (Load == 1.0 || Delay <= 0)
                {
                    // Load of 1.0 means at least Delay ms of video is buffered. Once set, the flag
                    // stays on until Delay changes, Clear is called, or UpdateReadyState sees a
                    // long shortfall.
                    IsReady = true;
                }

                UpdateReadyState();
            }
        }

        /// <summary>
        /// Извлекает следующий кадр для обработки
        /// </summary>
        /// <returns></returns>
        public DataFrame NextFrame()
        {
            lock (_syncBuffer)
            {
                if (!IsReady)
                    return null;

                var fps = 0.0;
                DataFrame framed = null;

                // An event frame goes first when there is no video, when delay is off, or when the
                // event is less than 50 ms past the head video frame. Audio goes next when there
                // is no video or when it is more than 100 ms earlier than the video; for example,
                // audio at 10.000 s goes before video at 10.150 s.
                if (EventBuffer.DataAvailable
                    && (!VideoBuffer.DataAvailable || Delay < 1 || EventBuffer.CurrentTime < VideoBuffer.CurrentTime.AddMilliseconds(50)))
                {
                    framed = EventBuffer.NextFrame();
                }
                else if (AudioBuffer.DataAvailable
                    && (!VideoBuffer.DataAvailable || (VideoBuffer.DataAvailable && AudioBuffer.CurrentTime.AddMilliseconds(100) < VideoBuffer.CurrentTime)))
                {
                    framed = AudioBuffer.NextFrame();
                }
                else
                {
                    // get video frame
                    framed = VideoBuffer.NextFrame();
                    if (framed != null)
                    {
                        // With Delay 0 the timestamp is wiped, and because the following branch
                        // then needs Delay > 0, stream time comes from the frame's DataTimeStamp.
                        if (Delay == 0)
                        {
                            // Нет корректирующей задержки - дадим ноль в отметки времени.
                            framed.head.TimeStamp = DateTime.MinValue;
                        }

                        // если  TimeStamp не инициализирован или его надо пересчитать в соответствии с FPS
                        if ((CalculateTimeStamp || framed.head.TimeStamp == DateTime.MinValue) && Delay > 0)
                        {
                            // There is no timestamp so lets calculate it from previous frame timestamp and fps
                            fps = VideoBuffer.StreamFPS;
                            if (fps < 1)
                                fps = 25.0;
                            // Each frame moves stream time on by 1000 / (SpeedCorrection × Speed ×
                            // fps). A rate below 1 is taken as 25. For example, 25 fps with a
                            // correction of 1.1 gives about 36.4 ms.
                            _streamTime = _streamTime.AddMilliseconds(1000 / (SpeedCorrection * Speed * fps));
                        }
                        else
                        {
                            _streamTime = framed.DataTimeStamp;
                        }
                    }
                }

                if (framed != null)
                {
                    if (_isDebug)
                    {
                        _frameTimeHistory.AddItem($"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")}  Time: {_streamTime.ToString("yyyy-MM-dd HH:mm:ss.fff")}, FT: {(int)(_streamTime - _lastPTS).TotalMilliseconds} Speed: {SpeedCorrection} Fps: {fps:F1} Load: {Load:F1}, {framed}");

                    }
                    // Keeps the previous stream time so that each debug line shows the gap (FT)
                    // between frames.
                    _lastPTS = _streamTime;

                    _lastGetFrame = framed;
                        
                    // Runs for audio and event frames too, so speed and readiness are updated on
                    // every frame taken.
                    UpdateAvarageLoad();
                    UpdateReadyState();
                   
                    
                    return framed;
                }
                return null;
            }
        }

        /// <summary>
        /// Clears the buffer to start condition
        /// </summary>
        public void Clear()
        {
            lock (_syncBuffer)
            {
                // The event queue is not cleared here, but readiness, the timers and the load
                // average start over. Stream time returns to _startTime.
                IsReady = false;
                _videoBuffer.Clear();
                _audioBuffer.Clear();
                _timestampSlowDown = DateTime.MinValue;
                _timestampSpeedUp = DateTime.MinValue;
                _streamTime = _startTime;
                _timestampReset = DateTime.Now;
                _loadAverage.Reset();
            }
        }
    }
}
