/*
 * The per-scenario set of conditions that a StreamSupervisor holds, keyed to its operation type.
 */
using System;

namespace Quasaren.InputOutputCommon.Stream
{
    [Serializable]
    public class StreamSupervisorConditions : Quasaren.InputOutputCommon.General.Conditions<StreamSupervisorCondition, Quasaren.Common.Enums.InputOutput.StreamSupervisorOperationType>
    {
        public StreamSupervisorConditions()
        { }
    }
}
