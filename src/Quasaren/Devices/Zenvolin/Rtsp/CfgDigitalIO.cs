/*
 * Maps the DI and DO configuration entries of a device to objects. Parse fills the fields from
 * reply text and records in Flags which keys it found. MakeRequest turns a chosen flag set back
 * into a request line. Each class requires ConfigName to equal its own tag ("DI" or "DO") after
 * base.Parse succeeds, and otherwise returns false.
 */
using System;
using System.Linq;
using System.Text;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    /// <summary>
    /// Digital input entry. Its enable state comes from the "on" key and is read-only from outside
    /// the class.
    /// </summary>
    public class CfgDI : ZenvolinConfig<CfgDI.DI_CMD>
    {
        /// <summary>
        /// Each bit names one field. Parse sets a bit for each key it finds, and MakeRequest emits
        /// a field only when its bit is set.
        /// </summary>
        [Flags]
        public enum DI_CMD
        {
            zero = 0,
            ch = 1 << 0,
            enable = 1 << 1,
            name = 1 << 2,
            mode = 1 << 3,
        }

        public int ch;
        protected int enable;
        public string name;
        public string mode;

        public bool Enable
        {
            get
            {
                // Any nonzero value, negative included, reads as enabled.
                return enable == 0 ? false : true;
            }
        }

        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, DI_CMD flags)
        {
            StringBuilder sb = new StringBuilder();
            // The channel uses a fixed format instead of strSetInt, so channel 3 gives ", ch=3"
            // whatever format strings the caller passes.
            if ((flags & DI_CMD.ch) > 0)
            {
                sb.Append(String.Format(", {0}={1}", "ch", ch));
            }
            if ((flags & DI_CMD.enable) > 0)
            {
                sb.Append(String.Format(strSetInt, "on", enable));
            }
            if ((flags & DI_CMD.name) > 0)
            {
                sb.Append(String.Format(strSetString, "name", name));
            }
            if ((flags & DI_CMD.mode) > 0)
            {
                sb.Append(String.Format(strSetString, "mode", mode));
            }

            // Replace limited to index 0 and length 1 strips a comma only when it is the first
            // character. So ", ch=3" becomes " ch=3", and after the insert the line starts with
            // "DI ch=3".
            if (sb.Length > 0)
                sb.Replace(",", "", 0, 1);

            sb.Insert(0, "DI");
            return sb;
        }

        public override bool Parse(string text)
        {
            if (!base.Parse(text))
                return false;

            if (ConfigName != "DI")
                return false;

            // Flags is cleared first so bits from an earlier Parse do not survive; a key absent
            // from this text leaves its bit off.
            Flags = DI_CMD.zero;
            if (CmdParser.GetIntValue("ch", text, ref ch))
            {
                Flags |= DI_CMD.ch;
            }
            if (CmdParser.GetIntValue("on", text, ref enable))
            {
                Flags |= DI_CMD.enable;
            }
            if (CmdParser.GetStringValue("name", text, ref name))
            {
                Flags |= DI_CMD.name;
            }
            if (CmdParser.GetStringValue("mode", text, ref mode))
            {
                Flags |= DI_CMD.mode;
            }

            return true;
        }
    }

    /// <summary>
    /// Digital output entry with the same layout as DI but without mode. Enable here can be set,
    /// storing 1 or 0 for the "on" key.
    /// </summary>
    public class CfgDO : ZenvolinConfig<CfgDO.DO_CMD>
    {
        [Flags]
        public enum DO_CMD
        {
            zero = 0,
            ch = 1 << 0,
            enable = 1 << 1,
            name = 1 << 2,
        }

        public int ch;
        private int enable;
        public string name;

        public bool Enable
        {
            get { return enable == 0 ? false : true; }
            set { this.enable = value ? 1 : 0; }
        }

        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, DO_CMD flags)
        {
            StringBuilder sb = new StringBuilder();
            if ((flags & DO_CMD.ch) > 0)
            {
                sb.Append(String.Format(", {0}={1}", "ch", ch));
            }
            if ((flags & DO_CMD.enable) > 0)
            {
                sb.Append(String.Format(strSetInt, "on", enable));
            }
            if ((flags & DO_CMD.name) > 0)
            {
                sb.Append(String.Format(strSetString, "name", name));
            }

            if (sb.Length > 0)
                sb.Replace(",", "", 0, 1);

            sb.Insert(0, "DO");
            return sb;
        }

        public override bool Parse(string text)
        {
            if (!base.Parse(text))
                return false;

            if (ConfigName != "DO")
                return false;

            Flags = DO_CMD.zero;
            if (CmdParser.GetIntValue("ch", text, ref ch))
            {
                Flags |= DO_CMD.ch;
            }

            if (CmdParser.GetIntValue("on", text, ref enable))
            {
                Flags |= DO_CMD.enable;
            }

            if (CmdParser.GetStringValue("name", text, ref name))
            {
                Flags |= DO_CMD.name;
            }

            return true;
        }
    }
}
