using System;
using System.Threading;
using Quasaren.Common.Base;
using Xunit;

namespace Quasaren.Tests.InputOutput
{
    public class ScenarioTimerTests
    {
        // The engine asks a scenario's timer once a second; every scenario that selects the timer
        // must run in the pass in which it goes off, and none in the passes after.
        [Fact]
        public void ATimerGoesOffInOnePassForEveryScenarioThatSelectsIt()
        {
            ScenarioTimer timer = new ScenarioTimer { TimerName = "t", StartTime = DateTime.Now.AddMilliseconds(500), Interval = TimeSpan.FromHours(1) };

            Assert.False(timer.IsInsideTimer());
            Thread.Sleep(1100);
            Assert.True(timer.IsInsideTimer());
            Assert.True(timer.IsInsideTimer());
            Thread.Sleep(1000);
            Assert.False(timer.IsInsideTimer());
        }
    }
}
