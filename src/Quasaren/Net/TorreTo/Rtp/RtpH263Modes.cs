namespace Quasaren.Net.TorreTo.Rtp
{
    /// <summary>
    /// The three H.263 payload header modes of RFC 2190: A (4 bytes), B (8 bytes), C (12 bytes).
    /// </summary>
    public enum RtpH263Modes
    {
        MODE_A,
        MODE_B,
        MODE_C,
    }
}
