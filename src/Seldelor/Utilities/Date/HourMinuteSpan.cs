/*
 * A range of HourMinute values that keeps From no later than To. Its setters clamp each new end
 * into 00:00–23:59.
 */
using System;

namespace Seldelor.Utilities.Date
{
    [Serializable]
    public struct HourMinuteSpan
    {
        /// <summary>
        /// Both ends are HourMinute.Empty, minus 61 minutes, so the constructor check passes and
        /// Duration is zero.
        /// </summary>
        private static readonly HourMinuteSpan s_empty =
            new HourMinuteSpan(HourMinute.Empty, HourMinute.Empty);

        private static readonly HourMinuteSpan s_full = new HourMinuteSpan(HourMinute.Minimum, HourMinute.Maximum);

        private HourMinute _from;
        private HourMinute _to;

        public HourMinuteSpan(HourMinute from, HourMinute to)
        {
            if (from > to)
                throw new ArgumentException("from should be not grater than to");

            _from = from;
            _to = to;
        }

        public static HourMinuteSpan Empty => s_empty;

        public static HourMinuteSpan Full => s_full;

        public HourMinute From
        {
            get { return _from; }
            set
            {
                // The new start is clamped into the day and then raises To when needed. On Empty,
                // setting From to 10:00 gives 10:00 to 10:00.
                _from = new HourMinute(Math.Min(Math.Max(HourMinute.Minimum.Ticks, value.Ticks),
                    HourMinute.Maximum.Ticks));
                _to = new HourMinute(Math.Max(_from.Ticks, _to.Ticks));
            }
        }

        public HourMinute To
        {
            get { return _to; }
            set
            {
                _to = new HourMinute(Math.Max(HourMinute.Minimum.Ticks,
                    Math.Min(value.Ticks, HourMinute.Maximum.Ticks)));
                // From only moves down. On Empty, setting To to 10:00 leaves From at
                // HourMinute.Empty.
                _from = new HourMinute(Math.Min(_from.Ticks, _to.Ticks));
            }
        }

        public TimeSpan Duration => To - From;

        public bool Contains(HourMinuteSpan span)
        {
            return From <= span.From && span.To <= To;
        }

        public bool Intersects(HourMinuteSpan span)
        {
            // Both ends are inclusive, so touching spans intersect.
            return !(From > span.To) && !(To < span.From);
        }
    }
}
