/*
 * Holds an Expires header as a DateTime; Parse returns false for every line and leaves HttpTime
 * unchanged, so BaseMessage.ParseHeader keeps no header object for it.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    public class HFExpires:BaseHeader {
        private DateTime httpTime;

        public HFExpires() {
            HeaderType = HeaderFieldTypes.Expires;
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
            return String.Format("Expires: {0}{1}", HttpTime.ToString("R"), ParserHelper.CarriageReturnLineFeed);
        }
    }
}
