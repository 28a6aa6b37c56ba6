/*
 * Keeps the raw Allow header text: Parse stores the token before the carriage return, and ToString
 * writes it back as one CRLF-terminated line.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    public class HFAllow:BaseHeader {

        private String content;

        public HFAllow() {
            HeaderType = HeaderFieldTypes.Allow;
            // Starts as an empty string rather than null, so Content reads as empty before any
            // Parse.
            Content = "";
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
            int pos = 0;
            content = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            return true;
        }

        public override string ToString() {
            return String.Format("Allow: {0}{1}", content, ParserHelper.CarriageReturnLineFeed);
        }
    }
}
