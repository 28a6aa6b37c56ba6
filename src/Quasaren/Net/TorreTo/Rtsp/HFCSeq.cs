/*
 * Holds the CSeq request counter, read from a header line and written back as one CRLF-terminated
 * line.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp {

    /// <summary>
    /// HFCSeq class represents the CSeq header line.
    /// </summary>
    public class HFCSeq : BaseHeader {

        private int seqNum;

        public HFCSeq(int seq) {
            HeaderType = HeaderFieldTypes.CSeq;
            SequenceNumber = seq;
        }

        public HFCSeq() {
            HeaderType = HeaderFieldTypes.CSeq;
        }

        public int SequenceNumber {
            get {
                return seqNum;
            }
            set {
                seqNum = value;
            }
        }

        /// <summary>
        /// TryParse accepts surrounding whitespace and yields 0 on failure, so "12" gives 12 and
        /// "abc" gives 0; Parse returns true either way, so a bad number never drops the header.
        /// </summary>
        public override bool Parse(string line) {
            int pos = 0;
            String seqString = ParserHelper.NextStringByToken(line, ref pos, ParserHelper.CarriageReturn);
            if (!Int32.TryParse(seqString, out seqNum)) {
                SequenceNumber = 0;
            }
            return true;
        }

        public override string ToString() {
            return String.Format("CSeq: {0}{1}", SequenceNumber, ParserHelper.CarriageReturnLineFeed);
        }
    }
}
