/*
 * Describes a Motion JPEG RTP video track. It uses the static payload type 26, splits data into
 * MjpegFrame packets, and adds only a control attribute to the SDP, with no rtpmap or fmtp. Width
 * and Height are held for callers.
 */
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtp.Tracks
{
    /// <summary>
    /// Description of RtpMediaTrackMJPEG.
    /// </summary>
    public class RtpMediaTrackMJPEG : RtpMediaTrackVideo
    {
        int width = 0;
        int height = 0;

        public RtpMediaTrackMJPEG()
        {
            // The clock stays at the inherited 90000, and mime is not set.
            payload = 26;
        }

        public override Codec Codec
        {
            get { return Codec.MJPEG; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        protected override RtpFrame CreateFrame(byte[] data)
        {
            var frame = new MjpegFrame();
            frame.CreatePackets(data);
            return frame;
        }

        /// <summary>
        /// The control value is the track Name.
        /// </summary>
        protected override SdpMedia CreateSdpMedia()
        {
            SdpMedia media = base.CreateSdpMedia();

            SdpAttribute attr = new SdpAttribute();
            attr.KeyValue.Key = "control";
            attr.KeyValue.Value = Name;
            media.SubFields.Add(attr);

            return media;
        }
    }
}
