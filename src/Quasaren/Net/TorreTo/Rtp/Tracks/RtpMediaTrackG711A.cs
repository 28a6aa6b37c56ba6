/*
 * Track for A-law audio at 8000 Hz with payload type 8. Each frame is packetized by
 * RtpFrame.CreatePackets, and the SDP carries an rtpmap such as PCMA/8000 plus a control attribute
 * holding the track name.
 */
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtp.Tracks
{
    public class RtpMediaTrackG711A : RtpMediaTrackAudio
    {
        public RtpMediaTrackG711A()
        {
            payload = 8;
            mime = "PCMA";
            // Moving from the 16000 default to 8000 runs OnFrequencyChanged, which marks the SDP
            // for rebuild.
            Frequency = 8000;
        }

        public override Codec Codec => Common.Codec.G711A;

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
            sdpAttribute.KeyValueList.Add(new AttributeKeyValue(mime + "/" + Frequency.ToString(), null));
            sdpMedia.SubFields.Add(sdpAttribute);

            sdpAttribute = new SdpAttribute();
            sdpAttribute.KeyValue.Key = "control";
            sdpAttribute.KeyValue.Value = Name;
            sdpMedia.SubFields.Add(sdpAttribute);

            return sdpMedia;
        }

        protected override void OnFrequencyChanged()
        {
            // The rtpmap text contains the rate, so a new frequency needs a rebuilt description.
            UpdateSdp();
        }
    }
}
