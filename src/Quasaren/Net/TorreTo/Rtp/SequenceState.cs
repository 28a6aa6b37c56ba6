namespace Quasaren.Net.TorreTo.Rtp
{
    /// <summary>
    /// What ExtendedSequenceNumber made of the last sequence number (RFC 3550, A.1): in order,
    /// an older packet arriving late, or the second packet in a row after a large jump.
    /// </summary>
    public enum SequenceState
    {
        SEQUENCE_OK,
        SEQUENCE_MISORDERED,
        SEQUENCE_EQUAL,
    }
}
