/*
 * Describes an H.264 RTP video track. It builds the SDP media block, splits raw data into
 * H264Frame packets, and fills the fmtp parameters from codec configuration data. CreateSdpMedia
 * adds profile-level-id and sprop-parameter-sets as empty placeholders, and Initialize empties
 * them again through ClearConfig. Later, SetConfigAttribute writes them from the SPS and PPS units
 * that GetNalValue extracts from a config buffer. SetConfigAttribute edits the existing fmtp
 * attribute, so it needs the SDP description to be built first.
 */
using System;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtp.Tracks
{
    /// <summary>
    /// Description of RtpMediaTrackH264.
    /// </summary>
    public class RtpMediaTrackH264 : RtpMediaTrackVideo
    {
        /// <summary>
        /// Dynamic payload 99 at the 90 kHz clock; together with mime these form the rtpmap entry
        /// "H264/90000".
        /// </summary>
        public RtpMediaTrackH264()
        {
            payload = 99;
            clock = 90000;
            mime = "H264";
        }

        public override Codec Codec
        {
            get { return Codec.H264; }
        }

        /// <summary>
        /// Returns false and changes nothing when the description has no fmtp attribute.
        /// </summary>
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
        /// Every lookup runs before the first assignment, so a missing fmtp, SPS or PPS returns
        /// false and leaves the SDP untouched.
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

            seq_parametr_set_n = GetNalValue(H264Frame.NAL_SPS, config);
            // If the first SPS pattern is not found, the second one is tried; the PPS lookup below
            // works the same way.
            if (seq_parametr_set_n == null)
                seq_parametr_set_n = GetNalValue(H264Frame.NAL_SPS1, config);

            if (seq_parametr_set_n == null)
                return false;

            pic_parametr_set_n = GetNalValue(H264Frame.NAL_PPS, config);
            if (pic_parametr_set_n == null)
                pic_parametr_set_n = GetNalValue(H264Frame.NAL_PPS1, config);
            if (pic_parametr_set_n == null)
                return false;

            // The three bytes after the first byte of the extracted SPS become profile-level-id as
            // hex. The SPS value needs at least four bytes, or Array.Copy throws.
            Array.Copy(seq_parametr_set_n, 1, three_bytes, 0, three_bytes.Length);

            AttributeKeyValue kv;
            kv = attr.FindKeyValue("profile-level-id");
            kv.Value = HexString.BytesToHexString(three_bytes);
            kv = attr.FindKeyValue("sprop-parameter-sets");
            // Gives the Base64 SPS and PPS joined by a comma, SPS first.
            kv.Value = String.Format("{0},{1}",
                                     Convert.ToBase64String(seq_parametr_set_n),
                                     Convert.ToBase64String(pic_parametr_set_n));
            return true;

        }

        public override bool Initialize()
        {
            // The ClearConfig result is ignored, so a missing fmtp does not make Initialize fail.
            ClearConfig();
            return base.Initialize();
        }

        /// <summary>
        /// Searches only the first 512 bytes and returns null when the pattern is absent. Example:
        /// a 4-byte pattern found at offset 4 gives start 7, and an indicator found at 20 gives a
        /// 13-byte value.
        /// </summary>
        byte[] GetNalValue(byte[] nal_type, byte[] buffer)
        {
            int search_length = 512;
            int start;
            if (!BitStream.FindBytes(buffer, 0, search_length, nal_type, out start))
                return null;
            // Moves start to the last byte of the matched pattern, so the copied value starts
            // there and runs up to the next NAL indicator, or to the end of the buffer.
            start += nal_type.Length - 1;

            int end;
            if (!BitStream.FindBytes(buffer, start, search_length, AvcParser.NAL_INDICATOR, out end))
                end = buffer.Length;

            byte[] nal_value = new byte[end - start];
            Array.Copy(buffer, start, nal_value, 0, nal_value.Length);
            return nal_value;
        }

        protected override RtpFrame CreateFrame(byte[] data)
        {
            var frame = new H264Frame();
            frame.CreatePackets(data);
            return frame;
        }

        /// <summary>
        /// Adds three attributes after the base fields: rtpmap for payload 99, fmtp with
        /// packetization-mode 1 and empty placeholders, then control set to the track Name.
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
