/*
 * Keeps a named integer counter that other code changes by operation type, by manual set or by
 * silent set, and every change goes through the CounterValue setter. That setter resets the value
 * to zero when auto-reset is on and the maximum is passed. It then hands the value to per-scenario
 * conditions, which latch On those whose target equals it. IsOn asks the conditions for the
 * engine's current scenario and the current value. Because reading it clears that scenario's
 * latches, it reports each trigger as On only once.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput;
using static Quasaren.Common.Root;
using System;
using System.Collections.Generic;

namespace Quasaren.InputOutputCommon.Counters
{
    [Serializable]
    public class ActionCounter : QuasarenObject,
        IStreamListIOElement,
        IInput_ActionCounter
    {
        string name;

        /// <summary>
        /// Marked NonSerialized, so it is not stored with the counter; ServerIp reads a null here
        /// as an empty string.
        /// </summary>
        [NonSerialized]
        public string serverIp = "";

        int counterValue;

        int maxCounterValue;
        /// <summary>
        /// When true, CheckCounterAfterChangeValue replaces any value above maxCounterValue with
        /// zero.
        /// </summary>
        bool autoReset = true;
        int id;

        List<int> cameraIdList = new List<int>();

        /// <summary>
        /// Not serialized, so conditions do not travel with a stored counter; Condition builds an
        /// empty set whenever the field is null.
        /// </summary>
        [NonSerialized]
        private ActionCounterConditions conditions = new ActionCounterConditions();

        public ActionCounter()
            : this(-1)
        { }

        /// <summary>
        /// A positive prevId is kept as Id, so copies share one Id with their source. Zero or less
        /// falls back to QuasarenId.
        /// </summary>
        public ActionCounter(int prevId = -1)//Istotny parametr sterujacy Id i syncrhornizacja
            : base()
        {
            // With the maximum at Int32.MaxValue, no value can exceed it, so auto-reset cannot
            // fire until MaxCountValue is lowered.
            name = "default";
            maxCounterValue = Int32.MaxValue;
            counterValue = 0;
            cameraIdList = new List<int>();

            if (prevId > 0)
                id = prevId;
            else
                id = QuasarenId;
        }

        [Obsolete("Korzysta ze zmiennej globalnej powiązanej z inną klasą")]
        public int GetScenarioID_FromPosssEngine
        {
            get
            {
                return Quasaren.Common.Root.PosssEngine.GetScenario();
            }
        }

        #region IStreamListIOElement
        public string ServerIp
        {
            get
            {
                if (serverIp == null)
                    serverIp = "";

                return serverIp;
            }
            set
            {
                this.serverIp = value;
            }
        }
        #endregion IStreamListIOElement

        public override string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string CounterValueWithDescription
        {
            get
            {
                // A new counter set to 3 gives "default: 3"; this is the text that Log writes.
                return name + ": " + counterValue.ToString();
            }
        }

        public int MaxCountValue
        {
            get
            {
                return maxCounterValue;
            }
            set
            {
                maxCounterValue = value;
            }
        }

        public int CounterValue
        {
            get
            {
                return counterValue;
            }
            set
            {
                counterValue = value;
                // Every write, including Increment, Decrement, Reset and the silent and manual
                // setters, runs the reset check and the condition update here.
                CheckCounterAfterChangeValue();
            }
        }

        public List<int> CameraIdList
        {
            get
            {
                if (cameraIdList == null)
                    cameraIdList = new List<int>();

                return cameraIdList;
            }
            set
            {
                cameraIdList = value;
            }
        }

        public ActionCounterConditions Condition
        {
            get
            {
                if (conditions == null)
                {
                    conditions = new ActionCounterConditions();
                }
                return conditions;
            }
            set
            {
                conditions = value;
            }
        }

        public ActionCounter CreateWorkingOrClientCopy()
        {
            // counterValue is assigned to the field, not through the setter, so the copy runs no
            // reset check and triggers no conditions; its conditions start empty because they are
            // not copied.
            var copy = new ActionCounter(Id)
            {
                QuasarenId = this.QuasarenId,
                Name = this.Name,
                MaxCountValue = this.MaxCountValue,
                counterValue = this.counterValue,
                autoReset = this.autoReset
            };

            // Adds the camera ids one by one into the copy's own list, so later changes to either
            // list do not reach the other.
            CameraIdList.ForEach((x) => copy.CameraIdList.Add(x));


            return copy;
        }

        public void SetValueManual(int value)
        {
            // Goes through the setter, so with auto-reset on a value over the maximum is logged as
            // 0.
            CounterValue = value;

            Log(CounterValueWithDescription + " [ " + Quasaren.Common.Static.StaticTexts.text_manual + " ]");
        }

        public void SetValueWithoutLog(int value)
        {
            this.CounterValue = value;
        }

        /// <summary>
        /// An unknown operation type changes nothing, and SetValue without a parameter is skipped,
        /// yet the log line is still written in both cases.
        /// </summary>
        public void ExecuteSelectedAction(ActionCounterOutputOperationType operationType, int? optionalParameter = null)
        {
            switch (operationType)
            {
                case ActionCounterOutputOperationType.Increment:
                    Increment();
                    break;
                case ActionCounterOutputOperationType.Decrement:
                    Decrement();
                    break;
                case ActionCounterOutputOperationType.SetValue:
                    if (optionalParameter != null) SetValue((int)optionalParameter);
                    break;

                case ActionCounterOutputOperationType.Reset:
                    Reset();
                    break;
            }

            Log(CounterValueWithDescription);
        }


        public override string ToString()
        {
            return Name;
        }

        public override string CloseInit(ICmd cmd)
        {
            return "close init";
        }

        public override string OpenInit(ICmd cmd)
        {
            return "open init";
        }


        /// <summary>
        /// Virtual so a subclass can send the text elsewhere; here it goes to the application log
        /// at low priority as a counter-state entry.
        /// </summary>
        protected virtual void Log(string Text)
        {
            Quasaren.Common.Root.LogApplication(Text, Quasaren.Vss.Enums.Priority.Low, Quasaren.Common.Enums.LogSystem.LogType.CounterState);
        }

        #region Internal

        /// <summary>
        /// Reset sets CounterValue to 0, which re-enters this method and updates the conditions
        /// with 0; the outer call then updates them with 0 again. Example: with maximum 10 and
        /// auto-reset on, setting 11 means conditions for 11 never trigger, while conditions for 0
        /// trigger twice.
        /// </summary>
        private void CheckCounterAfterChangeValue()
        {
            if (autoReset)
                if (counterValue > maxCounterValue)
                    Reset();
            Condition.UpdateState(counterValue);
        }

        private void Increment()
        {
            CounterValue++;
        }

        private void Decrement()
        {
            CounterValue--;
        }

        private void Reset()
        {
            CounterValue = 0;
        }

        private void SetValue(int value)
        {
            CounterValue = value;
        }
        #endregion Internal

        /// <summary>
        /// Zero falls back to QuasarenId. UpdateList and the value lookups match on this.
        /// </summary>
        public int Id
        {
            get
            {
                if (id == 0)
                    id = QuasarenId;

                return id;
            }
            set
            {
                id = value;
            }
        }
        public string NameElement
        {
            get
            {
                return Name;
            }
        }
        public string DescriptionElement
        {
            get
            {
                return Name;
            }
        }

        public InputOutputState IsOn
        {
            get
            {
                // GetIsOn only reports a condition whose target equals the present value, so a
                // latch set by an earlier value goes unreported once the counter has moved on.
                if (Condition.GetIsOn(GetScenarioID_FromPosssEngine, counterValue) == InputOutputState.On)
                {
                    // Clears every condition of this scenario, not just the one reported, so the
                    // next read returns Off until a condition triggers again.
                    Condition.SetIsOn(GetScenarioID_FromPosssEngine, InputOutputState.Off);
                    return InputOutputState.On;
                }
                else
                    return InputOutputState.Off;
            }
        }

        public DateTime LastOnStamp
        {
            get
            {
                // Returns DateTime.MinValue when the scenario has no condition; otherwise it
                // returns the stamp of the scenario's first condition.
                return Condition.LastOnStamp(GetScenarioID_FromPosssEngine);
            }
        }
    }
}
