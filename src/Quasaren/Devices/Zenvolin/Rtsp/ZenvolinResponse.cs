/*
 * Parses an RTSP response in which a CmdCount header is followed by config lines that do not fit
 * the normal header form. During Parse every generic header is buffered rather than parsed.
 * Afterwards the buffered lines before CmdCount are parsed normally, and the rest go to one
 * HdrCmdCount, exposed as HeaderZenvolinCommand.
 */
using System;
using System.Linq;
using System.Text;

using Quasaren.Net.TorreTo.Rtsp;

namespace Quasaren.Devices.Zenvolin.Rtsp
{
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
            return base.GetHeaderByType(name);
        }

        protected override GenericHeader ParseGenericHeader(ref string stringToParse)
        {
            // sbGeneric is null only before the first Parse call; from then on every generic
            // header is buffered here, and null is returned because the line is handled later.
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

        public override int Parse(ref string stringToparse)
        {
            sbGeneric = new StringBuilder();
            int retVal = base.Parse(ref stringToparse);
            if (0 < retVal)
            {
                if (0 < sbGeneric.Length)
                {
                    string[] lines = sbGeneric.ToString().Split(new string[] { ParserHelper.LineFeed }, StringSplitOptions.RemoveEmptyEntries);
                    // The buffered headers are examined up to the CmdCount line. Those before it are
                    // handed back to the base parse as generic headers; the config lines after it
                    // belong to the CmdCount header and are parsed with it.
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string tmpStr = lines[i];
                        int pos = 0;
                        string headerName = ParserHelper.NextStringByToken(tmpStr, ref pos, ":");

                        // A buffered line with no name before ':' fails the whole response with 0,
                        // even though base parsing succeeded.
                        if (0 == headerName.Length)
                            return 0;

                        if ("CMDCOUNT" == headerName.ToUpper())
                        {
                            HdrCmdCount newHeader = new HdrCmdCount();
                            // The CmdCount line and all lines after it are joined again, cut after
                            // the position where the name ended, and trimmed; the header is kept
                            // only if HdrCmdCount parses it, but the loop stops either way.
                            string toParse = string.Join(ParserHelper.LineFeed, lines, i, lines.Length - i).Substring(pos + 1);
                            if (newHeader.Parse(toParse.Trim()))
                            {                            
                                this.AddGenericHeader(newHeader);
                                headerCmdCount = newHeader;
                            }
                            break;
                        }
                        // Calls the base method directly, since the override would only buffer the
                        // line again.
                        base.ParseGenericHeader(ref tmpStr);
                    }
                }
                return retVal;
            }
            return 0;
        }
        
    }
}
