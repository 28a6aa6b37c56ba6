/*
 * A single condition: a target value, the scenario it belongs to, and an On latch with the time it
 * last went On. Conditions<T, T2> calls TriggerOn when the watched value equals the target. It
 * sets IsOn back to Off once the latch has been read.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputCommon.Interface;
using System;

namespace Quasaren.InputOutputCommon.General
{
    [Serializable]
    public abstract class Condition<T> : ICondition<T> where T : IComparable
    {
        private T conditionValue;

        //zmienne filtrów
        private DateTime lastOnStamp = DateTime.MinValue;
        private InputOutputState isOn = InputOutputState.Off;
        /// <summary>
        /// -1 unless the scenario constructor sets it (or the engine's file, read back, does).
        /// </summary>
        private int scenarioId = -1;

        /// <summary>
        /// Leaves scenarioId at -1.
        /// </summary>
        public Condition() { }

        public Condition(int ScenId)
            : this()
        {
            scenarioId = ScenId;
            lastOnStamp = DateTime.MinValue;
        }

        public int ScenarioId
        {
            get
            {
                return scenarioId;
            }
            set
            {
                scenarioId = value;
            }
        }

        public DateTime LastOnStamp
        {
            get
            {
                return lastOnStamp;
            }
        }

        public InputOutputState IsOn
        {
            get
            {
                return isOn;
            }
            set
            {
                isOn = value;
            }
        }

        /// <summary>
        /// Latches On and stamps the local time; calling it again while already On only refreshes
        /// the stamp.
        /// </summary>
        public void TriggerOn()
        {
            isOn = InputOutputState.On;
            lastOnStamp = DateTime.Now;
        }

        public T ConditionValue
        {
            get
            {
                return conditionValue;
            }
            set
            {
                conditionValue = value;
            }
        }
    }
}
