using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// RTSP GET Message over Http
    /// </summary>
    public class CmdHttpGet:CmdHttp {

        public CmdHttpGet()
            : base() {
            this.MethodType = MethodTypes.GET;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the method type is set before the HTTP/1.0
        /// request line is built.
        /// </summary>
        public CmdHttpGet(URL url)
            : this() {
            try {
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.HTTPVerion;
                this.RequestLine.MethodName = "GET";
            }
            finally {
            }
        }

        /// <summary>
        /// Allow for construction of an RTSP Get over HTTP
        /// </summary>
        /// <param name="req"></param>
        public CmdHttpGet(RtspRequest req):
            this((URL)null) {
            // The (URL)null cast picks the URL overload. The inner request's URL then replaces the
            // null one.
            if (req != null) {
                this.decodedRequest.Add(req);
                this.RequestLine.RequestURL = req.RequestLine.RequestURL;
            }
        }
    }
}
