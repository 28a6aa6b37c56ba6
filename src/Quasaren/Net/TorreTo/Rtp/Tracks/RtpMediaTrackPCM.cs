/*
 * Describes a linear PCM RTP audio track on payload 97. It picks the mime "L8" or "L16" from the
 * bit depth and rebuilds the SDP whenever bits or frequency change. For 16-bit samples, each
 * packet's bytes are swapped in pairs after packetization.
 */
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtp.Tracks
{
    /// <summary>
    /// Description of RtpMediaTrackPCM.
    /// </summary>
    public class RtpMediaTrackPCM : RtpMediaTrackAudio
    {
        public RtpMediaTrackPCM()
        {
            payload = 97;
            // Sets mime from the initial bit depth; with any depth other than 8 or 16, mime keeps
            // its inherited value.
            OnBitsChanged();
        }

        /// <summary>
        /// Swaps each byte pair in place; an odd trailing byte stays put. Example: {1,2,3} becomes
        /// {2,1,3}.
        /// </summary>
        static public void SwapBigLittleEndian(byte[] data)
        {
            for (int t = 0; t < data.Length - 1; t += 2)
            {
                byte tmp = data[t];
                data[t] = data[t + 1];
                data[t + 1] = tmp;
            }
        }

        public override Codec Codec
        {
            get { return Codec.PCM; }
        }

        protected override RtpFrame CreateFrame(byte[] data)
        {
            var frame = new RtpFrame();
            frame.CreatePackets(data);

            // The stream from the camera is in little endian
            // If samples are 16 bits, there should be an endian swap on each packet
            if (Bits == 16)
            {
                foreach (RtpPacket packet in frame.Packets)
                    SwapBigLittleEndian(packet.DataPointer);
            }

            return frame;
        }

        protected override SdpMedia CreateSdpMedia()
        {
            SdpMedia media = base.CreateSdpMedia();
            SdpAttribute attr = new SdpAttribute();

            attr.KeyValue.Key = "rtpmap";
            attr.KeyValue.Value = payload.ToString();
            // rtpmap uses the audio Frequency as its clock, for example "L16/8000".
            attr.KeyValueList.Add(new AttributeKeyValue(mime + "/" + Frequency.ToString(), null));
            media.SubFields.Add(attr);

            attr = new SdpAttribute();
            attr.KeyValue.Key = "control";
            attr.KeyValue.Value = Name;
            media.SubFields.Add(attr);

            return media;
        }

        protected override void OnFrequencyChanged()
        {
            UpdateSdp();
        }

        /// <summary>
        /// Rebuilds the SDP so the rtpmap entry reflects the new mime.
        /// </summary>
        protected override void OnBitsChanged()
        {
            if (Bits == 8)
                mime = "L8";
            else if (Bits == 16)
            {
                mime = "L16";
            }
            UpdateSdp();
        }


    }
}
