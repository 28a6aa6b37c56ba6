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

        public override string ToString() => $"{From} - {To}";
    }
}
