/*
 * Fixes the generic condition to int targets, which are matched against an ActionCounter's value;
 * the scenario constructor passes its id to the base.
 */
using System;

namespace Quasaren.InputOutputCommon.Counters
{
    [Serializable]
    //Condetion = Condition + Dane do wykonania akcji działańiem
    public class ActionCounterCondition : Quasaren.InputOutputCommon.General.Condition<int>
    {
        public ActionCounterCondition()
            : base()
        { }
        public ActionCounterCondition(int ScenId)
            : base(ScenId)
        { }
    }
}
