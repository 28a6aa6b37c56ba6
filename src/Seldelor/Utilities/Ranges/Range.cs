using System;

namespace Seldelor.Utilities.Ranges
{
    /// <summary>
    /// A closed interval from From to To. The parameterless constructor and the setters are there
    /// for the serializers of the settings that hold ranges.
    /// </summary>
    [Serializable]
    public class Range<T> where T : IComparable<T>
    {
        public Range()
        {
        }

        public Range(T from, T to)
        {
            From = from;
            To = to;
        }

        public T From { get; set; }
        public T To { get; set; }

        /// <summary>
        /// True when the value lies between From and To, both ends included.
        /// </summary>
        public bool Contains(T value)
        {
            return From.CompareTo(value) <= 0 && value.CompareTo(To) <= 0;
        }

        /// <summary>
        /// Where the other range lies against this one. Equal ranges count as Inside.
        /// </summary>
        public RangeContains CompareContains(Range<T> other)
        {
            if (other.To.CompareTo(From) < 0 || other.From.CompareTo(To) > 0)
                return RangeContains.Outside;
            if (Contains(other.From) && Contains(other.To))
                return RangeContains.Inside;
            if (other.Contains(From) && other.Contains(To))
                return RangeContains.Around;
            return RangeContains.Overlap;
        }

        public override string ToString() => $"{From} - {To}";
    }
}
