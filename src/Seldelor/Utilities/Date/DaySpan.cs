/*
 * A range of times of day between two DayTime values. The setters keep From no later than To.
 */
using System;

namespace Seldelor.Utilities.Date
{
    [Serializable]
    public struct DaySpan
    {
        /// <summary>
        /// The default value has both ends at midnight, a zero-length span.
        /// </summary>
        private static readonly DaySpan s_empty = new DaySpan();
        private static readonly DaySpan s_full = new DaySpan(DayTime.Minimum, DayTime.Maximum);
        private DayTime _from;
        private DayTime _to;

        public DaySpan(DayTime from, DayTime to)
        {
            if (from > to)
                throw new ArgumentException("from should be not grater than to");
            _from = from;
            _to = to;
        }

        public static DaySpan Empty => s_empty;

        public static DaySpan Full => s_full;

        public DayTime From
        {
            get { return _from; }
            set
            {
                _from = value;
                // Moving From past To drags To along. For 08:00 to 10:00, setting From to 12:00
                // gives 12:00 to 12:00.
                _to = DayTime.Max(To, _from);
            }
        }

        public DayTime To
        {
            get { return _to; }
            set
            {
                _to = value;
                // Moving To before From drags From down to it.
                _from = DayTime.Min(From, _to);
            }
        }

        public TimeSpan Duration => To - From;

        public bool Contains(DaySpan span)
        {
            return From <= span.From && span.To <= To;
        }

        public bool Intersects(DaySpan span)
        {
            // Both ends are inclusive, so spans that only touch count as intersecting.
            return !(From > span.To) && !(To < span.From);
        }
    }
}
