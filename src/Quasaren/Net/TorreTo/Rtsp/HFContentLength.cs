using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    public class HFContentLength : BaseHeader {
        
        private int length;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="length"></param>
        public HFContentLength(int length)
            : this() {
            this.length = length;
        }

        public HFContentLength() {
            HeaderType = HeaderFieldTypes.ContentLength;
        }

        public int Length {
            get {
                return length;
            }
            set {
                length = value;
            }
        }


        /// <summary>
        /// Parse the Content length header
        /// </summary>
        /// <param name="line"></param>
        /// <returns>true or false according to the contect of the line</returns>
        public override bool Parse(string line) {
            int pos = 0;

            String dateString = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            
            // A value that is not a whole number, or does not fit in an int, reads as 0 and the
            // parse still succeeds. For example, "12" gives 12, but "abc" or "99999999999" give 0.
            // Callers cannot tell these from a real zero length.
            if (!int.TryParse(dateString, out length) ){
                length = 0;
            }
            return true;
        }
        /// <summary>
        /// Create a string representation out of the objects.
        /// </summary>
        /// <returns></returns>
        override public string ToString() {
            return String.Format("Content-Length: {0}{1}", Length, ParserHelper.CarriageReturnLineFeed);
        }
    }
}
