using System;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtp
{
    /// <summary>
    /// One outgoing media track: it takes frames, cuts them into RTP packets kept in Packets, and
    /// describes itself as an SDP media section.
    /// </summary>
    public interface IRtpMediaTrack
    {
        string Name { get; set; }
        Codec Codec { get; }
        bool IsVideo { get; }
        bool IsAudio { get; }
        bool IsClosed { get; set; }
        bool ClearOldFrames { get; set; }
        DateTime LastFrameTime { get; }
        long FrameCounter { get; }
        int PacketBufferSize { get; set; }
        PacketBuffer Packets { get; }
        SdpMedia MediaDescription { get; }

        bool Initialize();
        bool AddFrame(byte[] data, DateTime timestamp, bool isKeyFrame);
    }
}
