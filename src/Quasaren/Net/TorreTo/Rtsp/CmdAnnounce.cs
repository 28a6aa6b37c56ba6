using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// RTSPRequestAnnounce derives from rtsprequest, it is the announce message.
    /// </summary>
    public class CmdAnnounce: RtspRequest {
            
        /// <summary>
        /// Constructor - Initialize the header as announce.
        /// </summary>
        /// <param name="url"></param>
        public CmdAnnounce(URL url) {
            try {
                // The request line carries RTSP/1.0 and the method name written on the wire.
                MethodType = MethodTypes.ANNOUNCE;
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "ANNOUNCE";
            }
            finally {
            }
        }

        /// <summary>
        /// Empty Announce message for creating from a parse operation.
        /// </summary>
        public CmdAnnounce() {
            try {
                // For parsing, only the method type is set. The request line is left for Parse to
                // fill from the incoming text.
                MethodType = MethodTypes.ANNOUNCE;
            }
            finally {
            }
        }
    }
}
