/*
 * Holds the VIDEO_FORMAT configuration block, with three string values and two integers, parsing
 * them from text and building a request from them. Parse records in Flags which keys were present.
 * MakeRequest emits only the flagged keys, sending strings through one format and width and height
 * through the integer format, then puts the block name in front.
 */
using System;
using System.Linq;
using System.Text;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    public class CfgVideoFormat : ZenvolinConfig<CfgVideoFormat.VIDEO_FORMAT_CMD>
    {
        #region CMDSET enum
        [Flags]
        public enum VIDEO_FORMAT_CMD
        {
            zero = 0x00,
            tv_mode = 0x1,
            tv_standard = 0x2,
            defined_imagesize = 0x4,
            width = 0x8,
            height = 0x10
        }

        #endregion
        #region Value Fields
        public string tv_mode;
        public string defined_imagesize;
        public int width;
        public int height;


        /// <summary>
        /// Starts as "pal", so a request that sets the tv_standard flag without any parsed value
        /// sends this default.
        /// </summary>
        public string tv_standard = "pal";
        #endregion
  

        #region virtual override methods

        /// <summary>
        /// Returns false only for a failed base parse or a different block name. width and height
        /// are read only from integer-typed keys that int.TryParse accepts; otherwise their bits
        /// stay clear and the fields keep their old values.
        /// </summary>
        public override bool Parse(string text)
        {
            if (!base.Parse(text))
            {
                return false;
            }

            if (ConfigName != "VIDEO_FORMAT")
            {
                return false;
            }

            Flags = VIDEO_FORMAT_CMD.zero;

            if (CmdParser.GetStringValue("tv_mode", text, ref tv_mode))
            {
                Flags |= VIDEO_FORMAT_CMD.tv_mode;
            }

            if (CmdParser.GetStringValue("tv_standard", text, ref tv_standard))
            {
                Flags |= VIDEO_FORMAT_CMD.tv_standard; 
            }

            if (CmdParser.GetStringValue("defined_imagesize", text, ref defined_imagesize))
            {
                Flags |= VIDEO_FORMAT_CMD.defined_imagesize;
            }

            if (CmdParser.GetIntValue("width", text, ref width))
            {
                Flags |= VIDEO_FORMAT_CMD.width;
            }

            if (CmdParser.GetIntValue("height", text, ref height))
            {
                Flags |= VIDEO_FORMAT_CMD.height;
            }

            return true;
        }

        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, VIDEO_FORMAT_CMD flags)
        {
            var request = new StringBuilder();

            if ((flags & VIDEO_FORMAT_CMD.tv_mode) > 0)
            {
                request.Append(string.Format(strSetString, "tv_mode", tv_mode));
            }

            if ((flags & VIDEO_FORMAT_CMD.tv_standard) > 0)
            {
                request.Append(string.Format(strSetString, "tv_standard", tv_standard));
            }

            if ((flags & VIDEO_FORMAT_CMD.defined_imagesize) > 0)
            {
                request.Append(string.Format(strSetString, "defined_imagesize", defined_imagesize));
            }

            if ((flags & VIDEO_FORMAT_CMD.width) > 0)
            {
                request.Append(string.Format(strSetInt, "width", width));
            }

            if ((flags & VIDEO_FORMAT_CMD.height) > 0)
            {
                request.Append(string.Format(strSetInt, "height", height));
            }

            // A comma is dropped only if it is the first character, which is the separator left by
            // the first key when the formats begin with one. For example, flags width|height with
            // ",{0}={1}" and values 640 and 480 give "VIDEO_FORMATwidth=640,height=480".
            if (request.Length > 0)
            {
                request.Replace(",", "", 0, 1);
            }

            request.Insert(0, "VIDEO_FORMAT");
            return request;
        }
        #endregion
    }
}
