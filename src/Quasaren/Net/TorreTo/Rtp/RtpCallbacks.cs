/*
 * Declares delegate types for passing on RTCP compound packets, RTP packets with raw bytes, or raw
 * bytes alone.
 */
namespace Quasaren.Net.TorreTo.Rtp;

public class RtpCallbacks
{
    public delegate void AddRTCPPacketDelegate(RtcpCompoundPacket packet);

    public delegate void AddRTPPacketDelegate(RtpPacket packet, byte[] rawBuffer);

    public delegate void RawDataDelegate(byte[] rawBuffer);
}
