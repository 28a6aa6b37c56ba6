using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputCommon.Stream;
using Xunit;

namespace Quasaren.Tests.InputOutput
{
    public class StreamSupervisorConditionsTests
    {
        // A stream supervisor reports AllStreamsRuning when its cameras are all back; a scenario
        // that waits for "all recovered" must fire once for it, and only in its own scenario.
        [Fact]
        public void AllStreamsRunningFiresTheAllRecoveredConditionOnceForItsScenario()
        {
            var conditions = new StreamSupervisorConditions();
            conditions.List.Add(new StreamSupervisorCondition(1) { ConditionValue = StreamSupervisorOperationType.AllRecover });
            conditions.List.Add(new StreamSupervisorCondition(2) { ConditionValue = StreamSupervisorOperationType.Lost });

            conditions.UpdateState(StreamSupervisorOperationType.AllStreamsRuning);

            Assert.Equal(InputOutputState.On, conditions.GetIsOn(1, StreamSupervisorOperationType.AllStreamsRuning));
            Assert.Equal(InputOutputState.Off, conditions.GetIsOn(2, StreamSupervisorOperationType.NotAllStreamsRunning));

            // The reader consumes the trigger.
            conditions.SetIsOn(1, InputOutputState.Off);
            Assert.Equal(InputOutputState.Off, conditions.GetIsOn(1, StreamSupervisorOperationType.AllStreamsRuning));
        }
    }
}
