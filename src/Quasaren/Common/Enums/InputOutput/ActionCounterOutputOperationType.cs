namespace Quasaren.Common.Enums.InputOutput
{
    /// <summary>
    /// Operation an action applies to a counter, in the order of the translated list. The scenario
    /// engine names the value-setting ones after where the value comes from: a fixed or computed
    /// value (SetValue), a value from the trigger data (Sum), or the sum or difference of other
    /// counters (SumCounters, SubCounters).
    /// </summary>
    public enum ActionCounterOutputOperationType
    {
        Decrement,
        Increment,
        Reset,
        SetValue,
        Sum,
        SumCounters,
        SubCounters,

        UseOptionalParameter = SetValue,
        UseOptionalParameterFromTriggerData = Sum,
        SetCounterValueToSumOfOtherCountersValue = SumCounters,
        SetCounterValueToSubOfSubstructAndOtherCountersValue = SubCounters,
    }
}
