/*
 * Tracks the live recording state of one stream while its schedule is evaluated. Update copies the
 * flags of the latest frame, such as motion, analytics, thermal and digital-input alarm, along
 * with the frame time and type. The recorder setters keep the previous record state, and the
 * previous full-frame choice is held separately, so changes can be detected. RecordTo marks how
 * long recording continues after an alarm, and Reset returns the recorder fields to an idle state.
 */
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using System;

namespace Quasaren.Common.Base.Schedule
{
    public class ScheduleRun
    {
        private DefaultStates recordState = DefaultStates.AlwaysOFF;
        /// <summary>
        /// Set only through the Recorder_RecordState setter, which moves the old current state
        /// here.
        /// </summary>
        private DefaultStates lastRecordState = DefaultStates.AlwaysOFF;
        /// <summary>
        /// Must be assigned before ActualizeRecordTo is called; the parameterless constructor
        /// leaves it null.
        /// </summary>
        public StreamRecordingSettings RecorderSettings;
        public DateTime recordTo;
        private DateTime frameDateTime;
        private FrameType frameType;
        private bool digitalInputHighState;
        private bool isMotion;
        private bool isAnalyticDetected;
        private bool isThermalDetected;
        private bool isRecordableAnalyticDetected;
        private DateTime lastRecordedFrameTime;
        private bool recorder_OnlyFullFrame = false;
        /// <summary>
        /// Null means no full-frame choice has been recorded yet, so FullFrameChange reports a
        /// change the first time it is called.
        /// </summary>
        private bool? recorder_Last_OnlyFullFrame = null;

        public ScheduleRun()
        {
        }

        public ScheduleRun(StreamRecordingSettings recorderSettings)
        {
            RecorderSettings = recorderSettings;
        }

        public DateTime RecordTo
        {
            get { return recordTo; }
            set { recordTo = value; }
        }

        public void ActualizeRecordTo()
        {
            // Example: with PostAlarm at 10, recording runs until ten seconds after this call;
            // each new call pushes the end further out.
            RecordTo = DateTime.Now.AddSeconds(RecorderSettings.PostAlarm);
        }

        public DateTime FrameDateTime
        {
            get { return frameDateTime; }
            set { frameDateTime = value; }
        }

        public FrameType FrameType
        {
            get { return frameType; }
            set { frameType = value; }
        }

        public bool DigitalInputHighState
        {
            get { return digitalInputHighState; }
            set { digitalInputHighState = value; }
        }

        public bool IsMotion
        {
            get { return isMotion; }
            set { isMotion = value; }
        }

        public bool IsAnalyticDetected
        {
            get { return isAnalyticDetected; }
            set { isAnalyticDetected = value; }
        }

        public bool IsThermalDetected
        {
            get { return isThermalDetected; }
            set { isThermalDetected = value; }
        }

        public bool IsRecordableAnalyticDetected
        {
            get { return isRecordableAnalyticDetected; }
            set { isRecordableAnalyticDetected = value; }
        }

        public DateTime LastRecordedFrameTime { get => lastRecordedFrameTime; set => lastRecordedFrameTime = value; }

        public DefaultStates Recorder_LastRecordState
        {
            get { return lastRecordState; }
        }

        public DefaultStates Recorder_RecordState
        {
            get { return recordState; }
            // Each assignment first moves the current state into the last state, including the
            // assignment made by Reset.
            set { lastRecordState = recordState; recordState = value; }
        }

        public bool? Recorder_Last_OnlyFullFrame
        {
            get { return recorder_Last_OnlyFullFrame; }
            set { recorder_Last_OnlyFullFrame = value; }
        }

        public bool Recorder_OnlyFullFrame
        {
            get { return recorder_OnlyFullFrame; }
            set { recorder_OnlyFullFrame = value; }
        }

        public bool FullFrameChange()
        {
            // A nullable comparison: null against false or true is unequal, so this returns true
            // until Recorder_Last_OnlyFullFrame is set to the current value.
            return (Recorder_Last_OnlyFullFrame != Recorder_OnlyFullFrame);
        }

        public void Update(DataFrame dataFrame, DateTime DataTimeStamp, DateTime LastRecordedFrameTime, bool iRecordableAnalytic, bool iRecordableThermalAnalytic)
        {
            FrameDateTime = DataTimeStamp;
            FrameType = dataFrame.head.FrameType;
            IsMotion = dataFrame.IsInMotion;
            IsAnalyticDetected = dataFrame.IsInAnalyticDetection;
            IsThermalDetected = dataFrame.IsInThermalDetection;
            // Either kind of recordable analytic, standard or thermal, is enough to set the flag.
            IsRecordableAnalyticDetected = iRecordableAnalytic | iRecordableThermalAnalytic;
            DigitalInputHighState = dataFrame.IsInAlarm;
            // The parameter shadows the property, so the assignment goes through this.
            this.LastRecordedFrameTime = LastRecordedFrameTime;
        }

        /// <summary>
        /// Leaves motion, analytic, thermal, RecordTo and Recorder_Last_OnlyFullFrame as they were;
        /// the previous record state moves into Recorder_LastRecordState.
        /// </summary>
        public void Reset()
        {
            recorder_OnlyFullFrame = false;
            this.Recorder_RecordState = DefaultStates.AlwaysOFF;
            this.LastRecordedFrameTime = DateTime.MinValue;
            FrameType = FrameType.I;
            FrameDateTime = DateTime.MinValue;
            DigitalInputHighState = false;
        }
    }
}
