using System;
using System.Linq;
using System.Text;

using Quasaren.Net.TorreTo.Rtsp;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
    /// <summary>
    /// Response that gathers unknown headers during parsing so a CmdCount header can be picked out
    /// once the base parse is done.
    /// </summary>
    public class ZenvolinResponse : RtspResponse
    {
        HdrCmdCount headerCmdCount;
        StringBuilder sbGeneric;

        public ZenvolinResponse()
            : base()
        {
        }

        public HdrCmdCount HeaderZenvolinCommand
        {
            get { return headerCmdCount; }
        }

        protected override Type GetHeaderByType(string name)
        {
            Type headerType = base.GetHeaderByType(name);

            return headerType;
        }

        /// <summary>
        /// While a parse is running, each generic header line is buffered and null is returned, so
        /// the base class adds none of them itself.
        /// </summary>
        protected override GenericHeader ParseGenericHeader(ref string stringToParse)
        {
            if (null != sbGeneric)
            {
                sbGeneric.Append(String.Format("{0}{1}", stringToParse, ParserHelper.LineFeed));
            }
            else
            {
                return base.ParseGenericHeader(ref stringToParse);
            }

            return null;
        }

        /// <summary>
        /// sbGeneric is replaced at the start of each parse, so headers from an earlier response
        /// are not seen again.
        /// </summary>
        public override int Parse(ref string stringToparse)
        {
            sbGeneric = new StringBuilder();
            int retVal = base.Parse(ref stringToparse);
            if (0 < retVal)
            {
                if (0 < sbGeneric.Length)
                {
                    int pos = 0;
                    string tmpStr = sbGeneric.ToString();
                    // Only the first buffered header is examined; a CmdCount line placed after
                    // another unknown header is not found.
                    string headerName = ParserHelper.NextStringByToken(tmpStr, ref pos, ":");

                    if (0 == headerName.Length)
                        return 0;

                    if ("CMDCOUNT" == headerName.ToUpper())
                    {
                        HdrCmdCount newHeader = new HdrCmdCount();
                        // pos + 1 skips a further character after the token; Trim then removes any
                        // padding left over.
                        string toParse = tmpStr.Substring(pos + 1);
                        if (newHeader.Parse(toParse.Trim()))
                        {                            
                            this.AddGenericHeader(newHeader);
                            headerCmdCount = newHeader;
                        }
                    }
                }
                return retVal;
            }
            return 0;
        }
        
    }
}
