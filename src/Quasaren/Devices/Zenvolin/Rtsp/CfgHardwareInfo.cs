/*
 * Holds the hardware description a device reports under HARDWARE_INFO: firmware and revision
 * strings, model id, channel and port counts, and capability values. Parse checks the tag through
 * base.Parse and ConfigName, then fills each field whose key appears and sets its bit in Flags.
 * MakeRequest rebuilds a request line from a flag set, formatting strings with strSetString and
 * counts with strSetInt. Parse reads fourteen of the fifteen keys the enum names, and MakeRequest
 * writes eleven, so a flag set from Parse does not carry every field back out.
 */
using System;
using System.Linq;
using System.Text;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    public class CfgHardwareInfo : ZenvolinConfig<CfgHardwareInfo.HARDWARE_INFO_CMD>
    {
        /// <summary>
        /// One bit per reported field, from bit 0 for firmware_version to bit 14 for
        /// Information_string. For example, max_di | max_do is 256 + 512 = 768.
        /// </summary>
        [Flags]
        public enum HARDWARE_INFO_CMD
        {
            zero = 0,
            firmware_version = 1 << 0,
            hw_revision = 1 << 1,
            model_id = 1 << 2,
            max_video_ch = 1 << 3,
            max_audio_ch = 1 << 4,
            max_video_out_ch = 1 << 5,
            max_video_loopback_ch = 1 << 6,
            max_audio_out_ch = 1 << 7,
            max_di = 1 << 8,
            max_do = 1 << 9,
            max_serial_port = 1 << 10,
            has_factory_default = 1 << 11,
            has_watchdog = 1 << 12,
            has_rtc = 1 << 13,
            Information_string = 1 << 14
        }

        public string firmware_version;
        public string hw_revision;
        public string model_id;
        public int max_video_ch;
        public int max_audio_ch;
        public int max_video_out_ch;
        public int max_video_loopback_ch;
        public int max_audio_out_ch;
        public int max_di;
        public int max_do;
        public int max_serial_port;
        /// <summary>
        /// The has_* capabilities are kept as the integers read from the text, not as bools.
        /// </summary>
        public int has_factory_default;
        public int has_watchdog;
        public int has_rtc;
        public string Information_string;

        HARDWARE_INFO_CMD flags;

        public CfgHardwareInfo()
        {
        }

        /// <summary>
        /// Returns false when base.Parse rejects the text or the tag is not HARDWARE_INFO.
        /// Otherwise it returns true, even if no key matched and Flags stays zero.
        /// </summary>
        public override bool Parse(string text)
        {
            if (!base.Parse(text))
                return false;

            if (ConfigName != "HARDWARE_INFO")
                return false;

            // Flags is reset so that it reflects only this text.
            Flags = HARDWARE_INFO_CMD.zero;
            // String keys are read first, then integers. Each lookup is given the whole text, not
            // what remains after the previous key.
            if (CmdParser.GetStringValue("firmware_version", text, ref firmware_version))
            {
                Flags |= HARDWARE_INFO_CMD.firmware_version;
            }
            if (CmdParser.GetStringValue("hw_revision", text, ref hw_revision))
            {
                Flags |= HARDWARE_INFO_CMD.hw_revision;
            }
            if (CmdParser.GetStringValue("model_id", text, ref model_id))
            {
                Flags |= HARDWARE_INFO_CMD.model_id;
            }
            if (CmdParser.GetStringValue("Information_string", text, ref Information_string))
            {
                Flags |= HARDWARE_INFO_CMD.Information_string;
            }

            if (CmdParser.GetIntValue("max_video_ch", text, ref max_video_ch))
            {
                Flags |= HARDWARE_INFO_CMD.max_video_ch;
            }
            if (CmdParser.GetIntValue("max_audio_ch", text, ref max_audio_ch))
            {
                Flags |= HARDWARE_INFO_CMD.max_audio_ch;
            }
            if (CmdParser.GetIntValue("max_video_out_ch", text, ref max_video_out_ch))
            {
                Flags |= HARDWARE_INFO_CMD.max_video_out_ch;
            }
            if (CmdParser.GetIntValue("max_video_loopback_ch", text, ref max_video_loopback_ch))
            {
                Flags |= HARDWARE_INFO_CMD.max_video_loopback_ch;
            }
            if (CmdParser.GetIntValue("max_audio_out_ch", text, ref max_audio_out_ch))
            {
                Flags |= HARDWARE_INFO_CMD.max_audio_out_ch;
            }
            if (CmdParser.GetIntValue("max_di", text, ref max_di))
            {
                Flags |= HARDWARE_INFO_CMD.max_di;
            }
            if (CmdParser.GetIntValue("max_do", text, ref max_do))
            {
                Flags |= HARDWARE_INFO_CMD.max_do;
            }
            if (CmdParser.GetIntValue("max_serial_port", text, ref max_serial_port))
            {
                Flags |= HARDWARE_INFO_CMD.max_serial_port;
            }
            // has_rtc is not looked up, so its bit stays off after this reset and its field keeps
            // whatever it held before.
            if (CmdParser.GetIntValue("has_factory_default", text, ref has_factory_default))
            {
                Flags |= HARDWARE_INFO_CMD.has_factory_default;
            }
            if (CmdParser.GetIntValue("has_watchdog", text, ref has_watchdog))
            {
                Flags |= HARDWARE_INFO_CMD.has_watchdog;
            }

            return true;
        }

        /// <summary>
        /// Only the eleven bits tested below produce text. The has_* bits and Information_string
        /// add nothing even when set. Output order follows these tests, not the bit order in flags.
        /// </summary>
        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, HARDWARE_INFO_CMD flags)
        {
            StringBuilder sb = new StringBuilder();
            if ((flags & HARDWARE_INFO_CMD.firmware_version) > 0)
            {
                sb.Append(String.Format(strSetString, "firmware_version", firmware_version));
            }
            if ((flags & HARDWARE_INFO_CMD.hw_revision) > 0)
            {
                sb.Append(String.Format(strSetString, "hw_revision", hw_revision));
            }
            if ((flags & HARDWARE_INFO_CMD.model_id) > 0)
            {
                sb.Append(String.Format(strSetString, "model_id", model_id));
            }

            if ((flags & HARDWARE_INFO_CMD.max_video_ch) > 0)
            {
                sb.Append(String.Format(strSetInt, "max_video_ch", max_video_ch));
            }
            if ((flags & HARDWARE_INFO_CMD.max_audio_ch) > 0)
            {
                sb.Append(String.Format(strSetInt, "max_audio_ch", max_audio_ch));
            }
            if ((flags & HARDWARE_INFO_CMD.max_video_out_ch) > 0)
            {
                sb.Append(String.Format(strSetInt, "max_video_out_ch", max_video_out_ch));
            }
            if ((flags & HARDWARE_INFO_CMD.max_video_loopback_ch) > 0)
            {
                sb.Append(String.Format(strSetInt, "max_video_loopback_ch", max_video_loopback_ch));
            }
            if ((flags & HARDWARE_INFO_CMD.max_audio_out_ch) > 0)
            {
                sb.Append(String.Format(strSetInt, "max_audio_out_ch", max_audio_out_ch));
            }
            if ((flags & HARDWARE_INFO_CMD.max_di) > 0)
            {
                sb.Append(String.Format(strSetInt, "max_di", max_di));
            }
            if ((flags & HARDWARE_INFO_CMD.max_do) > 0)
            {
                sb.Append(String.Format(strSetInt, "max_do", max_do));
            }
            if ((flags & HARDWARE_INFO_CMD.max_serial_port) > 0)
            {
                sb.Append(String.Format(strSetInt, "max_serial_port", max_serial_port));
            }

            // Drops the comma only if the text starts with one; the HARDWARE_INFO tag is then put
            // in front.
            if (sb.Length > 0)
                sb.Replace(",", "", 0, 1);

            sb.Insert(0, "HARDWARE_INFO");
            return sb;
        }
    }
}
