using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// RTSPRequestTear down - breaks a given connection down.
    /// </summary>
    public class CmdTeardown:RtspRequest {
        
        /// <summary>
        /// Construction by building stage
        /// </summary>
        /// <param name="url"></param>
        public CmdTeardown(URL url) {
            try {
                // Builds the RTSP/1.0 TEARDOWN request line from the URL. No Session header is
                // added here.
                MethodType = MethodTypes.TEARDOWN;
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "TEARDOWN";
            }
            finally {
            }
        }

        /// <summary>
        /// Empty constructor, so parse method can use.
        /// </summary>
        public CmdTeardown() {
            try {
                // For parsing, only the method type is set. The request line comes from the parsed
                // text.
                MethodType = MethodTypes.TEARDOWN;
            }
            finally {
            }
        }
    }
}
