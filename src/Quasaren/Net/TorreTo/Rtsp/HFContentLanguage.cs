/*
 * Content-Language header stub: Parse accepts any line and keeps nothing, and ToString gives an
 * empty string.
 */
namespace Quasaren.Net.TorreTo.Rtsp {
    public class HFContentLanguage:BaseHeader {

        public HFContentLanguage() {
            HeaderType = HeaderFieldTypes.ContentLanguage;
        }

        public override bool Parse(string line) {
            return true;
        }

        public override string ToString() {
            return "";
        }
    }
}
