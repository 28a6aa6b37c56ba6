/*
 * Builds a device search reply from its XML parameters by copying attributes of several named
 * child elements into public fields. Each child element is read only when it is found, so fields
 * tied to an absent element keep their default values. The version text combines a packed version
 * number with a packed build date that GetVersionDate unpacks.
 */
using System;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class ResponseSearch : MessageResponse
    {
        public string ip;
        public string mask;
        public string mac;
        public int portData;
        public int portWWW;
        public int portRTSP;
        public string user;
        public string password;
        public string model;
        public string name;
        public string version;

        /// <summary>
        /// Unpacks a date with the year above bit 16, the month in bits 8 to 15 and the day in the
        /// low byte, so 0x07E50315 gives 2021-03-21. A value that forms no valid date makes the
        /// DateTime constructor throw, and DateTime.MinValue is returned instead.
        /// </summary>
        public static DateTime GetVersionDate(int date)
        {
            try
            {
                return new DateTime(date >> 16, (date >> 8) & 0xFF, date & 0xFF, 0, 0, 0, 0);
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
        }

        public ResponseSearch(XElement parameters)
            : base(HeaderType.Search)
        {
            if(parameters != null)
            {
                var eth = GetElementByName(parameters, "ETH");
                if(eth != null)
                {
                    ip      = GetAttributeValue(eth, "IP");
                    mask    = GetAttributeValue(eth, "Mask");
                    mac     = GetAttributeValue(eth, "MAC");
                }

                var port = GetElementByName(parameters, "PORT");
                if(port != null)
                {
                    portData    = GetAttributeInteger(port, "Private");
                    portWWW     = GetAttributeInteger(port, "HTTP");
                    portRTSP    = GetAttributeInteger(port, "Rtsp");
                }

                var usr = GetElementByName(parameters, "User");
                if(usr != null)
                {
                    user        = GetAttributeValue(usr, "U");
                    password    = GetAttributeValue(usr, "P");
                }

                var mdl = GetElementByName(parameters, "Model");
                if(mdl != null)
                {
                    model       = GetAttributeValue(mdl, "A");
                }

                var nm = GetElementByName(parameters, "DeviceName");
                if(nm != null)
                {
                    name        = GetAttributeValue(nm, "Name");
                }

                var ver = GetElementByName(parameters, "Version");
                if(ver != null)
                {
                    var v = GetAttributeInteger(ver, "Version");
                    var t = GetAttributeInteger(ver, "Date");

                    // Both packed values must be positive; otherwise version stays null.
                    if(v > 0 && t > 0)
                    {
                        // Major comes from the high 16 bits and minor from the low 16 bits, so v =
                        // 0x00020005 with the date above yields v2.5[20210321]. An invalid date
                        // prints as 00010101, because GetVersionDate returns DateTime.MinValue for
                        // it.
                        version = String.Format("v{0}.{1}[{2}]", v >> 16, v & 0xFFFF, GetVersionDate(t).ToString("yyyyMMdd"));
                    }
                }
            }
        }
    }
}
