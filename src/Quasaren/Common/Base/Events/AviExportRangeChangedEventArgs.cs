/*
 * Carries the start and end of an AVI export range. Both values are set once in the constructor,
 * which does not check that TimeFrom comes before TimeTo.
 */
using System;

namespace Quasaren.Common.Base.Events
{
    public class AviExportRangeChangedEventArgs : EventArgs
    {
        public DateTime TimeFrom
        {
            get;
            private set;
        }

        public DateTime TimeTo
        {
            get;
            private set;
        }

        public AviExportRangeChangedEventArgs(DateTime _timeFrom, DateTime _timeTo)
        {
            TimeFrom = _timeFrom;
            TimeTo = _timeTo;
        }
    }
}
