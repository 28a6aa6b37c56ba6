/*
 * Holds the SYSTEM_MGR configuration block as six string values and converts it in both
 * directions. Parse checks the block name, reads each key that appears in the text and records in
 * Flags which keys were present. MakeRequest writes back only the keys whose bits are set in the
 * flags it is given, formatting each through the caller's format string, and puts the block name
 * in front of the result.
 */
using System;
using System.Linq;
using System.Text;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    public class CfgSystemMgr : ZenvolinConfig<CfgSystemMgr.SYSTEM_MGR_CMD>
    {
        #region SYSTEM_MGR_CMD enum

        /// <summary>
        /// Each member is a separate bit, so several keys can be combined; zero means no key was
        /// found or requested.
        /// </summary>
        [Flags]
        public enum SYSTEM_MGR_CMD
        {
            zero = 0x00,
            system_name = 0x1,
            time = 0x2,
            timezone = 0x4,
            login_mode = 0x8,
            save_mode = 0x10,
            encrypt_mode = 0x20
        }

        #endregion
        #region Value Fields

        public string system_name;
        public string time;
        public string timezone;
        public string login_mode;
        public string save_mode;
        public string encrypt_mode;

        #endregion

        #region virtual override methods

        /// <summary>
        /// Returns false if the base parse fails or the block is not SYSTEM_MGR, and true
        /// otherwise, even when no key is found. A key missing from the text leaves its field at
        /// its previous value and its bit clear, so Flags alone tells which fields came from this
        /// text.
        /// </summary>
        public override bool Parse(string text)
        {
            if (!base.Parse(text))
            {
                return false;
            }

            if (ConfigName != "SYSTEM_MGR")
            {
                return false;
            }

            Flags = SYSTEM_MGR_CMD.zero;

            if (CmdParser.GetStringValue("system_name", text, ref system_name))
            {
                Flags |= SYSTEM_MGR_CMD.system_name;
            }

            if (CmdParser.GetStringValue("time", text, ref time))
            {
                Flags |= SYSTEM_MGR_CMD.time;
            }

            if (CmdParser.GetStringValue("timezone", text, ref timezone))
            {
                Flags |= SYSTEM_MGR_CMD.timezone;
            }

            if (CmdParser.GetStringValue("login_mode", text, ref login_mode))
            {
                Flags |= SYSTEM_MGR_CMD.login_mode;
            }

            if (CmdParser.GetStringValue("save_mode", text, ref save_mode))
            {
                Flags |= SYSTEM_MGR_CMD.save_mode;
            }

            if (CmdParser.GetStringValue("encrypt_mode", text, ref encrypt_mode))
            {
                Flags |= SYSTEM_MGR_CMD.encrypt_mode;
            }


          return true;
        }

        /// <summary>
        /// Each value goes through strSetString with the key as {0} and the value as {1}; strSetInt
        /// is not used here. Keys are appended in enum order.
        /// </summary>
        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, SYSTEM_MGR_CMD flags)
        {
          var request = new StringBuilder();

          if ((flags & SYSTEM_MGR_CMD.system_name) > 0)
          {
            request.Append(string.Format(strSetString, "system_name", system_name));
          }

          if ((flags & SYSTEM_MGR_CMD.time) > 0)
          {
            request.Append(string.Format(strSetString, "time", time));
          }

          if ((flags & SYSTEM_MGR_CMD.timezone) > 0)
          {
            request.Append(string.Format(strSetString, "timezone", timezone));
          }

          if ((flags & SYSTEM_MGR_CMD.login_mode) > 0)
          {
            request.Append(string.Format(strSetString, "login_mode", login_mode));
          }

          if ((flags & SYSTEM_MGR_CMD.save_mode) > 0)
          {
            request.Append(string.Format(strSetString, "save_mode", save_mode));
          }

          if ((flags & SYSTEM_MGR_CMD.encrypt_mode) > 0)
          {
            request.Append(string.Format(strSetString, "encrypt_mode", encrypt_mode));
          }

          // Only a comma at index 0 is removed. With a format such as ",{0}={1}" and flags
          // time|timezone, ",time=a,timezone=b" becomes "time=a,timezone=b", and inserting the
          // name then gives "SYSTEM_MGRtime=a,timezone=b".
          if (request.Length > 0)
          {
            request.Replace(",", "", 0, 1);
          }

          request.Insert(0, "SYSTEM_MGR");
          return request;
        }
        #endregion

    }
}
