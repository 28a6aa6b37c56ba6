/*
 * Holds a Last-Modified header as a DateTime; Parse returns false for every line and leaves
 * HttpTime unchanged, so BaseMessage.ParseHeader keeps no header object for it.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    public class HFLastModified : BaseHeader {
        private DateTime httpTime;

        public HFLastModified() {
            HeaderType = HeaderFieldTypes.LastModified;
        }

        public DateTime HttpTime {
            get {
                return httpTime;
            }
            set {
                httpTime = value;
            }
        }

        public override bool Parse(string line) {
            int pos = 0;
            String dateString = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            return false;
        }

        public override string ToString() {
            // "R" adds a GMT suffix without converting, so HttpTime must already be UTC.
            return String.Format("Last-Modified: {0}{1}", HttpTime.ToString("R"), ParserHelper.CarriageReturnLineFeed);
        }
    }
}
