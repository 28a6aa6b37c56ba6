/*
 * Describes an H.265/HEVC RTP video track. It mirrors the H.264 track's SDP layout and
 * clear-then-fill handling of fmtp, but it gets the parameter sets from HevcFrame's finders.
 * HevcFrame also packetizes the data. CreateSdpMedia adds empty profile-level-id and
 * sprop-parameter-sets entries, Initialize clears them, and SetConfigAttribute writes them once
 * configuration bytes are available.
 */
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Sdp;
using System;

namespace Quasaren.Net.TorreTo.Rtp.Tracks
{
    /// <summary>
    /// Description of RtpMediaTrackH265.
    /// </summary>
    public class RtpMediaTrackH265 : RtpMediaTrackVideo
    {
        public RtpMediaTrackH265()
        {
            payload = 99;
            clock = 90000;
            mime = "H265";
        }

        public override Codec Codec
        {
            get { return Codec.H265_HEVC; }
        }

        bool ClearConfig()
        {
            SdpAttribute attr = MediaDescription.FindAttribute("fmtp");
            if (attr == null)
                return false;
            AttributeKeyValue kv;
            kv = attr.FindKeyValue("profile-level-id");
            kv.Value = "";
            kv = attr.FindKeyValue("sprop-parameter-sets");
            kv.Value = "";
            return true;
        }

        /// <summary>
        /// Returns false without editing the SDP when the fmtp attribute, the SPS or the PPS is
        /// missing.
        /// </summary>
        public bool SetConfigAttribute(byte[] config)
        {
            // find the nal unit in config packet
            // create the profile-level-id
            // create the sprop-parameter-sets
            // update the sdp description

            SdpAttribute attr = MediaDescription.FindAttribute("fmtp");
            if (attr == null)
                return false;

            byte[] pic_parametr_set_n, seq_parametr_set_n;
            byte[] three_bytes = new byte[3];
            byte[] video_parameter_set;

            // The VPS is optional; only the SPS and PPS are required for a successful update.
            video_parameter_set = HevcFrame.FindVPS(config);
            seq_parametr_set_n = HevcFrame.FindSPS(config);
            if (seq_parametr_set_n == null)
                return false;
            pic_parametr_set_n = HevcFrame.FindPPS(config);
            if (pic_parametr_set_n == null)
                return false;

            AttributeKeyValue kv;
            kv = attr.FindKeyValue("profile-level-id");
            kv.Value = HexString.BytesToHexString(three_bytes);
            kv = attr.FindKeyValue("sprop-parameter-sets");
            kv.Value = String.Format("{0},{1}",
                                     Convert.ToBase64String(seq_parametr_set_n),
                                     Convert.ToBase64String(pic_parametr_set_n));

            // When a VPS was found, it goes third, so the value reads SPS,PPS,VPS in Base64.
            if (video_parameter_set != null)
                kv.Value = kv.Value + "," + Convert.ToBase64String(video_parameter_set);
            return true;
        }

        public override bool Initialize()
        {
            // Empties the stored parameters before base initialization; a missing fmtp does not
            // fail Initialize.
            ClearConfig();
            return base.Initialize();
        }

        protected override RtpFrame CreateFrame(byte[] data)
        {
            var frame = new HevcFrame();
            frame.CreatePackets(data);
            return frame;
        }

        /// <summary>
        /// Adds rtpmap "H265/90000" for payload 99, an fmtp with packetization-mode 1 and empty
        /// placeholders, then control set to Name.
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
            attr.KeyValueList.Add(new AttributeKeyValue("profile-level-id", ""));
            attr.KeyValueList.Add(new AttributeKeyValue("packetization-mode", "1"));
            attr.KeyValueList.Add(new AttributeKeyValue("sprop-parameter-sets", ""));
            media.SubFields.Add(attr);

            attr = new SdpAttribute();
            attr.KeyValue.Key = "control";
            attr.KeyValue.Value = Name;
            media.SubFields.Add(attr);

            return media;
        }
    }
}
