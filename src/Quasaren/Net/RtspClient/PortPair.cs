namespace Quasaren.Net.RtspClient
{
    /// <summary>
    /// The local UDP ports of one track: rtp is even, rtcp the port right above it. Both are 0
    /// while the track has no ports (interleaved streaming, or no free pair found).
    /// </summary>
    public struct PortPair
    {
        public int rtp;
        public int rtcp;
    }
}
