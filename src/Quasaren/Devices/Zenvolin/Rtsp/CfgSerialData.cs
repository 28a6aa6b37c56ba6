/*
 * Carries raw bytes to or from a device serial port under the SERIAL_DATA tag, together with a
 * port id and a mode string. MakeRequest sends the bytes base64-encoded with their length for a
 * Set, or just the key name for a Get. Parse reads the port, mode and binary data back and marks
 * each key it finds in Flags.
 */
using System;
using System.Linq;
using System.Text;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    public class CfgSerialData : ZenvolinConfig<CfgSerialData.SERIAL_DATA_CMD>
    {
        [Flags]
        public enum SERIAL_DATA_CMD
        {
            zero = 0,
            portid = 1 << 0,
            mode = 1 << 1,
            data = 1 << 2,
        }

        /// <summary>
        /// When this is null, MakeRequest writes no data fragment even if the data bit is set.
        /// </summary>
        public byte[] data;

        /// <summary>
        /// Defaults are port 1 and mode "internal" until they are set by the caller or replaced by
        /// Parse.
        /// </summary>
        public int portid = 1;
        public string mode = "internal";

        public CfgSerialData()
        {
        }

        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, SERIAL_DATA_CMD flags)
        {
            StringBuilder sb = new StringBuilder();
            if ((flags & SERIAL_DATA_CMD.portid) > 0)
            {
                sb.Append(String.Format(strSetInt, "portid", portid));
            }
            if ((flags & SERIAL_DATA_CMD.mode) > 0)
            {
                sb.Append(String.Format(strSetString, "mode", mode));
            }
            if ((flags & SERIAL_DATA_CMD.data) > 0)
            {
                if (CmdType == CommandType.Set)
                {
                    if (data != null)
                    {
                        string strImge = Convert.ToBase64String(data);
                        // Five bytes give ", data.b[5]=" followed by 8 base64 characters.
                        sb.Append(String.Format(", {0}.b[{1}]={2}", "data", data.Length, strImge));
                    }
                }
                else if (CmdType == CommandType.Get)
                {
                    sb.Append(String.Format(", {0}", "data"));
                }
            }

            if (sb.Length > 0)
                sb.Replace(",", "", 0, 1);

            sb.Insert(0, "SERIAL_DATA");
            return sb;
        }

        /// <summary>
        /// Returns false unless base.Parse succeeds and the tag is SERIAL_DATA. Flags is cleared
        /// before the three lookups.
        /// </summary>
        public override bool Parse(string text)
        {
            if (!base.Parse(text))
                return false;

            if (ConfigName != "SERIAL_DATA")
                return false;

            Flags = SERIAL_DATA_CMD.zero;
            if (CmdParser.GetIntValue("portid", text, ref portid))
            {
                Flags |= SERIAL_DATA_CMD.portid;
            }
            if (CmdParser.GetStringValue("mode", text, ref mode))
            {
                Flags |= SERIAL_DATA_CMD.mode;
            }

            if (CmdParser.GetBinaryValue("data", text, ref data))
            {
                Flags |= SERIAL_DATA_CMD.data;
            }

            return true;
        }
    }
}
