using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// RTSPRequestOption class -- Given the URL, it generates the Request and Create another object
    /// Out of a string provides a response instead.
    /// </summary>
    public class CmdOptions:RtspRequest {

        /// <summary>
        /// Initialization using the URL of the server
        /// </summary>
        /// <param name="url"></param>
        public CmdOptions(URL url) {
            try {
                // Builds an RTSP/1.0 OPTIONS request line for the URL. An exception here is
                // swallowed, leaving only the fields set so far.
                MethodType = MethodTypes.OPTIONS;
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "OPTIONS";
            }
            catch { }
        }

        public CmdOptions() {
            try {
                // For parsing, only the method type is set.
                MethodType = MethodTypes.OPTIONS;
            }
            catch { }
        }
    }
}
