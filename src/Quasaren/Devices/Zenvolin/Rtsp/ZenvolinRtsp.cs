/*
 * Turns configuration text exchanged with the device into typed objects, and builds request text
 * back from those objects. CfgCreator reads the leading command word and the config name, picks
 * the matching class, creates it by reflection and hands it the full text to parse. Each config
 * class keeps one field per device setting and a [Flags] enum with one bit per field. Parse clears
 * Flags and sets the bit of every field found in the text. MakeRequest turns a chosen set of bits
 * back into a comma-separated parameter list headed by the config name. Each Parse first relies on
 * base.Parse, which must succeed and set ConfigName before the name check runs.
 */
using System;
using System.Text;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    /// <summary>
    /// Stateless factory with static methods only; CreateConfig is the entry point from received
    /// text to a config object, and GetConfigType is its name lookup.
    /// </summary>
    public class CfgCreator
    {
        /// <summary>
        /// Maps a config name token to the class that parses it. An unknown name returns null, and
        /// CreateConfig then returns null.
        /// </summary>
        public static Type GetConfigType(string str)
        {
            // The match is exact and case-sensitive, so "audio_in" or a name with trailing spaces
            // falls through to null. The two motion names are distinct tokens and map to different
            // classes.
            switch (str)
            {
                case "HARDWARE_INFO":
                    return typeof(CfgHardwareInfo);
                case "NETWORK":
                    return typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgNetwork);
                case "DI":
                    return typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgDI);
                case "DO":
                    return typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgDO);
                case "SERIAL_DATA":
                    return typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgSerialData);
                case "CONNECTION_LIST":
                    return typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgConnectionList);
                case "AUDIO_IN":
                    return typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgAudioIn);
                case "AUDIO_OUT":
                    return typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgAudioOut);
                case "SYSTEM_MGR":
                    return typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgSystemMgr);
                case "BRAND":
                    return typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgBrand);
                case "MOTION_DETECTION_PROPERTY":
                    return typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgMotionInfo);
                case "MOTION_DETECTION":
                    return typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgMotion);
                case "VIDEO_FORMAT":
                    return typeof(Quasaren.Devices.Zenvolin.Rtsp.CfgVideoFormat);
            }
            return null;
        }
        /// <summary>
        /// The text must begin with the get or set command word followed by the config name, for
        /// example "&lt;GetConfig&gt; AUDIO_IN enable=1", with tokens split by CURL_SPACE. Any
        /// other command gives null.
        /// </summary>
        public static IZenvolinConfig CreateConfig(string text)
        {
            // start is shared by both NextStringByToken calls through ref, so the second call
            // continues where the first stopped and reads the config name after the command word.
            int start = 0;

            string CommandType = ParserHelper.NextStringByToken(text, ref start, RtspMessageZenvolin.CURL_SPACE);
            // String equality here is ordinal and case-sensitive, and the config name is never
            // read unless the command word matches.
            if (CommandType == RtspMessageZenvolin.GetConfig || CommandType == RtspMessageZenvolin.SetConfig)
            {
                // An unknown or missing name token gives a null type, so nothing is instantiated
                // and the method falls through to return null.
                Type type = CfgCreator.GetConfigType(ParserHelper.NextStringByToken(text, ref start, RtspMessageZenvolin.CURL_SPACE));

                if (type != null)
                {
                    // Every mapped class needs a public parameterless constructor for Activator.
                    // The cast throws InvalidCastException if a mapped type does not implement
                    // IZenvolinConfig.
                    IZenvolinConfig config = (IZenvolinConfig)Activator.CreateInstance(type);

                    // The return value of Parse is ignored, so a config is returned even when
                    // parsing fails, such as when the name check inside Parse does not match.
                    config.Parse(text);
                    return config;
                }
            }
            return null;
        }
    }


    /// <summary>
    /// The generic argument ties Flags and the MakeRequest signature to AUDIO_IN_CMD, so only this
    /// enum's bits can select its fields.
    /// </summary>
    public class CfgAudioIn : ZenvolinConfig<CfgAudioIn.AUDIO_IN_CMD>
    {
        /// <summary>
        /// Each member is a distinct power of two, so fields combine with OR; enable|gain is
        /// 0x0021, and zero selects no field.
        /// </summary>
        [Flags]
        public enum AUDIO_IN_CMD
        {
            zero        = 0x0000,
            enable      = 0x0001,
            stream_type = 0x0002,
            sample_rate = 0x0004,
            data_bits   = 0x0008,
            channels    = 0x0010,
            gain        = 0x0020,
            name        = 0x0040
        }


        /// <summary>
        /// Kept as an int so that GetIntValue can write it through ref and strSetInt can format it.
        /// Enable treats any nonzero value as true, so a received 2 reads as true and is sent back
        /// as 1 after the setter runs.
        /// </summary>
        private int enable;
        public bool Enable { get { return enable != 0; } set { enable = value ? 1 : 0; } }
        public string stream_type;
        public int sample_rate;
        public int data_bits;
        public int channels;
        public int gain;
        public string name;

        /// <summary>
        /// Builds the parameter list in the order of the flag bits; each fragment starts with a
        /// comma, so only the first comma is removed before the "AUDIO_IN" prefix. Example:
        /// enable|gain gives "AUDIO_IN" followed by the enable and gain fragments, the first
        /// without its comma.
        /// </summary>
        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, AUDIO_IN_CMD flags)
        {
            StringBuilder sb = new StringBuilder();

            // Every bit is positive in the int range, so a result greater than zero means the bit
            // is set.
            if ((flags & AUDIO_IN_CMD.enable) > 0)
            {
                sb.Append(string.Format(strSetInt, "enable", enable));
            }
            if ((flags & AUDIO_IN_CMD.stream_type) > 0)
            {
                sb.Append(string.Format(strSetString, "stream_type", stream_type));
            }
            if ((flags & AUDIO_IN_CMD.sample_rate) > 0)
            {
                sb.Append(string.Format(strSetInt, "sample_rate", sample_rate));
            }
            if ((flags & AUDIO_IN_CMD.data_bits) > 0)
            {
                sb.Append(string.Format(strSetInt, "data_bits", data_bits));
            }
            if ((flags & AUDIO_IN_CMD.channels) > 0)
            {
                sb.Append(string.Format(strSetInt, "channels", channels));
            }
            if ((flags & AUDIO_IN_CMD.gain) > 0)
            {
                sb.Append(string.Format(strSetInt, "gain", gain));
            }
            if ((flags & AUDIO_IN_CMD.name) > 0)
            {
                sb.Append(string.Format(strSetString, "name", name));
            }
            if (sb.Length > 0)
            {
                // Replace over the range (0,1) affects only the first character; when a format
                // does not start with a comma, nothing is removed.
                sb.Replace(",", "", 0, 1);
            }
            // The prefix is inserted only after the comma is stripped, so it is never affected.
            // With no flags set, the result is just "AUDIO_IN".
            sb.Insert(0, "AUDIO_IN");
            return sb;
        }

        public override bool Parse(string text)
        {
            // The name check below depends on this call, because it sets ConfigName from the text.
            if (!base.Parse(text)) return false;

            // Returning here leaves Flags and every field untouched, because the reset comes after
            // this check.
            if (ConfigName != "AUDIO_IN")
                return false;
            // The flags are reset before parsing, so afterwards they mark exactly the fields
            // present in this reply, and a later set built from them resends only those fields.
            Flags = AUDIO_IN_CMD.zero;
            // The parse order (ints first, then strings) differs from the MakeRequest order; this
            // does not change the output, because MakeRequest orders fragments by flag bit.
            if (CmdParser.GetIntValue("enable", text, ref this.enable))
            {
                Flags |= AUDIO_IN_CMD.enable;
            }
            if (CmdParser.GetIntValue("sample_rate", text, ref this.sample_rate))
            {
                Flags |= AUDIO_IN_CMD.sample_rate;
            }
            if (CmdParser.GetIntValue("data_bits", text, ref this.data_bits))
            {
                Flags |= AUDIO_IN_CMD.data_bits;
            }
            if (CmdParser.GetIntValue("channels", text, ref this.channels))
            {
                Flags |= AUDIO_IN_CMD.channels;
            }
            if (CmdParser.GetIntValue("gain", text, ref this.gain))
            {
                Flags |= AUDIO_IN_CMD.gain;
            }
            if (CmdParser.GetStringValue("stream_type", text, ref this.stream_type))
            {
                Flags |= AUDIO_IN_CMD.stream_type;
            }
            if (CmdParser.GetStringValue("name", text, ref this.name))
            {
                Flags |= AUDIO_IN_CMD.name;
            }
            return true;
        }
    }

    /// <summary>
    /// Like CfgAudioIn, but with an owner string and a binary data field that is carried as base64.
    /// </summary>
    public class CfgAudioOut : ZenvolinConfig<CfgAudioOut.AUDIO_OUT_CMD>
    {
        [Flags]
        public enum AUDIO_OUT_CMD
        {
            zero        = 0x0000,
            owner       = 0x0001,
            enable      = 0x0002,
            stream_type = 0x0004,
            sample_rate = 0x0008,
            data_bits   = 0x0010,
            channels    = 0x0020,
            gain        = 0x0040,
            /// <summary>
            /// data has a lower bit than name, yet MakeRequest appends name before data, so data is
            /// always the last fragment.
            /// </summary>
            data        = 0x0080,
            name        = 0x0100
        }

        public string owner;
        private int enable;
        public bool Enable { get { return enable != 0; } set { enable = value ? 1 : 0; } }
        public string stream_type;
        public int sample_rate;
        public int data_bits;
        public int channels;
        public int gain;
        /// <summary>
        /// Raw bytes; they are only converted to text when MakeRequest builds a Set request.
        /// </summary>
        public byte[] data;
        public string name;

        /// <summary>
        /// Output depends on CmdType as well as flags, because only the data fragment has different
        /// Get and Set forms.
        /// </summary>
        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, AUDIO_OUT_CMD flags)
        {
            StringBuilder sb = new StringBuilder();

            if ((flags & AUDIO_OUT_CMD.owner) > 0)
            {
                sb.Append(string.Format(strSetString, "owner", owner));
            }
            if ((flags & AUDIO_OUT_CMD.enable) > 0)
            {
                sb.Append(string.Format(strSetInt, "enable", enable));
            }
            if ((flags & AUDIO_OUT_CMD.stream_type) > 0)
            {
                sb.Append(string.Format(strSetString, "stream_type", stream_type));
            }
            if ((flags & AUDIO_OUT_CMD.sample_rate) > 0)
            {
                sb.Append(string.Format(strSetInt, "sample_rate", sample_rate));
            }
            if ((flags & AUDIO_OUT_CMD.data_bits) > 0)
            {
                sb.Append(string.Format(strSetInt, "data_bits", data_bits));
            }
            if ((flags & AUDIO_OUT_CMD.channels) > 0)
            {
                sb.Append(string.Format(strSetInt, "channels", channels));
            }
            if ((flags & AUDIO_OUT_CMD.gain) > 0)
            {
                sb.Append(string.Format(strSetInt, "gain", gain));
            }
            if ((flags & AUDIO_OUT_CMD.name) > 0)
            {
                sb.Append(string.Format(strSetString, "name", name));
            }
            if ((flags & AUDIO_OUT_CMD.data) > 0)
            {
                // A Set with null data leaves out the field entirely, and a Get asks for the field
                // by name with no value.
                if (this.CmdType == CommandType.Set)
                {
                    if (data != null)
                    {
                        // The base64 text has no commas, so it cannot be confused with the
                        // separators between fragments.
                        string str = Convert.ToBase64String(data);
                        // Binary data is sent as "data.b[length]=base64", where length is the raw
                        // byte count and not the encoded length, so a 3-byte array gives
                        // "data.b[3]=" followed by 4 characters.
                        sb.Append(string.Format(", {0}.b[{1}]={2}", "data", data.Length, str));
                    }
                }
                else if (this.CmdType == CommandType.Get)
                {
                    // The leading comma matches the other fragments, so the strip below still
                    // works when data is the only field requested.
                    sb.Append(string.Format(", {0}", "data"));
                }
            }
            if (sb.Length > 0)
            {
                // If data is the only bit set for a Set with null data, sb is empty, nothing is
                // stripped, and the request is just "AUDIO_OUT".
                sb.Replace(",", "", 0, 1);
            }
            sb.Insert(0, "AUDIO_OUT");
            return sb;
        }

        public override bool Parse(string text)
        {
            if (!base.Parse(text)) return false;

            if (ConfigName != "AUDIO_OUT")
                return false;
            Flags = AUDIO_OUT_CMD.zero;
            if (CmdParser.GetIntValue("enable", text, ref this.enable))
            {
                Flags |= AUDIO_OUT_CMD.enable;
            }
            if (CmdParser.GetIntValue("sample_rate", text, ref this.sample_rate))
            {
                Flags |= AUDIO_OUT_CMD.sample_rate;
            }
            if (CmdParser.GetIntValue("data_bits", text, ref this.data_bits))
            {
                Flags |= AUDIO_OUT_CMD.data_bits;
            }
            if (CmdParser.GetIntValue("channels", text, ref this.channels))
            {
                Flags |= AUDIO_OUT_CMD.channels;
            }
            if (CmdParser.GetIntValue("gain", text, ref this.gain))
            {
                Flags |= AUDIO_OUT_CMD.gain;
            }
            // Owner is parsed as a string; in MakeRequest it goes through the string format
            // string.
            if (CmdParser.GetStringValue("owner", text, ref this.owner))
            {
                Flags |= AUDIO_OUT_CMD.owner;
            }
            if (CmdParser.GetStringValue("stream_type", text, ref this.stream_type))
            {
                Flags |= AUDIO_OUT_CMD.stream_type;
            }
            if (CmdParser.GetStringValue("name", text, ref this.name))
            {
                Flags |= AUDIO_OUT_CMD.name;
            }
            // The binary field is read last and fills the data array from the text. Its bit is set
            // only when GetBinaryValue reports success.
            if (CmdParser.GetBinaryValue("data", text, ref this.data))
            {
                Flags |= AUDIO_OUT_CMD.data;
            }
            return true;
        }
    }

    /// <summary>
    /// All six fields are strings, so MakeRequest uses only strSetString and never touches
    /// strSetInt.
    /// </summary>
    public class CfgBrand : ZenvolinConfig<CfgBrand.BRAND>
    {
        [Flags]
        public enum BRAND
        {
            zero               = 0x0000,
            brand_name         = 0x0001,
            product_full_name  = 0x0002,
            product_short_name = 0x0004,
            product_number     = 0x0008,
            product_type       = 0x0010,
            web_url            = 0x0020
        }

        public string brand_name;
        public string product_full_name;
        public string product_short_name;
        public string product_number;
        public string product_type;
        public string web_url;

        public override bool Parse(string text)
        {
            if (!base.Parse(text)) return false;

            if (this.ConfigName != "BRAND")
                return false;
            // The reset follows the name check, so a reply for another config keeps the previous
            // Flags.
            this.Flags = BRAND.zero;
            if (CmdParser.GetStringValue("brand_name", text, ref this.brand_name))
            {
                this.Flags |= BRAND.brand_name;
            }
            if (CmdParser.GetStringValue("product_full_name", text, ref this.product_full_name))
            {
                this.Flags |= BRAND.product_full_name;
            }
            if (CmdParser.GetStringValue("product_short_name", text, ref this.product_short_name))
            {
                this.Flags |= BRAND.product_short_name;
            }
            if (CmdParser.GetStringValue("product_number", text, ref this.product_number))
            {
                this.Flags |= BRAND.product_number;
            }
            if (CmdParser.GetStringValue("product_type", text, ref this.product_type))
            {
                this.Flags |= BRAND.product_type;
            }
            if (CmdParser.GetStringValue("web_url", text, ref this.web_url))
            {
                this.Flags |= BRAND.web_url;
            }
            return true;
        }

        /// <summary>
        /// Fragments come out in bit order, from brand_name through web_url, whatever order the
        /// fields arrived in.
        /// </summary>
        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, BRAND flags)
        {
            StringBuilder sb = new StringBuilder();

            if ((flags & BRAND.brand_name) > 0)
            {
                sb.Append(string.Format(strSetString, "brand_name", brand_name));
            }
            if ((flags & BRAND.product_full_name) > 0)
            {
                sb.Append(string.Format(strSetString, "product_full_name", product_full_name));
            }
            if ((flags & BRAND.product_short_name) > 0)
            {
                sb.Append(string.Format(strSetString, "product_short_name", product_short_name));
            }
            if ((flags & BRAND.product_number) > 0)
            {
                sb.Append(string.Format(strSetString, "product_number", product_number));
            }
            if ((flags & BRAND.product_type) > 0)
            {
                sb.Append(string.Format(strSetString, "product_type", product_type));
            }
            if ((flags & BRAND.web_url) > 0)
            {
                sb.Append(string.Format(strSetString, "web_url", web_url));
            }
            if (sb.Length > 0)
            {
                sb.Replace(",", "", 0, 1);
            }
            sb.Insert(0, "BRAND");
            return sb;
        }
    }
    //Note: This command is read-only.
    public class CfgConnectionList : ZenvolinConfig<CfgConnectionList.CONNECTION_LIST_CMD>
    {
        [Flags]
        public enum CONNECTION_LIST_CMD
        {
            zero  = 0x0000,
            count = 0x0001,
            list  = 0x0002
        }

        /// <summary>
        /// CreateConfig builds this class through Activator, which needs this public parameterless
        /// constructor.
        /// </summary>
        public CfgConnectionList(): base()
        {

        }
        /// <summary>
        /// The device offers no write for this config, so a set request is always the empty string;
        /// only get requests are built from MakeRequest.
        /// </summary>
        public override string MakeSetRequest(CONNECTION_LIST_CMD flags)
        {
            return "";
        }
        /// <summary>
        /// The count and list are private, so callers learn which of them arrived only from Flags.
        /// </summary>
        private int count;
        private string list;
        /// <summary>
        /// Used only for get requests here, since MakeSetRequest returns early. The formats still
        /// receive the current count and list values.
        /// </summary>
        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, CONNECTION_LIST_CMD flags)
        {
            StringBuilder sb = new StringBuilder();

            if ((flags & CONNECTION_LIST_CMD.count) > 0)
            {
                sb.Append(string.Format(strSetInt, "count", count));
            }
            if ((flags & CONNECTION_LIST_CMD.list) > 0)
            {
                sb.Append(string.Format(strSetString, "list", list));
            }
            if (sb.Length > 0)
            {
                sb.Replace(",", "", 0, 1);
            }
            sb.Insert(0, "CONNECTION_LIST");
            return sb;
        }

        public override bool Parse(string text)
        {
            if (!base.Parse(text)) return false;

            if (ConfigName != "CONNECTION_LIST")
                return false;
            // The reset follows the name check, so Flags marks only what this reply carried:
            // count, list, both or neither.
            Flags = CONNECTION_LIST_CMD.zero;
            if (CmdParser.GetIntValue("count", text, ref this.count))
            {
                Flags |= CONNECTION_LIST_CMD.count;
            }
            // list is read as one string value, and no splitting into entries happens in this
            // class.
            if (CmdParser.GetStringValue("list", text, ref this.list))
            {
                Flags |= CONNECTION_LIST_CMD.list;
            }
            return true;
        }
    }
}
