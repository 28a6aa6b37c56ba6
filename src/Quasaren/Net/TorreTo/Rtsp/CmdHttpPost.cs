/*
 * Builds the POST form of the HTTP-wrapped RTSP exchange; each constructor chains through the
 * shared base, so only the method type and the request line's method name differ from the GET
 * form.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// HTTP Post wraps around an RTSP message
    /// </summary>
    public class CmdHttpPost:CmdHttp {

        public CmdHttpPost()
            : base() {
            // base() first sets MethodType to GET, and this line then replaces it with POST.
            this.MethodType = MethodTypes.POST;
        }

        public CmdHttpPost(URL url)
            : this() {
            try {
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.HTTPVerion;
                this.RequestLine.MethodName = "POST";
            }
            finally {
            }
        }

        /// <summary>
        /// Construct the post message
        /// </summary>
        /// <param name="req"></param>
        public CmdHttpPost(RtspRequest req) :
            this((URL)null) {
            if (req != null) {
                this.decodedRequest.Add(req);
                this.RequestLine.RequestURL = req.RequestLine.RequestURL;
            }
        }
    }
}
