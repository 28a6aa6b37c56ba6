/*
 * Fixes the generic condition to StreamSupervisorOperationType targets, so a supervisor's
 * conditions compare against its all-running or not-all-running state.
 */
using System;

namespace Quasaren.InputOutputCommon.Stream
{
    [Serializable]
    // Condetion = Condition + Dane do wykonania akcji działańiem
    public class StreamSupervisorCondition : Quasaren.InputOutputCommon.General.Condition<Common.Enums.InputOutput.StreamSupervisorOperationType>
    {
        public StreamSupervisorCondition()
            : base()
        { }
        public StreamSupervisorCondition(int ScenId)
            : base(ScenId)
        { }
    }
}
