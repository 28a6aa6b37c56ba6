/*
 * Audio track that sends DVI4 data, with each frame packetized by RtpFrame.CreatePackets. In SDP
 * it adds an rtpmap naming the clock rate and one channel, plus a control attribute holding the
 * track name.
 */
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtp.Tracks
{
    public class RtpMediaTrackADPCM : RtpMediaTrackAudio
    {
        public RtpMediaTrackADPCM()
        {
            payload = 5;
            mime = "DVI4";
        }

        public override Codec Codec => Common.Codec.ADPCM;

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
            // Example: at 8000 Hz this yields DVI4/8000/1.
            sdpAttribute.KeyValueList.Add(new AttributeKeyValue(mime + "/" + Frequency.ToString() + "/1", null));
            sdpMedia.SubFields.Add(sdpAttribute);

            sdpAttribute = new SdpAttribute();
            sdpAttribute.KeyValue.Key = "control";
            sdpAttribute.KeyValue.Value = Name;
            sdpMedia.SubFields.Add(sdpAttribute);

            return sdpMedia;
        }

        protected override void OnFrequencyChanged()
        {
            // Marking the SDP stale before payload changes still gives the new number, because the
            // rebuild happens on the next read. Frequencies other than 8000 and 16000 keep the
            // current payload number.
            UpdateSdp();
            if (Frequency == 8000)
                payload = 5;
            else if (Frequency == 16000)
                payload = 6;
        }
    }
}
