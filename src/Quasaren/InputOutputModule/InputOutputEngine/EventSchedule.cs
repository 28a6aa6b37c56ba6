/*
 * Serializable wrapper around a list of Schedule entries. The constructor starts it empty, while
 * the setter may replace it with any list, null included.
 */
using Quasaren.Common.Base.Schedule;
using System;
using System.Collections.Generic;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    [Serializable]
    public class EventSchedule
    {
        private List<Schedule> scheduleList;
        public List<Schedule> ScheduleList { get => scheduleList; set => scheduleList = value; }

        public EventSchedule()
        {
            scheduleList = new List<Schedule>();
        }

    }
}
