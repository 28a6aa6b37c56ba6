/*
 * Serializable wrapper around a list of ScenarioTimer entries. The constructor starts it empty,
 * while the setter may replace it with any list, null included.
 */
using Quasaren.Common.Base;
using System;
using System.Collections.Generic;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    [Serializable]
    public class EventTimer
    {
        private List<ScenarioTimer> timerList;
        public List<ScenarioTimer> TimerList { get => timerList; set => timerList = value; }

        public EventTimer()
        {
            timerList = new List<ScenarioTimer>();
        }

    }
}
