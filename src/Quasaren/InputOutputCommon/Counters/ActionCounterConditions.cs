/*
 * The per-scenario set of int conditions that each ActionCounter holds and updates with its value.
 */
using System;

namespace Quasaren.InputOutputCommon.Counters
{
    [Serializable]
    public class ActionCounterConditions : Quasaren.InputOutputCommon.General.Conditions<ActionCounterCondition, int>
    {
        public ActionCounterConditions(){}
    }
}
