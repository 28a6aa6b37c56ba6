using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// RTSPRrequestDescribe - used to create the description message of an RTSP request
    /// and parse one.
    /// </summary>
    public class CmdDescribe: RtspRequest {
        
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="url"></param>
        public CmdDescribe(URL url)
            : base() {
            try {
                // Builds a complete RTSP/1.0 DESCRIBE request line from the URL. No headers are
                // added here.
                MethodType = MethodTypes.DESCRIBE;
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "DESCRIBE";
            }
            finally {
            }

        }

        /// <summary>
        /// Empty descriptor, to allow for the inherited RTSPRequest to parse the
        /// incoming string.
        /// </summary>
        public CmdDescribe() {
            try {
                // For parsing, only the method type is set, so the request line comes from the
                // parsed text.
                MethodType = MethodTypes.DESCRIBE;
            }
            finally {
            }
        }
    }
}
