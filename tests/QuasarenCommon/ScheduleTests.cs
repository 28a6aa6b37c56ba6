using System;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Xunit;

namespace Quasaren.Tests.QuasarenCommon
{
    /// <summary>
    /// The recorder asks the camera's schedule, frame by frame, whether to record.
    /// </summary>
    public class ScheduleTests
    {
        // A slot of "alarm and motion, slow" records key frames when the alarm input is high.
        [Fact]
        public void AnAlarmAndMotionSlowSlotRecordsOnTheAlarmInput()
        {
            var week = new Quasaren.Common.Base.Schedule.Schedule();
            foreach (ScheduleDay day in week.ScheduleWeek)
                for (int i = 0; i < day.States.Length; i++)
                    day.States[i] = DefaultStates.AlarmAndMotionDetectionSlow;
            var run = new ScheduleRun(new StreamRecordingSettings())
            {
                FrameDateTime = DateTime.Now,
                FrameType = FrameType.vMJPEG,
                DigitalInputHighState = true
            };

            Assert.True(week.Record(run, false));
        }
    }
}
