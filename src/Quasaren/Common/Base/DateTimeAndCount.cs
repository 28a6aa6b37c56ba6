using System;
using Seldelor.Utilities.Date;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// Описывает информацию о дате и количестве, текст предстовляет в формате
    /// дата - время (колиечство), при сравнении учитывает только дату
    /// </summary>
    [Serializable]
    public class DateTimeAndCount : IComparable<DateTimeAndCount>
    {
        DateTime stamp;
        int count;

        public DateTimeAndCount()
        { }

        /// <summary>
        /// Сохязаиает дату как цельную дату и задает колиечство 
        /// </summary>
        /// <param name="time"></param>
        public DateTimeAndCount(DateTime time)
        {
            // The stamp keeps only the day, so all times of one day compare and test equal.
            stamp = time.TrimToDay();
            count = 1;
        }

        /// <summary>
        /// Дата
        /// </summary>
        public DateTime Stamp
        {
            get
            {
                return stamp;
            }
            set
            {
                stamp = value;
            }
        }

        /// <summary>
        /// Количество
        /// </summary>
        public int Count
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
            }
        }

        public override string ToString()
        {
            // After TrimToDay the time part always prints as 00:00:00.
            return stamp.ToString("yyyy-MM-dd HH:mm:ss") + "  ( " + count.ToString() + " )";
        }

        /// <summary>
        /// Ordering uses the day only; Count is ignored, and a null other throws.
        /// </summary>
        public int CompareTo(DateTimeAndCount other)
        {
            return Stamp.CompareTo(other.Stamp);
        }

        public override bool Equals(object obj)
        {
            if (obj is DateTimeAndCount)
            {
                var target = (DateTimeAndCount)obj;
                // Equal by day alone, but GetHashCode is not overridden, so hashed collections may
                // not group equal days.
                return target.Stamp.Equals(Stamp);
            }
            return base.Equals(obj);
        }
    }
}
