/*
 * Serializable container for the whole event configuration: the scenario engine, schedules,
 * timers, counters, stream supervisors and recording settings. ProcessInputs, called periodically
 * by InputOutputEngine, walks the scenarios in list order. Each enabled block that is inside its
 * schedule goes to ExecuteScenario, and every other block sets PosssEngine's scenario to -1.
 * ExecuteScenario fires a block's outputs when it has triggered inputs or its timer allows it, and
 * logs before and after the dispatch. The two WithExtraField properties build selection lists
 * headed by the never and Always entries that InputBlock treats specially.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Quasaren.Common;
using Quasaren.Common.Base.Time;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutputEngine.NodeBuilder;
using Quasaren.Vss;
using Quasaren.OutputManagement.AlvoLor;
using static Quasaren.Vss.Configuration;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Vss.Enums;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    using Root = global::Quasaren.Common.Root;
    [Serializable]
    public class InputOutputRelation
    {
        public InputEngine InputEngine { get => inputEngine; set => inputEngine = value; }

        public EventTimer TimersList { get => timerList; set => timerList = value; }
        /// <summary>
        /// Builds a new EventTimer on each read, with a never entry first and then the existing
        /// timers. TimersList itself is not modified.
        /// </summary>
        public EventTimer TimersListWithExtraFieldForEvents
        {
            get
            {
                Common.Base.ScenarioTimer extraElement = new Common.Base.ScenarioTimer();
                extraElement.TimerName = StaticTexts.text_never;

                List<Common.Base.ScenarioTimer> timerListWithExtraField = new List<Common.Base.ScenarioTimer>();
                timerListWithExtraField.Add(extraElement);

                foreach (Common.Base.ScenarioTimer timer in TimersList.TimerList)
                    timerListWithExtraField.Add(timer);

                EventTimer timerList = new EventTimer();
                timerList.TimerList = timerListWithExtraField;

                return timerList;
            }
        }
        public EventSchedule ScheduleList { get => scheduleList; set => scheduleList = value; }
        /// <summary>
        /// Builds a new EventSchedule on each read, with an Always entry first and then the
        /// existing schedules. ScheduleList is not modified.
        /// </summary>
        public EventSchedule ScheduleListWithExtraFieldForEvents
        {
            get
            {
                Common.Base.Schedule.Schedule extraElement = new Common.Base.Schedule.Schedule();
                extraElement.Name = StaticTexts.text_Always;

                List<Common.Base.Schedule.Schedule> scheduleListWithExtraField = new List<Common.Base.Schedule.Schedule>();
                scheduleListWithExtraField.Add(extraElement);

                foreach (Common.Base.Schedule.Schedule schedule in ScheduleList.ScheduleList)
                    scheduleListWithExtraField.Add(schedule);

                EventSchedule scheduleList = new EventSchedule();
                scheduleList.ScheduleList = scheduleListWithExtraField;

                return scheduleList;
            }
        }

        public ActionCountersNodeEngine CountersNodeEngine { get => countersEnginnnn; set => countersEnginnnn = value; }
        private ActionCountersNodeEngine countersEnginnnn = new ActionCountersNodeEngine();

        public ActionRecordInfo RecordInfo { get => recordInfo; set => recordInfo = value; }

        private StreamSupervisorsNodeEngine streamSupervisorsNEngine = new StreamSupervisorsNodeEngine();
        public StreamSupervisorsNodeEngine StreamSupervisorsNEngine { get => streamSupervisorsNEngine; set => streamSupervisorsNEngine = value; }

        public bool Enabled { get => enabled; set => enabled = value; }
        /// <summary>
        /// Unlike enabled, this field is excluded from runtime serialization, so it starts false
        /// after loading.
        /// </summary>
        [NonSerialized]
        private bool isEnabled = false;
        public bool IsEnabled { get => isEnabled; set => isEnabled = value; }

        private ActionRecordInfo recordInfo = new ActionRecordInfo();

        private InputEngine inputEngine = new InputEngine();
        private EventSchedule scheduleList = new EventSchedule();
        private EventTimer timerList = new EventTimer();
        private bool enabled = false;


        public InputOutputRelation()
        {
        }

        public void ProcessInputs()
        {
            // No scenario is processed until Root.BaseQuasarenRoot exists.
            if (Root.BaseQuasarenRoot != null)
            {
                // SetScenario is called once per block, so the value that remains comes from the
                // last block. With blocks [active, disabled], it ends at -1.
                for (int i = 0; i < inputEngine.ScenarioList.Count; i++)
                {
                    var inputBlock = inputEngine.ScenarioList[i];
                    if (inputBlock.Enabled && inputBlock.IsInSchedule)
                    {
                        ExecuteScenario(inputBlock);
                    }
                    else
                    {
                        Root.PosssEngine.SetScenario(-1);
                    }
                }
            }
        }

        public void Initialize()
        {
            this.InputEngine.Init();
        }

        private void ExecuteScenario(InputBlock inputBlock)
        {
            Root.PosssEngine.SetScenario(inputBlock.BlockId);
            var MaskInputBlock = inputBlock.GetTriggeredInputs();
            // With no triggered inputs and a timer set to never, nothing fires. With at least one
            // triggered input, the outputs fire whatever the timer is.
            if (MaskInputBlock.Count > 0 || inputBlock.IsEventCanRun)
            {
                // The continuation runs once OutputTrigger returns, which means all actions have
                // been started, not finished. The executing log below is written on the calling
                // thread without waiting for it.
                Task.Run(() => inputBlock.OutputTrigger(MaskInputBlock)).ContinueWith(_ =>
                {
                    Root.LogSystemObject.AddLogApplication(StaticTexts.text_scenarioExecuted + " " + StaticTexts.text_scenarioName + " " + inputBlock.BlockName, Priority._300, LogType.SystemScenarioExecuting, Root.BaseQuasarenRoot.CurrentLogin, null);
                });
                Root.LogSystemObject.AddLogApplication(StaticTexts.text_scenarioExecuting + " " + StaticTexts.text_scenarioName + " " + inputBlock.BlockName, Priority._300, LogType.SystemScenarioExecuting, Root.BaseQuasarenRoot.CurrentLogin, null);
            }
        }
    }
}
