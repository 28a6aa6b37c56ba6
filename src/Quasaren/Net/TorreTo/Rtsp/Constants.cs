using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    public class Constants {

        public Constants() {
        }

        /// <summary>
        /// Gets RTSP Version
        /// </summary>
        /// <value></value>
        public static string RTSPVersion {
            get {
                // Written into the request line of every RTSP command. The HTTP wrappers use
                // HTTPVerion instead.
                return "RTSP/1.0";
            }
        }

        /// <summary>
        /// '$', the first byte of an interleaved binary block on the RTSP connection (RFC 2326, 10.12)
        /// </summary>
        public const byte dollar = 0x24;

        public static string HTTPVerion {
            get {
                return "HTTP/1.0";
            }
        }
    }
}
