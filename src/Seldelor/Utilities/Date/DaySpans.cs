/*
 * A resizable holder for an array of structs, such as the spans of one day, which compares its
 * contents element by element.
 */
using System;

namespace Seldelor.Utilities.Date
{
    [Serializable]
    public class DaySpans<T> : IEquatable<DaySpans<T>> where T : struct
    {
        private T[] _spans;

        public DaySpans() : this(0)
        {
        }

        public DaySpans(int length)
        {
            _spans = new T[length];
        }

        public int Length => _spans.Length;

        public T this[int index]
        {
            get => _spans[index];
            set => _spans[index] = value;
        }

        public T[] Spans
        {
            // The setter stores the given array itself, so changes made through either reference
            // affect both.
            get { return _spans; }
            set { _spans = value; }
        }

        public bool Equals(DaySpans<T> other)
        {
            if (Length != other.Length)
                return false;

            for (var i = 0; i < _spans.Length; i++)
            {
                // Uses T's Equals(object). Arrays of different lengths have already returned
                // false.
                if (!_spans[i].Equals(other._spans[i]))
                    return false;
            }

            return true;
        }
    }
}
