using System;

namespace Quasaren.Common.Net
{
    /// <summary>
    /// Recording state of a stream as a server reports it to its clients.
    /// </summary>
    [Serializable]
    public class RecordInfo
    {
        public bool IsRecord { get; set; }
        public DateTime RecordFrom { get; set; }
        public DateTime RecordTo { get; set; }
        public double UsagePercent { get; set; }
        /// <summary> Disk space given to the recording, in bytes. </summary>
        public long RecordSpaceSize { get; set; }
    }
}
