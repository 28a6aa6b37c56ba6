/*
 * Measures frames per second in windows. Each Update counts a frame in the current TimePoint, and
 * once that window is more than a second old the rate is computed from it and it becomes the
 * previous window. A forced refresh instead reports the rate over the previous and current windows
 * together, so a value is available mid-window. Counting and refreshing lock on the FPS object.
 */
using Seldelor.Utilities.Date;
using System;
using System.Collections.Concurrent;

namespace Quasaren.Common.Base
{
    internal class TimePoint
    {
        public DateTime TimeCreate { get; } = DateTime.Now;
        public int Counter { get; private set; } = 0;

        /// <summary>
        /// Returns the count from before the increment.
        /// </summary>
        public int IncreaseCounter()
        {
            return Counter++;
        }

        public double ElapsedMillisecond(DateTime dateTime)
        {
            return (dateTime - TimeCreate).TotalMilliseconds;
        }
    }


    public class FPS
    {
        private double _result = 0;
        private TimePoint _currentTimePoint = new TimePoint();
        private TimePoint _prevTimePoint = new TimePoint();

        public FPS()
        {
            Reset();
        }

        public double Result
        {
            get { return _result; }
            private set { _result = value; }
        }

        public int Counter
        {
            get { return _currentTimePoint.Counter; }
        }

        /// <summary>
        /// Обновление результата.
        /// </summary>
        /// <returns>Если результат был обновлен, то true.</returns>
        public bool Update()
        {
            // RefreshResult takes this same lock again; Monitor locks are reentrant, so the
            // nesting does not deadlock.
            lock (this)
            {
                var timeNow = DateTime.Now;

                _currentTimePoint.IncreaseCounter();
                return RefreshResult(timeNow);
            }
        }

        public bool RefreshResult()
        {
            return RefreshResult(DateTime.Now, true);
        }

        public bool RefreshResult(DateTime timeNow, bool forceCalculate = false)
        {
            lock (this)
            {
                var elapsedMills = _currentTimePoint.ElapsedMillisecond(timeNow);
            
                // Example: 30 frames in a window 1020 ms old give 30*1000/1020, about 29.4.
                if (elapsedMills > 1000)
                {
                    CalculateResult(elapsedMills, _currentTimePoint.Counter);

                    _prevTimePoint = _currentTimePoint;
                    _currentTimePoint = new TimePoint();
                    return true;
                }

                if (forceCalculate)
                {
                    // Spans from the previous window's start to now. For example, 25 frames there
                    // plus 12 here over 1500 ms give 37*1000/1500, about 24.7.
                    CalculateResult(_prevTimePoint.ElapsedMillisecond(timeNow), _prevTimePoint.Counter + _currentTimePoint.Counter);
                }

                return false;
            }
        }

        private double CalculateResult(double elapsedMills, int frameCounter)
        {
            // One frame or none yields 0 rather than a rate.
            if (frameCounter > 1)
            {
                _result = frameCounter * 1000 / elapsedMills;
            }
            else
            {
                _result = 0;
            }
            
            return Result;
        }

   
        public bool IsExpired()
        {
            // Applies IsTimeout with 1500 ms to the current window's start, which moves only when
            // RefreshResult rolls the window.
            return _currentTimePoint.TimeCreate.IsTimeout(1500);
        }

        public bool CheckIsTargetValueReached(int fps)
        {
            return Result >= fps ? true : false;
        }

        public  void  Reset(double value = 0)
        {
            _currentTimePoint = new TimePoint();
            _prevTimePoint = new TimePoint();
            Result = value;
        }
    }
}
