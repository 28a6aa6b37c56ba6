using System;
using Seldelor.Utilities.Date;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// Need for calculate Fps
    /// For calculate must be added time frame recived
    /// </summary>
    public class TimeToFPS
    {
        /// <summary>
        /// A measure runs from timeFirst to timeLast; DateTime.MinValue in either marks that no
        /// measure is open.
        /// </summary>
        DateTime timeFirst;
        DateTime timeLast;
        long count = 0;
        /// <summary>
        /// Keeps the last 5 finished measures; AverageFps is their median.
        /// </summary>
        Average fpsAverage = new Average(5, 0);

        double fps;
        /// <summary>
        /// Returns calculated fps for last measure
        /// </summary>
        public double CurrentFps
        {
            get { return fps; }
        }

        /// <summary>
        /// Returns median value from last 5 measures
        /// </summary>
        public double AverageFps
        {
            get { return fpsAverage.Median; }
        }
        /// <summary>
        /// Returns last fps calculation (without median)
        /// </summary>
        public double LastFps
        {
            get { return fpsAverage.LastValue; }
        }

        /// <summary>
        /// Add frame timestamp
        /// </summary>
        /// <param name="time"></param>
        public void AddTimestamp(DateTime time)
        {
            // A new timeline closes the current measure first, so the frame below starts a fresh
            // one with count 1.
            if (DetectNewTimeline(time))
                NextMeasure();

            count++;
            // The first frame of a measure only sets the start; fps needs at least a second frame
            // to have a span.
            if (timeFirst.IsMinValue())
            {
                timeFirst = time;
                timeLast = time;
            }
            else
            {
                timeLast = time;
                CalculateFps();
            }
        }

        /// <summary>
        /// Clear calculations
        /// </summary>
        public void Clear()
        {
            ResetCalculation();
            fpsAverage.Reset(0);
        }

        /// <summary>
        /// True when the running measure should be closed: nothing open yet, a long measure, time
        /// going backwards, or a gap over 1000 ms.
        /// </summary>
        bool DetectNewTimeline(DateTime time)
        {
            if (timeLast.IsMinValue() || timeFirst.IsMinValue())
                return true;

            //JpegServer mode, in this mode server not returns immediately new frame, may be 500ms - 1000ms delay;
            if (fpsAverage.LastValue == 0d && count > 5)
                return true;

            //Hope that new timeline, if prev calculation time > 2s
            if ((timeLast - timeFirst).TotalSeconds > 2 && count > 5)
                return true;

            //Prev frame timestamp younger then current
            if (time < timeLast)
                return true;

            // The earlier time < timeLast check already covers negative spans; only the 1000 ms
            // gap matters here.
            double span = (time - timeLast).TotalMilliseconds;
            if (span < 0 || span > 1000)
                return true;

            return false;
        }

        void CalculateFps()
        {
            // Count includes the first frame, so 10 frames over 900 ms give 1000 / (900 / 10) =
            // 11.1 fps, slightly under the true interval rate.
            fps = 1000 / ((timeLast - timeFirst).TotalMilliseconds / count);
        }

        void ResetCalculation()
        {
            timeFirst = DateTime.MinValue;
            timeLast = DateTime.MinValue;
            count = 0;
            fps = 0;
        }

        /// <summary>
        /// Only values in (0, 100) reach the median, so empty or implausible measures never skew
        /// AverageFps.
        /// </summary>
        void NextMeasure()
        {
            //Add new measurement and save last fps value
            if (fps > 0 && fps < 100)
                fpsAverage.AddValue(fps);

            //Reset calculation
            ResetCalculation();
        }
    }
}
