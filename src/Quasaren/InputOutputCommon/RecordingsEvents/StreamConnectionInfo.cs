/*
 * Pairs an integer Id with a settable time stamp.
 */
using System;

namespace Quasaren.InputOutputCommon.RecordingsEvents
{
    public class StreamConnectionInfo
    {
        public int Id { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
