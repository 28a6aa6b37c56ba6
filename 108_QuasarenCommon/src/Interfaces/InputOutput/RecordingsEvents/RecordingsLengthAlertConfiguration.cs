using System;
using System.Collections.Generic;

namespace Quasaren.Common.RecordingsEvents
{
    /// <summary>
    /// Settings of the recordings length alert: the watched streams and the number of days of
    /// recordings they must hold. TriggersCamerasIds holds the streams that raised it last time.
    /// </summary>
    [Serializable]
    public class RecordingsLengthAlertConfiguration
    {
        public List<int> SelectedStreamsIds { get; set; } = new List<int>();
        public List<int> TriggersCamerasIds { get; set; } = new List<int>();
        public int NumberOfRecordingsDays { get; set; }
    }
}
