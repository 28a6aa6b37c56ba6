using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// RTSPRequestSetup : Setup request, basic methods
    /// </summary>
    public class CmdSetup:RtspRequest {

        /// <summary>
        /// Construction by an URL
        /// </summary>
        /// <param name="url"></param>
        public CmdSetup(URL url) {
            try {
                // Builds the RTSP/1.0 SETUP request line from the URL. No Transport header is
                // added here.
                MethodType = MethodTypes.SETUP;
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "SETUP";
            }
            finally {
            }
        }

        /// <summary>
        /// Emtpy constructor is used to parse out a string
        /// </summary>
        public CmdSetup() {
            try {
                // For parsing, only the method type is set, and the request line comes from the
                // text.
                MethodType = MethodTypes.SETUP;
            }
            finally {
            }
        }
    }
}
