/*
 * Two motion detection entries. CfgMotion covers one detection layer under MOTION_DETECTION:
 * enable, activity, threshold, area shape, bitmap and a list of rectangles. CfgMotionInfo reads
 * the limits reported under MOTION_DETECTION_PROPERTY. In both classes Parse fills fields from
 * reply text and records in Flags which keys were present, and MakeRequest writes a request line
 * for a chosen flag set. Rectangles arrive as numbered groups that Parse hands one at a time to
 * ParseRect, which collects them in listRect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    /// <summary>
    /// Motion detection settings for one layer; layer_id selects the layer in requests.
    /// </summary>
    public class CfgMotion : ZenvolinConfig<CfgMotion.MOTION_DETECTION_CMD>
    {
        /// <summary>
        /// The bits from rect_id to rc_height are set by ParseRect, not by the main key lookups.
        /// They describe the last rectangle parsed.
        /// </summary>
        [Flags]
        public enum MOTION_DETECTION_CMD
        {
            zero = 0,
            layer_id = 1 << 0,
            enable = 1 << 1,
            acitivity = 1 << 2,
            threshold = 1 << 3,
            area_type = 1 << 4,
            area_count = 1 << 5,
            info_type = 1 << 6,
            pxl_width = 1 << 7,
            pxl_height = 1 << 8,
            bm_width = 1 << 9,
            bm_height = 1 << 10,
            bitmap_image = 1 << 11,
            rect_id = 1 << 12,
            rc_x = 1 << 13,
            rc_y = 1 << 14,
            rc_width = 1 << 15,
            rc_height = 1 << 16,
        }

        public int layer_id = 0;
        private int enable;
        public int acitivity;
        public int threshold = 0;
        /// <summary>
        /// Starts as "rect", and MakeGetRect resets it to that value.
        /// </summary>
        public string area_type = "rect";
        public int area_count = 0;
        public string info_type;
        public int pxl_width;
        public int pxl_height;
        public int bm_width;
        public int bm_height;
        /// <summary>
        /// Raw bitmap bytes, sent base64-encoded together with their length. A null array sends
        /// nothing even when its bit is set.
        /// </summary>
        public byte[] bitmap_image;
        /// <summary>
        /// Rectangles from the last Parse, in the order their numbered groups were found. The list
        /// is rebuilt every time the tag matches.
        /// </summary>
        public List<Rectangle> listRect = new List<Rectangle>();
        /// <summary>
        /// rect_id and the rc_* fields hold the values of the most recent rectangle ParseRect read.
        /// These are what MakeRequest writes for the rectangle bits.
        /// </summary>
        public int rect_id;
        public int rc_x;
        public int rc_y;
        public int rc_width;
        public int rc_height;

        public bool Enabled
        {
            get
            {
                // Only positive values read as enabled; zero and negative values read as disabled.
                if (enable > 0)
                    return true;

                return false;
            }
            set
            {
                if (value)
                    enable = 1;
                else
                    enable = 0;
            }
        }

        public CfgMotion()
        {
        }
        public override bool Parse(string text)
        {
            if (!base.Parse(text))
                return false;

            if (ConfigName != "MOTION_DETECTION")
                return false;

            Flags = MOTION_DETECTION_CMD.zero;
            if (CmdParser.GetStringValue("area_type", text, ref area_type))
            {
                Flags |= MOTION_DETECTION_CMD.area_type;
            }
            if (CmdParser.GetStringValue("info_type", text, ref info_type))
            {
                Flags |= MOTION_DETECTION_CMD.info_type;
            }

            if (CmdParser.GetIntValue("layer_id", text, ref layer_id))
            {
                Flags |= MOTION_DETECTION_CMD.layer_id;
            }
            // This entry reads the key "enable", whereas DI and DO use "on".
            if (CmdParser.GetIntValue("enable", text, ref enable))
            {
                Flags |= MOTION_DETECTION_CMD.enable;
            }
            if (CmdParser.GetIntValue("acitivity", text, ref acitivity))
            {
                Flags |= MOTION_DETECTION_CMD.acitivity;
            }
            if (CmdParser.GetIntValue("threshold", text, ref threshold))
            {
                Flags |= MOTION_DETECTION_CMD.threshold;
            }
            if (CmdParser.GetIntValue("area_count", text, ref area_count))
            {
                Flags |= MOTION_DETECTION_CMD.area_count;
            }
            if (CmdParser.GetIntValue("pxl_width", text, ref pxl_width))
            {
                Flags |= MOTION_DETECTION_CMD.pxl_width;
            }
            if (CmdParser.GetIntValue("pxl_height", text, ref pxl_height))
            {
                Flags |= MOTION_DETECTION_CMD.pxl_height;
            }
            if (CmdParser.GetIntValue("bm_width", text, ref bm_width))
            {
                Flags |= MOTION_DETECTION_CMD.bm_width;
            }
            if (CmdParser.GetIntValue("bm_height", text, ref bm_height))
            {
                Flags |= MOTION_DETECTION_CMD.bm_height;
            }

            // Cleared before the loop so that rectangles from a previous reply do not accumulate.
            listRect.Clear();
            // With area_count 3 the loop looks for "rect_id.i=0", "rect_id.i=1" and "rect_id.i=2"
            // and parses each one from where it starts. It stops at the first group that is
            // missing or incomplete, so listRect can end up with fewer than area_count entries.
            if (area_count > 0)
            {
                for (int i = 0; i < area_count; i++)
                {
                    string str = "rect_id.i=" + i.ToString();
                    int start_index = text.IndexOf(str);
                    if (start_index >= 0)
                    {
                        if (!ParseRect(text, start_index))
                            break;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Read last; the bit is set only when GetBinaryValue reports the key as found.
            if (CmdParser.GetBinaryValue("bitmap_image", text, ref bitmap_image))
            {
                Flags |= MOTION_DETECTION_CMD.bitmap_image;
            }
            return true;
        }
        
        /// <summary>
        /// Emits fields in a fixed order: layer, enable and thresholds, sizes, rectangle, area and
        /// info types, then bitmap. Each is written only when its bit is set.
        /// </summary>
        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, MOTION_DETECTION_CMD flags)
        {
            StringBuilder sb = new StringBuilder();

            // layer_id is formatted with this fixed ".i" form rather than strSetInt. Layer 2 gives
            // ", layer_id.i=2", which becomes "MOTION_DETECTION layer_id.i=2" when it is the first
            // field.
            string strInt = ", {0}.i={1}";

            if ((flags & MOTION_DETECTION_CMD.layer_id) > 0)
            {
                sb.Append(String.Format(strInt, "layer_id", layer_id));
            }
            if ((flags & MOTION_DETECTION_CMD.enable) > 0)
            {
                sb.Append(String.Format(strSetInt, "enable", enable));
            }
            if ((flags&MOTION_DETECTION_CMD.acitivity)>0)
            {
                sb.Append(String.Format(strSetInt, "acitivity", acitivity));
            }
            if ((flags & MOTION_DETECTION_CMD.threshold) > 0)
            {
                sb.Append(String.Format(strSetInt, "threshold", threshold));
            }

            if ((flags & MOTION_DETECTION_CMD.area_count) > 0)
            {
                sb.Append(String.Format(strSetInt, "area_count", area_count));
            }
            if ((flags & MOTION_DETECTION_CMD.pxl_width) > 0)
            {
                sb.Append(String.Format(strSetInt, "pxl_width", pxl_width));
            }
            if ((flags&MOTION_DETECTION_CMD.pxl_height) > 0)
            {
                sb.Append(String.Format(strSetInt, "pxl_height", pxl_height));
            }

            if ((flags&MOTION_DETECTION_CMD.bm_width) > 0)
            {
                sb.Append(String.Format(strSetInt, "bm_width", bm_width));
            }

            if ((flags&MOTION_DETECTION_CMD.bm_height) > 0)
            {
                sb.Append(String.Format(strSetInt, "bm_height", bm_height));
            }

            if ((flags & MOTION_DETECTION_CMD.rect_id) > 0)
            {
                sb.Append(String.Format(strSetInt, "rect_id", rect_id));
            }
            if ((flags & MOTION_DETECTION_CMD.rc_x) > 0)
            {
                sb.Append(String.Format(strSetInt, "rc_x", rc_x));
            }
            if ((flags & MOTION_DETECTION_CMD.rc_y) > 0)
            {
                sb.Append(String.Format(strSetInt, "rc_y", rc_y));
            }
            if ((flags & MOTION_DETECTION_CMD.rc_width) > 0)
            {
                sb.Append(String.Format(strSetInt, "rc_width", rc_width));
            }
            if ((flags & MOTION_DETECTION_CMD.rc_height) > 0)
            {
                sb.Append(String.Format(strSetInt, "rc_height", rc_height));
            }

            if ((flags & MOTION_DETECTION_CMD.area_type) > 0)
            {
                sb.Append(String.Format(strSetString, "area_type", area_type));
            }
            if ((flags&MOTION_DETECTION_CMD.info_type)>0)
            {
                sb.Append(String.Format(strSetString, "info_type", info_type));
            }
            if ((flags & MOTION_DETECTION_CMD.bitmap_image) > 0)
            {
                // A Set with a 3-byte array appends ", bitmap_image.b[3]=" plus 4 base64
                // characters. A Get appends only the key name. Any other CmdType adds nothing for
                // this bit.
                if (CmdType == CommandType.Set)
                {
                    if (bitmap_image != null)
                    {
                        string strImge = Convert.ToBase64String(bitmap_image);
                        sb.Append(String.Format(", {0}.b[{1}]={2}", "bitmap_image", bitmap_image.Length, strImge));
                    }
                }
                else if (CmdType == CommandType.Get)
                {
                    sb.Append(String.Format(", {0}", "bitmap_image"));
                }
            }

            if (sb.Length > 0)
                sb.Replace(",", "", 0, 1);

            sb.Insert(0, "MOTION_DETECTION");
            return sb;
        }

        /// <summary>
        /// Sets the layer and area type, then returns MakeGetRequest for the layer_id bit alone.
        /// area_type changes on the object, but its bit is not passed.
        /// </summary>
        public string MakeGetRect(int layerId)
        {
            this.layer_id = layerId;
            this.area_type = "rect";
            return MakeGetRequest(MOTION_DETECTION_CMD.layer_id);
        }

        /// <summary>
        /// Reads one rectangle from the text starting at startIndex, so groups before it are out of
        /// reach. All five keys (rect_id, rc_x, rc_y, rc_width, rc_height) must be found, or it
        /// returns false and adds nothing.
        /// </summary>
        protected bool ParseRect(string text, int startIndex)
        {
            string subText = text.Substring(startIndex);
            if (CmdParser.GetIntValue("rect_id", subText, ref rect_id))
            {
                Flags |= MOTION_DETECTION_CMD.rect_id;
            }
            else
                return false;

            if (CmdParser.GetIntValue("rc_x", subText, ref rc_x))
            {
                Flags |= MOTION_DETECTION_CMD.rc_x;
            }
            else
                return false;

            if (CmdParser.GetIntValue("rc_y", subText, ref rc_y))
            {
                Flags |= MOTION_DETECTION_CMD.rc_y;
            }
            else
                return false;

            if (CmdParser.GetIntValue("rc_width", subText, ref rc_width))
            {
                Flags |= MOTION_DETECTION_CMD.rc_width;
            }
            else
                return false;

            if (CmdParser.GetIntValue("rc_height", subText, ref rc_height))
            {
                Flags |= MOTION_DETECTION_CMD.rc_height;
            }
            else
                return false;

            // Arguments are x, y, width and height. For example, rc_x 10, rc_y 20, rc_width 100
            // and rc_height 50 cover x from 10 to 110 and y from 20 to 70.
            Rectangle rect = new Rectangle(rc_x, rc_y, rc_width, rc_height);
            listRect.Add(rect);

            return true;
        }
    }

    /// <summary>
    /// Limits for motion detection: how many layers and rectangles the device allows, and which
    /// area types it lists.
    /// </summary>
    public class CfgMotionInfo : ZenvolinConfig<CfgMotionInfo.MOTION_DETECTION_PROPERTY_CMD>
    {
        [Flags]
        public enum MOTION_DETECTION_PROPERTY_CMD
        {
            zero = 0,
            max_layer_count = 1 << 0,
            max_rect_count = 1 << 1,
            area_type_list = 1 << 2,
        }

        public int max_layer_count;
        public int max_rect_count;
        /// <summary>
        /// Defaults to "rect" until a reply supplies area_type_list.
        /// </summary>
        public string area_type_list = "rect";

        public CfgMotionInfo()
        {
        }

        /// <summary>
        /// Same pattern as CfgMotion.Parse but with the MOTION_DETECTION_PROPERTY tag. Returns true
        /// even when none of the three keys appear.
        /// </summary>
        public override bool Parse(string text)
        {
            if (!base.Parse(text))
                return false;

            if (ConfigName != "MOTION_DETECTION_PROPERTY")
                return false;

            Flags = MOTION_DETECTION_PROPERTY_CMD.zero;
            if (CmdParser.GetStringValue("area_type_list", text, ref area_type_list))
            {
                Flags |= MOTION_DETECTION_PROPERTY_CMD.area_type_list;
            }
            if (CmdParser.GetIntValue("max_layer_count", text, ref max_layer_count))
            {
                Flags |= MOTION_DETECTION_PROPERTY_CMD.max_layer_count;
            }
            if (CmdParser.GetIntValue("max_rect_count", text, ref max_rect_count))
            {
                Flags |= MOTION_DETECTION_PROPERTY_CMD.max_rect_count;
            }

            return true;
        }

        /// <summary>
        /// Writes area_type_list and then the two counts for whichever bits are set. A leading
        /// comma is dropped and the MOTION_DETECTION_PROPERTY tag is put in front.
        /// </summary>
        protected override StringBuilder MakeRequest(string strSetString, string strSetInt, MOTION_DETECTION_PROPERTY_CMD flags)
        {
            StringBuilder sb = new StringBuilder();

            if ((flags & MOTION_DETECTION_PROPERTY_CMD.area_type_list) > 0)
            {
                sb.Append(String.Format(strSetString, "area_type_list", area_type_list));
            }
            if ((flags & MOTION_DETECTION_PROPERTY_CMD.max_layer_count) > 0)
            {
                sb.Append(String.Format(strSetInt, "max_layer_count", max_layer_count));
            }
            if ((flags & MOTION_DETECTION_PROPERTY_CMD.max_rect_count) > 0)
            {
                sb.Append(String.Format(strSetInt, "max_rect_count", max_rect_count));
            }

            if (sb.Length > 0)
                sb.Replace(",", "", 0, 1);

            sb.Insert(0, "MOTION_DETECTION_PROPERTY");
            return sb;
        }
    }
}
