using System;

namespace Quasaren.Common.Net
{
    /// <summary>
    /// The recording state of a channel as a server sends it to its clients, or as a recorder
    /// reports it: whether it records, the span it holds, how full its space is and its size.
    /// </summary>
    [Serializable]
    public class RecordInfo
    {
        public bool IsRecord { get; set; }
        public bool IsRemoteRecord { get; set; }
        public DateTime RecordFrom { get; set; }
        public DateTime RecordTo { get; set; }
        public double UsagePercent { get; set; }
        public long RecordSpaceSize { get; set; }
    }
}
