using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;

namespace Quasaren.Net.RtspClient
{
    /// <summary>
    /// The video track: H.264 and H.265 frames are rebuilt from their NAL unit packets
    /// (single, aggregated and fragmented), MJPEG from its RFC 2435 packets; other codecs are
    /// the payloads joined.
    /// </summary>
    public class RtspTrackVideo : RtspTrack
    {
        private VideoInfo videoInfo = new VideoInfo();

        public RtspTrackVideo(RtspClient owner) : base(owner)
        {
            streamType = TrackType.Video;
        }

        public VideoInfo VideoInfo
        {
            get { return videoInfo; }
        }

        protected override RtpFrame CreateFrame()
        {
            switch (Codec)
            {
                case Codec.H264:
                    return new H264Frame();
                case Codec.H265:
                    return new HevcFrame();
                case Codec.MJPEG:
                    return new MjpegFrame();
            }
            return base.CreateFrame();
        }
    }
}
