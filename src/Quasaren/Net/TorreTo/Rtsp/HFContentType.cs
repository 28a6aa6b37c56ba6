/*
 * Holds the Content-Type header value as plain text, set through the constructor, the setter or
 * Parse, and written back as one CRLF-terminated line.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    public class HFContentType: BaseHeader {
        private String content;

        /// <summary>
        /// Chains to the parameterless constructor so that HeaderType is set along with the value.
        /// </summary>
        public HFContentType(string content)
            : this() {
            this.content = content;
        }

        public HFContentType() {
            HeaderType = HeaderFieldTypes.ContentType;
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
            return String.Format("Content-Type: {0}{1}", content, ParserHelper.CarriageReturnLineFeed);
        }
    }
}
