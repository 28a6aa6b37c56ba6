/*
 * Track for the QUASAREN_DATA codec. It packetizes each data block with RtpFrame.CreatePackets and
 * stamps frames on a 90000 Hz clock derived from their network time. In SDP it appears as eventRtp
 * with an rtpmap and a control attribute.
 */
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Sdp;
using System;

namespace Quasaren.Net.TorreTo.Rtp.Tracks
{
    public class RtpMediaTrackEvent : RtpMediaTrack
    {
        /// <summary>
        /// Ticks per second of the RTP timestamp.
        /// </summary>
        protected int clock = 90000;

        public RtpMediaTrackEvent()
        {
            streamType = "eventRtp";
            mime = "eventRtp";
        }

        public override Codec Codec => Common.Codec.QUASAREN_DATA;

        protected override void OnRtpFrameCreated(RtpFrame frame)
        {
            base.OnRtpFrameCreated(frame);

            TimeSpan time = frame.TimestampNet - DateTime.MinValue;
            var ticks = time.Ticks;
            // Whole seconds and the tick remainder, at 10,000,000 ticks per second, are scaled
            // apart. For example, 1.5 s = 15,000,000 ticks gives 90000 +
            // 5,000,000*90000/10,000,000 = 135000, which is then cut to 32 bits.
            uint rtpTimeStamp = unchecked((uint)((ticks / 10000000) * clock + (ticks % 10000000) * clock / 10000000));
            frame.SetTimestamp(rtpTimeStamp);
        }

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
            sdpAttribute.KeyValueList.Add(new AttributeKeyValue(mime, null));
            sdpMedia.SubFields.Add(sdpAttribute);

            sdpAttribute = new SdpAttribute();
            sdpAttribute.KeyValue.Key = "control";
            sdpAttribute.KeyValue.Value = Name;
            sdpMedia.SubFields.Add(sdpAttribute);

            return sdpMedia;
        }
    }
}
