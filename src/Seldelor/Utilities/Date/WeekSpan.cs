/*
 * A week of DaySpans<T>, one per day, stored Monday first. Days can be reached by name, by
 * DayOfWeek or by that internal index.
 */
using System;

namespace Seldelor.Utilities.Date
{
    [Serializable]
    public class WeekSpan<T> : IEquatable<WeekSpan<T>> where T : struct
    {
        public const int Days = 7;

        /// <summary>
        /// Always holds seven entries, from index 0 for Monday to 6 for Sunday.
        /// </summary>
        private DaySpans<T>[] _spans;

        public WeekSpan() : this(0)
        {
        }

        public WeekSpan(int length)
        {
            _spans = new DaySpans<T>[7];
            // Every day starts with the same number of slots, but the day setters can later
            // replace a day with one of any length.
            for (var index = 0; index < 7; ++index)
            {
                _spans[index] = new DaySpans<T>(length);
                for (var index2 = 0; index2 < length; ++index2)
                {
                    var dayOfPeriod = (object) _spans[index][index2];
                    // Boxing the default slot tests what T is. For HourMinuteSpan, slots start as
                    // Empty instead of the zero-length 00:00–00:00 default. Other T, such as
                    // DaySpan, keep the default.
                    if (dayOfPeriod is HourMinuteSpan)
                        _spans[index][index2] = (T) (object) HourMinuteSpan.Empty;
                }
            }
        }

        public DaySpans<T> Monday
        {
            get => _spans[ComputeIndexFromDay(DayOfWeek.Monday)];

            set => _spans[ComputeIndexFromDay(DayOfWeek.Monday)] = value;
        }

        public DaySpans<T> Tuesday
        {
            get => _spans[ComputeIndexFromDay(DayOfWeek.Tuesday)];

            set => _spans[ComputeIndexFromDay(DayOfWeek.Tuesday)] = value;
        }

        public DaySpans<T> Wednesday
        {
            get => _spans[ComputeIndexFromDay(DayOfWeek.Wednesday)];

            set => _spans[ComputeIndexFromDay(DayOfWeek.Wednesday)] = value;
        }

        public DaySpans<T> Thursday
        {
            get => _spans[ComputeIndexFromDay(DayOfWeek.Thursday)];

            set => _spans[ComputeIndexFromDay(DayOfWeek.Thursday)] = value;
        }

        public DaySpans<T> Friday
        {
            get => _spans[ComputeIndexFromDay(DayOfWeek.Friday)];

            set => _spans[ComputeIndexFromDay(DayOfWeek.Friday)] = value;
        }

        public DaySpans<T> Saturday
        {
            get => _spans[ComputeIndexFromDay(DayOfWeek.Saturday)];

            set => _spans[ComputeIndexFromDay(DayOfWeek.Saturday)] = value;
        }

        public DaySpans<T> Sunday
        {
            get => _spans[ComputeIndexFromDay(DayOfWeek.Sunday)];

            set => _spans[ComputeIndexFromDay(DayOfWeek.Sunday)] = value;
        }

        /// <summary>
        /// The DayOfWeek indexers convert the day first, while the int indexers take the internal
        /// index directly. So this[0] is Monday, but this[DayOfWeek.Sunday] (value 0) is Sunday.
        /// </summary>
        public T this[DayOfWeek day, int spanIndex] => _spans[ComputeIndexFromDay(day)][spanIndex];

        public T this[int dayIndex, int spanIndex] => _spans[dayIndex][spanIndex];

        public DaySpans<T> this[DayOfWeek day] => _spans[ComputeIndexFromDay(day)];

        public DaySpans<T> this[int index] => _spans[index];

        /// <summary>
        /// Returns the internal array itself, so writing to it changes this week.
        /// </summary>
        public DaySpans<T>[] Spans => _spans;

        public int Length => _spans.Length;

        private static int ComputeIndexFromDay(DayOfWeek day)
        {
            var shiftValue = 6;
            // DayOfWeek numbers Sunday 0 to Saturday 6. Adding 6 modulo 7 maps Monday (1) to 0 and
            // Sunday (0) to 6.
            return ((int) day + shiftValue) % 7;
        }

        public bool Equals(WeekSpan<T> other)
        {
            if (Length != other.Length)
                return false;

            for (var i = 0; i < Length; i++)
            {
                // Each day is compared through DaySpans.Equals, so slot counts and contents must
                // match day by day.
                if (!Spans[i].Equals(other.Spans[i]))
                    return false;
            }

            return true;
        }
    }
}
