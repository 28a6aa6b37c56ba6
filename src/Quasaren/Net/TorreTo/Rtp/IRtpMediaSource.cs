using System;
using System.Collections.Generic;
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtp
{
    /// <summary>
    /// A live source the RTSP server publishes under Path: its tracks, its SDP description and its
    /// connection counters.
    /// </summary>
    public interface IRtpMediaSource
    {
        string Path { get; set; }
        string RtspDescription { get; set; }
        bool Enable { get; set; }
        bool RTSPVideoStreamEnable { get; set; }
        bool RTSPAudioStreamEnable { get; set; }
        bool RTSPOtherStreamEnable { get; set; }
        bool AllowUnauthorized { get; set; }
        uint TimeCreation { get; }
        ICollection<IRtpMediaTrack> Tracks { get; set; }
        DateTime LastConnectionStamp { get; set; }
        int ActiveConnectionCount { get; }
        int TotalConnectionCount { get; }

        SdpMessage GetSdpMessage();
        void ActiveConnectionCountIncrease();
        void ActiveConnectionCountDecrease();
        void InitializeRtpStreams();
    }
}
