using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// RTSPRequestPlay - play request, constructor and parsing enabled
    /// </summary>
    public class CmdPlay: RtspRequest {

        /// <summary>
        /// Construct the method with an URL
        /// </summary>
        /// <param name="url"></param>
        public CmdPlay(URL url) {
            try {
                // Builds the RTSP/1.0 PLAY request line from the URL. No Range or Session header
                // is added here.
                MethodType = MethodTypes.PLAY;
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "PLAY";
            }
            finally {
            }
        }

        /// <summary>
        /// emtpy constructor for parsing.
        /// </summary>
        public CmdPlay() {
            try {
                // For parsing, only the method type is set. The request line comes from the parsed
                // text.
                MethodType = MethodTypes.PLAY;
            }
            finally {
            }
        }
    }
}
