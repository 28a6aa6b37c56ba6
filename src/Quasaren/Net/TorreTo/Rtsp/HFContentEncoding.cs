/*
 * Content-Encoding header stub: Parse accepts any line without storing it, and ToString gives an
 * empty string.
 */
namespace Quasaren.Net.TorreTo.Rtsp {
    public class HFContentEncoding : BaseHeader {

        public HFContentEncoding() {
            HeaderType = HeaderFieldTypes.ContentEncoding;
        }

        public override bool Parse(string line) {
            return true;
        }

        public override string ToString() {
            return "";
        }
    }
}
