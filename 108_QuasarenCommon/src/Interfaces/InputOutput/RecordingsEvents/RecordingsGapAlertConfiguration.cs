using System;
using System.Collections.Generic;

namespace Quasaren.Common.RecordingsEvents
{
    /// <summary>
    /// Settings of the recordings gap alert: the watched streams and, per recording kind, the gap
    /// that raises the alert. TriggersCamerasIds holds the streams that raised it last time.
    /// </summary>
    [Serializable]
    public class RecordingsGapAlertConfiguration
    {
        public List<int> SelectedStreamsIds { get; set; } = new List<int>();
        public List<int> TriggersCamerasIds { get; set; } = new List<int>();
        public int ContinousRecordingsGap { get; set; }
        public int MotionRecordingsGap { get; set; }
        public int OtherRecordingsGap { get; set; }
    }
}
