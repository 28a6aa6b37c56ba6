/*
 * Stores the Cache-Control header text unparsed; content stays null until Parse or the setter
 * runs, and ToString then writes an empty value, because String.Format prints null as nothing.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// HFCacheControl is the header of the cache control.
    /// </summary>
    public class HFCacheControl:BaseHeader {

        private String content;

        public String Content {
            get {
                return content;
            }
            set {
                content = value;
            }
        }

        public HFCacheControl() {
            HeaderType = HeaderFieldTypes.CacheControl;
        }

        public override bool Parse(string line) {
            int pos = 0;
            // Takes the token before the carriage return and reports success for any line.
            content = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            return true;
        }

        public override string ToString() {
            return String.Format("Cache-Control: {0}{1}", content, ParserHelper.CarriageReturnLineFeed);
        }
    }
}
