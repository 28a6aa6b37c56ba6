using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    public class HFContentBase: BaseHeader {
        private URL url;

        public HFContentBase() {
            HeaderType = HeaderFieldTypes.ContentBase;
        }

        /// <summary>
        /// Constructor with base url
        /// </summary>
        /// <param name="url"></param>
        public HFContentBase(URL url) : this() {
            // Chains to the parameterless constructor so HeaderType is set.
            this.url = url;
        }

        public URL Url {
            get {
                return url;
            }
            set {
                url = value;
            }
        }

        public override bool Parse(string line) {
            int pos = 0;
            String dateString = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            url = new URL();
            // Parse still returns true when the URL is unreadable. Url is then null, and ToString
            // writes an empty value for it.
            if (!url.Parse(dateString))
                Url = null;
            return true;
        }

        public override string ToString() {
            return String.Format("Content-Base: {0}{1}", Url, ParserHelper.CarriageReturnLineFeed);
        }
    }
}
