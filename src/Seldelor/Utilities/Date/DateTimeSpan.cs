/*
 * An immutable span from Start to End that compares by value. It can cut itself into pieces along
 * the boundaries TrimToDay gives.
 */
using System;
using System.Collections.Generic;

namespace Seldelor.Utilities.Date
{
    [Serializable]
    public struct DateTimeSpan : IEquatable<DateTimeSpan>
    {
        /// <summary>
        /// Calls DateTime.Now twice, so End can be a few ticks after Start plus one day.
        /// </summary>
        public static DateTimeSpan LastDay => new DateTimeSpan(DateTime.Now.AddDays(-1), DateTime.Now);

        public DateTimeSpan(DateTime start, DateTime end)
        {
            // Equal start and end are allowed and make an empty span.
            if (start > end)
                throw new ArgumentException("Start can't be later than end");
            Start = start;
            End = end;
        }

        public DateTime Start { get; }

        public DateTime End { get; }

        public bool IsEmpty => Start == End;

        /// <summary>
        /// Pieces are half-open in effect, each ending one tick before the next begins. An empty
        /// span yields nothing.
        /// </summary>
        public IEnumerable<DateTimeSpan> SplitByDays()
        {
            if (IsEmpty)
                yield break;
            var fromDate = DateTimeExtension.TrimToDay(Start);
            var toDate = DateTimeExtension.TrimToDay(End);
            if (fromDate == toDate)
            {
                yield return this;
                yield break;
            }

            // When toDate - fromDate is 2 days, days is 3. That gives a first piece, one middle
            // piece from the loop (i = 1), and a last piece.
            var days = (int) (toDate - fromDate).TotalDays + 1;
            yield return new DateTimeSpan(Start, fromDate.AddDays(1).AddTicks(-1));

            for (var i = 1; i < days - 1; i++)
            {
                yield return new DateTimeSpan(fromDate.AddDays(i), fromDate.AddDays(i + 1).AddTicks(-1));
            }

            // If End equals toDate, this last piece has zero length and is still yielded.
            yield return new DateTimeSpan(toDate, End);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is DateTimeSpan timeSpan))
                return false;
            return Equals(timeSpan);
        }

        public bool Equals(DateTimeSpan other)
        {
            return Start == other.Start && End == other.End;
        }

        public override int GetHashCode()
        {
            return Start.GetHashCode() ^ End.GetHashCode();
        }

        public static bool operator ==(DateTimeSpan dateTimeSpan1, DateTimeSpan dateTimeSpan2)
        {
            return dateTimeSpan1.Equals(dateTimeSpan2);
        }

        public static bool operator !=(DateTimeSpan dateTimeSpan1, DateTimeSpan dateTimeSpan2)
        {
            return !dateTimeSpan1.Equals(dateTimeSpan2);
        }

        public override string ToString()
        {
            // Uses the current culture's default DateTime format for both ends.
            return IsEmpty ? "Empty" : $"{Start} - {End}";
        }
    }
}
