using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// A named timer of the I/O scenarios: it goes off once at StartTime (OnlyOnce), or at
    /// StartTime and then every Interval. A scenario that selects it runs when it goes off,
    /// without any triggered input.
    /// </summary>
    [Serializable]
    public class ScenarioTimer : ICloneable
    {
        public string TimerName { get; set; }

        public DateTime StartTime { get; set; } = DateTime.Now;

        public bool OnlyOnce { get; set; }

        [XmlIgnore]
        public TimeSpan Interval { get; set; }

        /// <summary>
        /// The interval as the XML file keeps it (XmlSerializer writes no TimeSpan value).
        /// </summary>
        public long IntervalTicks
        {
            get => Interval.Ticks;
            set => Interval = new TimeSpan(value);
        }

        [NonSerialized]
        private DateTime windowFrom;
        [NonSerialized]
        private DateTime windowTo;

        /// <summary>
        /// True when the timer went off between the previous analysis pass and this one. Calls less
        /// than half a second apart belong to one pass and get the same answer, so every scenario
        /// that selects this timer runs. The first call opens the watch: times that passed before
        /// it do not count.
        /// </summary>
        public bool IsInsideTimer()
        {
            DateTime now = DateTime.Now;
            lock (this)
            {
                if (windowTo == DateTime.MinValue)
                    windowFrom = windowTo = now;
                else if ((now - windowTo).TotalMilliseconds >= 500)
                {
                    windowFrom = windowTo;
                    windowTo = now;
                }
                if (windowTo < StartTime)
                    return false;
                if (OnlyOnce || Interval <= TimeSpan.Zero)
                    return StartTime > windowFrom;
                long periods = (windowTo - StartTime).Ticks / Interval.Ticks;
                return StartTime + new TimeSpan(periods * Interval.Ticks) > windowFrom;
            }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return TimerName;
        }
    }
}
