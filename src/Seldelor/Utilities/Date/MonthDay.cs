/*
 * A month and a day of that month, with no range check. It is serialized as two XML attributes.
 */
using System;
using System.Xml.Serialization;

namespace Seldelor.Utilities.Date
{
    [Serializable]
    public struct MonthDay : IEquatable<MonthDay>
    {
        private int _month;
        private int _day;

        public MonthDay(int month, int day)
        {
            _month = month;
            _day = day;
        }

        [XmlAttribute("Month")]
        public int Month
        {
            get { return _month; }
            set { _month = value; }
        }

        [XmlAttribute("Day")]
        public int Day
        {
            get { return _day; }
            set { _day = value; }
        }

        public override string ToString()
        {
            // Month comes first, separated by an en dash, so March 15 prints as "3 – 15".
            return this.Month + " – " + this.Day;
        }

        public bool Equals(MonthDay other)
        {
            // Only this typed overload is defined; Equals(object) and GetHashCode keep the
            // ValueType behavior.
            return this.Month == other.Month && this.Day == other.Day;
        }
    }
}
