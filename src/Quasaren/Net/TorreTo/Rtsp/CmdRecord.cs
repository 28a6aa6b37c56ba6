using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// RTSPRecord message - used when we want to record into a server or
    /// given stream.
    /// </summary>
    public class CmdRecord:RtspRequest {
            
        /// <summary>
        /// Construct the command
        /// </summary>
        /// <param name="url"></param>
        public CmdRecord(URL url) {
            try {
                // Builds the RTSP/1.0 RECORD request line from the URL. No other headers are added
                // here.
                MethodType = MethodTypes.RECORD;
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "RECORD";
            }
            finally {
            }
        }

        /// <summary>
        /// Empty constructor for parsing
        /// </summary>
        public CmdRecord() {
            try {
                // For parsing, only the method type is set. The request line comes from the parsed
                // text.
                MethodType = MethodTypes.RECORD;
            }
            finally {
            }
        }
    }
}
