/*
 * Holds the Public header value as one unsplit string; Parse takes the token before the carriage
 * return, and ToString writes it back as "Public: " plus the value and CRLF.
 */
using System;
using Quasaren.Net.TorreTo.Common;

namespace Quasaren.Net.TorreTo.Rtsp {
        /// <summary>
    /// HFPublic is the header which contains the list of public allowed
    /// headers from a RTSP server.
    /// </summary>
    public class HFPublic:BaseHeader {
        
        private String content;

        public HFPublic() {
            HeaderType = HeaderFieldTypes.Public;
        }

        /// <summary>
        /// Sets HeaderType itself rather than chaining to the parameterless constructor, so both
        /// constructors must be changed together if the header type changes.
        /// </summary>
        public HFPublic(String content) {
            HeaderType = HeaderFieldTypes.Public;
            this.content = content;
        }

        public string Content {
            get {
                return content;
            }
            set {
                content = value;
            }
        }

        public override bool Parse(string line) {
            int pos=0;
            content = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            return true;
        }

        public override string ToString() {
            return String.Format("Public: {0}{1}", content, ParserHelper.CarriageReturnLineFeed);
        }
    }
}
