using System;

namespace Quasaren.Common.Base.Time
{
    /// <summary>
    /// Times cut down to the start of their month, day, hour, minute, second or millisecond,
    /// keeping their Kind, as the recorder's day, hour and minute indexes hold them.
    /// </summary>
    public static class Date
    {
        public static DateTime ClipToMonth(this DateTime time)
        {
            return new DateTime(time.Year, time.Month, 1, 0, 0, 0, time.Kind);
        }

        public static DateTime ClipToDay(this DateTime time)
        {
            return new DateTime(time.Year, time.Month, time.Day, 0, 0, 0, time.Kind);
        }

        public static DateTime ClipToHour(this DateTime time)
        {
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, 0, 0, time.Kind);
        }

        public static DateTime ClipToMinute(this DateTime time)
        {
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0, time.Kind);
        }

        public static DateTime ClipToSecond(this DateTime time)
        {
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, time.Kind);
        }

        public static DateTime ClipToMillisecond(this DateTime time)
        {
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, time.Millisecond, time.Kind);
        }

        public static bool EqualsToDays(this DateTime time, DateTime other)
        {
            return time.Date == other.Date;
        }

        public static bool EqualsToHours(this DateTime time, DateTime other)
        {
            return time.ClipToHour() == other.ClipToHour();
        }
    }
}
