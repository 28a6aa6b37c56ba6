using System;
using Seldelor.Utilities.Date;

namespace Quasaren.Common.Static
{
    /// <summary>
    /// Time checks on stamps, in seconds.
    /// </summary>
    public static class Time
    {
        /// <summary>
        /// True when at least the given seconds lie between the stamp and now.
        /// </summary>
        public static bool IsTimeout(double seconds, DateTime stamp)
        {
            return IsTimeout(seconds, stamp, DateTime.Now);
        }

        /// <summary>
        /// True when at least the given seconds lie between the stamp and the given time.
        /// </summary>
        public static bool IsTimeout(double seconds, DateTime stamp, DateTime now)
        {
            return stamp.IsTimeout(seconds * 1000, now);
        }

        /// <summary>
        /// The current time in the given format, for file names; an empty format gives
        /// "_yyyy_MM_dd__HH_mm_ss", to follow a name.
        /// </summary>
        public static string AddFormattedTimeStamp(string format)
        {
            return DateTime.Now.ToString(string.IsNullOrEmpty(format) ? "_yyyy_MM_dd__HH_mm_ss" : format);
        }

        /// <summary>
        /// True when the stamp falls in the current second.
        /// </summary>
        public static bool DateEqualsNow(DateTime stamp)
        {
            return CMN.CompareToSecond(stamp, DateTime.Now);
        }
    }
}
