using System;

namespace Quasaren.Vss.RecordingsIntegrityCheck
{
    /// <summary>
    /// Recorder integrity report packet
    /// </summary>
    [Serializable]
    public class RecordingsIntegrityReportPacket
    {
        /// <summary>
        /// Identifies which job this report belongs to.
        /// </summary>
        public Guid Id { get; set; }
        public IntegrityReport Report { get; set; }
    }
}
