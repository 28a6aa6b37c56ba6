/*
 * Describes an MPEG-4 Part 2 elementary-stream RTP video track. It uses payload 96 at 90 kHz and
 * packetizes with the generic RtpFrame. Its fmtp carries a fixed profile-level-id of 245 and a
 * config entry that SetConfigAttribute fills with the configuration bytes in hex.
 */
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtp.Tracks
{
    /// <summary>
    /// Description of RtpMediaTrackMPEG4ES.
    /// </summary>
    public class RtpMediaTrackMPEG4ES : RtpMediaTrackVideo
    {
        public RtpMediaTrackMPEG4ES()
        {
            payload = 96;
            clock = 90000;
            mime = "MP4V-ES";
        }

        public override Codec Codec
        {
            get { return Codec.MPEG4; }
        }

        /// <summary>
        /// Overwrites the fmtp config entry with the hex form of config; returns false when no fmtp
        /// attribute exists.
        /// </summary>
        public bool SetConfigAttribute(byte[] config)
        {
            SdpAttribute attr = MediaDescription.FindAttribute("fmtp");
            if (attr == null)
                return false;
            AttributeKeyValue kv = attr.FindKeyValue("config");
            kv.Value = HexString.BytesToHexString(config);
            return true;
        }

        public override bool Initialize()
        {
            // Resets config by passing null before base initialization; the result is ignored.
            SetConfigAttribute(null);
            return base.Initialize();
        }

        protected override RtpFrame CreateFrame(byte[] data)
        {
            var frame = new RtpFrame();
            frame.CreatePackets(data);
            return frame;
        }

        /// <summary>
        /// The fmtp entry starts with an empty config, which SetConfigAttribute fills later.
        /// </summary>
        protected override SdpMedia CreateSdpMedia()
        {
            SdpMedia media = base.CreateSdpMedia();
            SdpAttribute attr = new SdpAttribute();

            attr.KeyValue.Key = "rtpmap";
            attr.KeyValue.Value = payload.ToString();
            attr.KeyValueList.Add(new AttributeKeyValue(mime + "/" + clock.ToString(), null));
            media.SubFields.Add(attr);

            attr = new SdpAttribute();
            attr.KeyValue.Key = "fmtp";
            attr.KeyValue.Value = payload.ToString();
            attr.KeyValueList.Add(new AttributeKeyValue("profile-level-id", "245"));

            attr.KeyValueList.Add(new AttributeKeyValue("config", ""));
            media.SubFields.Add(attr);

            attr = new SdpAttribute();
            attr.KeyValue.Key = "control";
            attr.KeyValue.Value = Name;
            media.SubFields.Add(attr);

            return media;
        }
    }
}
