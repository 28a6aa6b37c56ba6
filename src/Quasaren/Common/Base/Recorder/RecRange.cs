/*
 * Collects recorded hours and keeps three values from them: their earliest Time in From, their
 * latest in To, and in HasData whether any hour is non-empty. From starts at DateTime.MaxValue and
 * To at MinValue, so a range with nothing added has From later than To.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.Common.Base.Recorder
{
    [Serializable]
    public class RecRange
    {
        public bool HasData { get; protected set; }
        public DateTime From { get; set; } = DateTime.MaxValue;
        public DateTime To { get; set; } = DateTime.MinValue;
        public List<RecHour> Hours
        {
            get
            {
                return hours;
            }
            set
            {
                lock (this)
                {
                    hours = value;
                    // HasData is true when at least one hour is non-empty and false for a null
                    // list. Replacing the list does not recompute From and To.
                    HasData = hours?.FirstOrDefault(h => h.CheckIsEmpty() == false) != null;
                }
            }
        }

        List<RecHour> hours = new List<RecHour>();

        public virtual void AddHour(RecHour hour)
        {
            if (hour == null)
                return;

            lock (this)
            {
                hours.Add(hour);
                OnHourChange();

                if (hour.CheckIsEmpty() == false)
                    HasData = true;
            }
        }

        protected void OnHourChange()
        {
            // f stays MinValue until the first non-null hour is found. A list holding only nulls
            // therefore sets both From and To to MinValue.
            DateTime f = DateTime.MinValue, t = DateTime.MinValue;
            Hours?.ForEach(h =>
            {
                if (h != null)
                {
                    if (h.Time < f || f == DateTime.MinValue) f = h.Time;
                    if (h.Time > t) t = h.Time;
                }
            });
            From = f;
            To = t;
        }
        public void AddRange(RecRange range)
        {
            lock (this)
            {
                // AddHour takes the same lock again, which the same thread is allowed to do. Each
                // added hour recomputes From and To, and the range's own bounds then widen them.
                range.Hours.ForEach(h => AddHour(h));
                if (range.From < From) From = range.From;
                if (range.To > To) To = range.To;
            }
        }
    }
}
