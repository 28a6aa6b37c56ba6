/*
 * Connection header stub: Parse accepts any line without storing it, and ToString gives an empty
 * string.
 */
namespace Quasaren.Net.TorreTo.Rtsp {
    public class HFConnection : BaseHeader {

        private int seqNum;

        public HFConnection() {
            HeaderType = HeaderFieldTypes.Connection;
        }

        public override bool Parse(string line) {
            return true;
        }

        public override string ToString() {
            return "";
        }
    }
}
