/*
 * Holds the conditions of one object and passes its value to them. UpdateState latches every
 * condition whose target equals the value, in every scenario. GetIsOn, SetIsOn and LastOnStamp
 * then act on one scenario, taking the first match where only one answer is returned.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputCommon.Interface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.InputOutputCommon.General
{
    [Serializable]
    public class Conditions<T, T2>
        where T : ICondition<T2>
        where T2 : IComparable
    {
        private List<T> list = new List<T>();
        public Conditions()
        {}

        public List<T> List
        {
            get
            {
                // A null field yields a new empty list that is not stored, so items added through
                // it are not kept.
                return (list == null) ?
                    new List<T>() : list;
            }
            set
            {
                list = value;
            }
        }

        #region conditions
        public T GetCondition(int scenarioId)
        {
            // Returns the first match, or default(T) when the scenario has none.
            return List.FirstOrDefault(a => a.ScenarioId == scenarioId);
        }
        #endregion conditions

        public void UpdateState(T2 value)
        {
            foreach (var condition in List)
            {
                if (condition.ConditionValue.Equals(value))
                    condition.TriggerOn();
            }
        }

        /// <summary>
        /// The first condition that matches both target and scenario decides; the result is Off
        /// when none matches.
        /// </summary>
        public InputOutputState GetIsOn(int scenarioId, T2 counterValue)
        {
            foreach (var condition in List)
            {
                if (condition.ConditionValue.Equals(counterValue))
                    if (condition.ScenarioId == scenarioId)
                        return condition.IsOn;
            }
            return InputOutputState.Off;
        }

        public void SetIsOn(int scenarioId, InputOutputState state)
        {
            // Sets the state of every condition in the scenario, whatever its target.
            foreach (var condition in List)
                if (condition.ScenarioId == scenarioId)
                    condition.IsOn = state;
        }

        public DateTime LastOnStamp(int scenarioId)
        {
            foreach (var condition in List)
                if (condition.ScenarioId == scenarioId)
                    return condition.LastOnStamp;

            return DateTime.MinValue;
        }


    }
}
