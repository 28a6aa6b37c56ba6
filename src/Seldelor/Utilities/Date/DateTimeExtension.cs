using System;

namespace Seldelor.Utilities.Date
{
    public static class DateTimeExtension
    {
        /// <summary>
        /// True when at least the given milliseconds lie between the stamp and now, in either
        /// direction, so a stamp from the future (after the clock was set back) also times out.
        /// </summary>
        public static bool IsTimeout(this DateTime stamp, double milliseconds)
        {
            return IsTimeout(stamp, milliseconds, DateTime.Now);
        }

        /// <summary>
        /// True when the two times lie at least the given milliseconds apart, whichever is later.
        /// </summary>
        public static bool IsTimeout(this DateTime stamp, double milliseconds, DateTime time)
        {
            return Math.Abs((time - stamp).TotalMilliseconds) >= milliseconds;
        }

        public static bool IsMinValue(this DateTime time)
        {
            return time == DateTime.MinValue;
        }

        public static bool IsMinOrMax(this DateTime time)
        {
            return time == DateTime.MinValue || time == DateTime.MaxValue;
        }

        /// <summary>
        /// The start of the time's hour, keeping its Kind.
        /// </summary>
        public static DateTime TrimToHour(this DateTime time)
        {
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, 0, 0, time.Kind);
        }

        /// <summary>
        /// Midnight at the start of the time's day, keeping its Kind.
        /// </summary>
        public static DateTime TrimToDay(this DateTime time)
        {
            return time.Date;
        }
    }
}
