/*
 * A time of day with minute precision, from 00:00 to 23:59, stored in a TimeSpan and compared by
 * ticks. Empty is a value below that range.
 */
using System;

namespace Seldelor.Utilities.Date
{
    [Serializable]
    public struct HourMinute
    {
        private const int EmptyValue = -1;
        private const int Hours = 0x17;
        private const int Minutes = 0x3b;
        /// <summary>
        /// VerifyValue here only checks the upper bound, so (-1, -1) becomes a span of minus 61
        /// minutes. Its Hour and Minute both read -1, and it compares less than Minimum.
        /// </summary>
        private static readonly HourMinute s_empty = new HourMinute(-1, -1);
        private static readonly HourMinute s_minimum = new HourMinute();
        private static readonly HourMinute s_maximum = new HourMinute(23, 59);
        private TimeSpan _span;

        public HourMinute(int hour, int minute)
        {
            VerifyValue(hour, 0x17, "hour");
            VerifyValue(minute, 0x3b, "minute");
            _span = new TimeSpan(0, hour, minute, 0);
        }

        public HourMinute(DateTime time)
        {
            // Seconds and anything finer are dropped.
            _span = new TimeSpan(0, time.Hour, time.Minute, 0, 0);
        }

        public HourMinute(long ticks)
        {
            // Maximum is exactly 23:59, so 23:59:30 in ticks already throws. Negative ticks, such
            // as Empty's, are accepted.
            if (ticks > Maximum.Ticks)
            {
                throw new ArgumentOutOfRangeException(nameof(ticks));
            }

            _span = TimeSpan.FromTicks(ticks);
        }

        public static HourMinute Empty => s_empty;

        public static HourMinute Minimum => s_minimum;

        public static HourMinute Maximum => s_maximum;

        public int Hour
        {
            get => _span.Hours;

            set
            {
                VerifyValue(value, 0x17, "value");
                // Rebuilding drops seconds. A value above 23 throws.
                _span = new TimeSpan(0, value, Minute, 0);
            }
        }

        public int Minute
        {
            get => _span.Minutes;

            set
            {
                VerifyValue(value, 0x3b, "value");
                _span = new TimeSpan(0, Hour, value, 0);
            }
        }

        public long Ticks => _span.Ticks;

        public override bool Equals(object obj)
        {
            if (!(obj is HourMinute))
                return false;
            return Ticks == ((HourMinute) obj).Ticks;
        }

        public override int GetHashCode()
        {
            return _span.GetHashCode();
        }

        /// <summary>
        /// Works through the ticks constructor, so Empty passes through Min and Max unchanged.
        /// </summary>
        public static HourMinute Min(HourMinute time0, HourMinute time1)
        {
            return new HourMinute(Math.Min(time0.Ticks, time1.Ticks));
        }

        public static HourMinute Max(HourMinute time0, HourMinute time1)
        {
            return new HourMinute(Math.Max(time0.Ticks, time1.Ticks));
        }

        public static bool operator ==(HourMinute time0, HourMinute time1)
        {
            return time0.Ticks == time1.Ticks;
        }

        public static bool operator !=(HourMinute time0, HourMinute time1)
        {
            return time0.Ticks != time1.Ticks;
        }

        public static bool operator <(HourMinute time0, HourMinute time1)
        {
            return time0.Ticks < time1.Ticks;
        }

        public static bool operator <=(HourMinute time0, HourMinute time1)
        {
            return time0.Ticks <= time1.Ticks;
        }

        public static bool operator >(HourMinute time0, HourMinute time1)
        {
            return time0.Ticks > time1.Ticks;
        }

        public static bool operator >=(HourMinute time0, HourMinute time1)
        {
            return time0.Ticks >= time1.Ticks;
        }

        public static TimeSpan operator -(HourMinute time0, HourMinute time1)
        {
            return TimeSpan.FromTicks(time0.Ticks - time1.Ticks);
        }

        public static HourMinute operator +(HourMinute time, TimeSpan span)
        {
            // Only the bounds are clamped. 10:00 plus 30 seconds stores 10:00:30, which reads as
            // minute 0 but is not equal to 10:00. Empty plus zero clamps up to Minimum.
            var ticks = Math.Min((time._span + span).Ticks, Maximum.Ticks);
            var numTicks = Math.Max(ticks, Minimum.Ticks);
            return new HourMinute(numTicks);
        }

        public static HourMinute operator -(HourMinute time, TimeSpan span)
        {
            var ticks = Math.Min((time._span - span).Ticks, Maximum.Ticks);
            var numTicks = Math.Max(ticks, Minimum.Ticks);
            return new HourMinute(numTicks);
        }

        private static void VerifyValue(int value, int maximum, string parameterName)
        {
            // Negative values pass, so a setter can give a span before midnight.
            if (value > maximum)
                throw new ArgumentOutOfRangeException(parameterName);
        }
    }
}
