/*
 * A time of day from 00:00:00.000 to 23:59:59.999, stored in a TimeSpan. Components are validated,
 * the arithmetic clamps to that range, and comparisons use ticks. XmlSerializer writes it as four
 * attributes, one for each component.
 */
using System;
using System.Xml.Serialization;

namespace Seldelor.Utilities.Date
{
    [Serializable]
    public struct DayTime
    {
        private const int MaxHours = 0x17;
        private const int MaxMinutes = 0x3b;
        private const int MaxSeconds = 0x3b;
        private const int MaxMilliseconds = 0x3e7;
        private static readonly DayTime s_minimum = new DayTime();
        /// <summary>
        /// The upper bound is 23:59:59.999, so any tick count finer than a millisecond after that
        /// is out of range.
        /// </summary>
        private static readonly DayTime s_maximum = new DayTime(23, 59, 0x3b, 0x3e7);
        private TimeSpan _span;

        public DayTime(int hour, int minute, int second, int millisecond)
        {
            // A negative argument fails too, because VerifyValue compares as uint.
            VerifyValue(hour, 0x17, "hour");
            VerifyValue(minute, 0x3b, "minute");
            VerifyValue(second, 0x3b, "second");
            VerifyValue(millisecond, 0x3e7, "millisecond");

            _span = new TimeSpan(0, hour, minute, second, millisecond);
        }

        public DayTime(DateTime time)
        {
            // Keeps only hours through milliseconds. The date and any ticks finer than a
            // millisecond are dropped.
            _span = new TimeSpan(0, time.Hour, time.Minute, time.Second, time.Millisecond);
        }

        public DayTime(long ticks)
        {
            // Tick counts above Maximum.Ticks throw.
            if (ticks > Maximum.Ticks)
            {
                throw new ArgumentOutOfRangeException(nameof(ticks));
            }

            _span = TimeSpan.FromTicks(ticks);
        }

        public DayTime(TimeSpan timeSpan)
        {
            // Takes the span as given, with no range check.
            _span = timeSpan;
        }

        public static DayTime Minimum => s_minimum;

        public static DayTime Maximum => s_maximum;

        /// <summary>
        /// XmlSerializer only sees these public properties, so the time is serialized as its four
        /// components.
        /// </summary>
        [XmlAttribute("Hours")]
        public int Hours
        {
            get => _span.Hours;

            set
            {
                VerifyValue(value, 0x17, "value");
                // The span is rebuilt from the components, so any ticks finer than a millisecond
                // are lost. A value of 24 or more throws.
                _span = new TimeSpan(0, value, Minutes, Seconds, Milliseconds);
            }
        }

        [XmlAttribute("Minutes")]
        public int Minutes
        {
            get => _span.Minutes;

            set
            {
                VerifyValue(value, 0x3b, "value");
                _span = new TimeSpan(0, Hours, value, Seconds, Milliseconds);
            }
        }

        [XmlAttribute("Seconds")]
        public int Seconds
        {
            get => _span.Seconds;

            set
            {
                VerifyValue(value, 0x3b, "value");
                _span = new TimeSpan(0, Hours, Minutes, value, Milliseconds);
            }
        }

        [XmlAttribute("Milliseconds")]
        public int Milliseconds
        {
            get => _span.Milliseconds;

            set
            {
                VerifyValue(value, 0x3e7, "value");
                _span = new TimeSpan(0, Hours, Minutes, Seconds, value);
            }
        }

        public long Ticks => _span.Ticks;

        public TimeSpan GetTimeSpan()
        {
            return _span;
        }

        /// <summary>
        /// Shows only hours and minutes; 09:05:30 gives "09:05". The backslash escapes the colon,
        /// as TimeSpan custom formats require.
        /// </summary>
        public string FormattedTimeSpan => _span.ToString("hh\\:mm");

        public override bool Equals(object obj)
        {
            if (!(obj is DayTime))
                return false;
            // Equality and hashing both go through the span, so equal ticks always give equal
            // hashes.
            return Ticks == ((DayTime) obj).Ticks;
        }

        public override int GetHashCode()
        {
            return _span.GetHashCode();
        }

        /// <summary>
        /// Goes through the ticks constructor, so both inputs must be within Maximum.
        /// </summary>
        public static DayTime Min(DayTime time0, DayTime time1)
        {
            return new DayTime(Math.Min(time0.Ticks, time1.Ticks));
        }

        public static DayTime Max(DayTime time0, DayTime time1)
        {
            return new DayTime(Math.Max(time0.Ticks, time1.Ticks));
        }

        public static bool operator ==(DayTime time0, DayTime time1)
        {
            return time0.Ticks == time1.Ticks;
        }

        public static bool operator !=(DayTime time0, DayTime time1)
        {
            return time0.Ticks != time1.Ticks;
        }

        public static bool operator <(DayTime time0, DayTime time1)
        {
            return time0.Ticks < time1.Ticks;
        }

        public static bool operator <=(DayTime time0, DayTime time1)
        {
            return time0.Ticks <= time1.Ticks;
        }

        public static bool operator >(DayTime time0, DayTime time1)
        {
            return time0.Ticks > time1.Ticks;
        }

        public static bool operator >=(DayTime time0, DayTime time1)
        {
            return time0.Ticks >= time1.Ticks;
        }

        /// <summary>
        /// The result is signed: 08:00 minus 10:00 gives minus two hours.
        /// </summary>
        public static TimeSpan operator -(DayTime time0, DayTime time1)
        {
            return TimeSpan.FromTicks(time0.Ticks - time1.Ticks);
        }

        public static DayTime operator +(DayTime time, TimeSpan span)
        {
            // The result is clamped to the day. For example, 23:30 plus one hour gives
            // 23:59:59.999, and 00:10 minus 20 minutes gives 00:00.
            var ticks = Math.Min((time._span + span).Ticks, Maximum.Ticks);
            var numTicks = Math.Max(ticks, Minimum.Ticks);
            return new DayTime(numTicks);
        }

        public static DayTime operator -(DayTime time, TimeSpan span)
        {
            var ticks = Math.Min((time._span - span).Ticks, Maximum.Ticks);
            var numTicks = Math.Max(ticks, Minimum.Ticks);
            return new DayTime(numTicks);
        }

        private static void VerifyValue(int value, int maximum, string parameterName)
        {
            // The uint cast turns -1 into 4294967295, so a negative value fails the same single
            // comparison.
            if ((uint) value > (uint) maximum)
                throw new ArgumentOutOfRangeException(parameterName);
        }

        public DateTime UpdateDayTimeInDateTime(DateTime time)
        {
            var newDayTime = DateTimeExtension.TrimToDay(time);
            // Rebuilding from the components drops any ticks finer than a millisecond before the
            // time is added to the TrimToDay result.
            var futureTime = new TimeSpan(0, Hours, Minutes, Seconds, Milliseconds);
            return newDayTime + futureTime;
        }

        public override string ToString()
        {
            // Uses TimeSpan's standard format, so 09:05:30.123 prints as "09:05:30.1230000".
            return GetTimeSpan().ToString();
        }
    }
}
