/*
 * Represents a Range header as three strings, one each for the npt, clock and time parameters.
 * Parse fills each field from a key lookup in the stripped line, and ToString rebuilds the line
 * from the fields that are not empty.
 */
using System;
using System.Text;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// HFRange contains inforamtion about the range of time or clock values.
    /// </summary>
    public class HFRange:BaseHeader {

        private String clock;

        private String npt;

        private String time;

        public HFRange() {
            HeaderType = HeaderFieldTypes.Range;
            // These defaults give an open range from zero, so a fresh header prints "Range:
            // npt=0.000-" followed by CRLF.
            Npt = "0.000-";
            Clock = "";
            Time = "";
        }

        public string Clock {
            get {
                return clock;
            }
            set {
                clock = value;
            }
        }

        public string Npt {
            get {
                return npt;
            }
            set {
                npt = value;
            }
        }

        public string Time {
            get {
                return time;
            }
            set {
                time = value;
            }
        }

        /// <summary>
        /// Overwrites all three fields, defaults included, with whatever FindKeyValue returns for
        /// each key, and reports success for any line.
        /// </summary>
        public override bool Parse(string line) {
            // first make sure we have one line.
            String stripped = ParserHelper.StripStringFromTerminationCharacters(line);
            // get the npt
            Npt = ParserHelper.FindKeyValue(stripped, "npt");
            // find the clock
            Clock = ParserHelper.FindKeyValue(stripped, "clock");
            // find the time
            Time = ParserHelper.FindKeyValue(stripped, "time");
            return true;
        }

        public override string ToString() {
            StringBuilder sb = new StringBuilder("Range: ");
            if (Npt != "")
            {
                sb.AppendFormat("npt={0}", Npt);
            }
            if (Clock != "")
            {
                // clock and time carry a leading semicolon, so with Npt empty and Clock set to x
                // the line starts "Range: ;clock=x"; a null field is not equal to "", so it is
                // still written, with an empty value.
                sb.AppendFormat(";clock={0}", Clock);
            }
            if (Time != "")
            {
                sb.AppendFormat(";time={0}", Time);
            }
            sb.AppendFormat("{0}", ParserHelper.CarriageReturnLineFeed);
            return sb.ToString();
        }
    }
}
