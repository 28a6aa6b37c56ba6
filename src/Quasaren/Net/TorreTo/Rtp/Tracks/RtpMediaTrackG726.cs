/*
 * Track for G726 audio with payload type 97. Frames are packetized by RtpFrame.CreatePackets, and
 * the SDP has an rtpmap naming the codec with Bits times 8 appended, plus a control attribute
 * holding the track name.
 */
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtp.Tracks
{
    public class RtpMediaTrackG726 : RtpMediaTrackAudio
    {
        public RtpMediaTrackG726()
        {
            payload = 97;
            mime = "G726";
        }

        public override Codec Codec => Common.Codec.G726;

        protected override RtpFrame CreateFrame(byte[] data)
        {
            var frame = new RtpFrame();
            frame.CreatePackets(data);
            return frame;
        }


        protected override SdpMedia CreateSdpMedia()
        {
            SdpMedia sdpMedia = base.CreateSdpMedia();

            var sdpAttribute = new SdpAttribute();
            sdpAttribute.KeyValue.Key = "rtpmap";
            sdpAttribute.KeyValue.Value = payload.ToString();
            // Example: with Bits set to 4 the name is G726-32, and the 16 default gives G726-128;
            // the clock rate is not part of this name.
            sdpAttribute.KeyValueList.Add(new AttributeKeyValue(mime + "-" + (Bits * 8).ToString(), null));
            sdpMedia.SubFields.Add(sdpAttribute);

            sdpAttribute = new SdpAttribute();
            sdpAttribute.KeyValue.Key = "control";
            sdpAttribute.KeyValue.Value = Name;
            sdpMedia.SubFields.Add(sdpAttribute);

            return sdpMedia;
        }

        protected override void OnFrequencyChanged()
        {
            // Rebuilds even though the rate is not in this rtpmap, so any frequency change yields
            // a fresh description.
            UpdateSdp();
        }

        /// <summary>
        /// The rtpmap name carries the bitrate, so the SDP is rebuilt.
        /// </summary>
        protected override void OnBitsChanged()
        {
            UpdateSdp();
        }
    }
}
