/*
 * Holds a Date header as a DateTime; Parse reads the token before the carriage return without
 * storing it and returns false for every line.
 */
using System;


namespace Quasaren.Net.TorreTo.Rtsp {
    public class HFDate:BaseHeader {
        private DateTime httpTime;

        public HFDate(DateTime date) : this()
        {
            this.httpTime = date;
        }

        public HFDate() {
            HeaderType = HeaderFieldTypes.Date;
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
            // BaseMessage.ParseHeader returns null when Parse is false, so a parsed Date line
            // yields no header object.
            return false;
        }

        public override string ToString() {
            // "R" writes the RFC 1123 pattern with a GMT suffix and does no conversion, so
            // HttpTime must already hold UTC.
            return String.Format("Date: {0}{1}", HttpTime.ToString("R"), ParserHelper.CarriageReturnLineFeed);
        }
    }
}
