using Quasaren.Common.Enums.InputOutput;
using System;

namespace Quasaren.InputOutputCommon.Interface
{
    /// <summary>
    /// Per-scenario latch that fires when its watched value comes.
    /// </summary>
    public interface ICondition<T> where T : IComparable
    {
        int ScenarioId { get; }
        T ConditionValue { get; set; }
        InputOutputState IsOn { get; set; }
        DateTime LastOnStamp { get; }
        void TriggerOn();
    }
}
