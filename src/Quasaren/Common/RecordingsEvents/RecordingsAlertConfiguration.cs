using System;
using System.Collections.Generic;

namespace Quasaren.Common.RecordingsEvents
{
    /// <summary>
    /// Settings of the recordings-gap input: the streams it watches and, for continuous, motion
    /// and other recordings, the gap that raises it. TriggersCamerasIds holds the streams that
    /// raised it last.
    /// </summary>
    [Serializable]
    public class RecordingsGapAlertConfiguration
    {
        public List<int> SelectedStreamsIds { get; set; } = new List<int>();
        public int ContinousRecordingsGap { get; set; }
        public int MotionRecordingsGap { get; set; }
        public int OtherRecordingsGap { get; set; }
        public List<int> TriggersCamerasIds { get; set; } = new List<int>();
    }

    /// <summary>
    /// Settings of the recordings-length input: the streams it watches and the number of days of
    /// recordings each must hold. TriggersCamerasIds holds the streams that raised it last.
    /// </summary>
    [Serializable]
    public class RecordingsLengthAlertConfiguration
    {
        public List<int> SelectedStreamsIds { get; set; } = new List<int>();
        public int NumberOfRecordingsDays { get; set; }
        public List<int> TriggersCamerasIds { get; set; } = new List<int>();
    }
}
