/*
 * Carries RTSP requests tunnelled in an HTTP message body. Parse runs the inherited request parser
 * on the headers, reads an x-sessioncookie line, and decodes base64 pieces of the body into
 * DecodedRequest. ToString re-encodes that list after the inherited text, and the GET and POST
 * subclasses reuse its constructors.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quasaren.Net.TorreTo.Common;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// CmdHttp - wraps around a RTSP request which arrived by HTTP protocol (cloakked). 
    /// </summary>
    public class CmdHttp : RtspRequest {
        protected List<RtspRequest> decodedRequest = new List<RtspRequest>();
        private String sessionCookie;

        public String SessionCookie {
            get {
                return sessionCookie;
            }
            set {
                sessionCookie = value;
            }
        }
        
        /// <summary>
        /// This should not be called directly, Http GET or Post should be used.
        /// </summary>
        public CmdHttp() {
            this.MethodType = MethodTypes.GET;
        }

        protected CmdHttp(URL url)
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
        /// The cast picks the URL constructor, since a bare null would match both the URL and
        /// RtspRequest overloads; req must carry a RequestLine, because its URL is copied.
        /// </summary>
        public CmdHttp(RtspRequest req)
            : this((URL)null) {
            if ( req != null) {
                this.decodedRequest.Add(req);
                this.RequestLine.RequestURL = req.RequestLine.RequestURL;
            }
        }

        public List<RtspRequest> DecodedRequest {
            get {
                return decodedRequest;
            }
            set {
                decodedRequest = value;
            }
        }

        /// <summary>
        /// When the inherited parser returns a count below 1, this returns 0 and reads nothing
        /// else; otherwise only the first header line containing x-sessioncookie, matched
        /// case-sensitively, sets SessionCookie to all text after its first colon, untrimmed.
        /// </summary>
        public override int Parse(ref String stringToparse) {
            int c = base.Parse(ref stringToparse);
            if (c < 1)
                return 0;
            foreach (String sp in headerStringList) {
                if (sp.Contains("x-sessioncookie")) {
                    int pos = sp.IndexOf(":");
                    if (pos > 0)
                        sessionCookie = sp.Substring(pos+1);
                    break;
                }
            }

            if (Content != null) {
                // look for an =
                List<String> sl = new List<string>();

                try {
                    // Splitting on '=' separates base64 blocks sent back to back at their padding:
                    // text of the form A=B== splits into A, B and two empty pieces, while text
                    // without '=' is decoded whole.
                    String[] retVal = Content.Split('=');
                    if (retVal  != null)
                        if (retVal.Length> 1) {
                            foreach (String pps in retVal) {
                                sl.Add(pps);
                            }
                        }
                }
                catch {
                }
                if (sl.Count == 0)
                    sl.Add(Content);
                foreach (String s in sl) {
                    String sa = s;
                    // Pads each piece to a multiple of four, so a 6-character piece gets two '='
                    // and reaches 8; pieces of four characters or fewer after padding, empty ones
                    // included, fail the length test and are skipped.
                    while (sa.Length % 4 != 0)
                        sa += "=";
                    if (sa.Length > 4) {
                        String tp = ParserHelper.DecodeFrom64(sa);
                        // An empty decode returns at once, so any later pieces are dropped.
                        if (String.IsNullOrEmpty(tp))
                            return c;
                        RtspRequest rq = new RtspRequest();
                        if (rq.Parse(ref tp) > 0)
                            decodedRequest.Add(rq);

                    }
                }
            }
            return c;
        }
        
        /// <summary>
        /// Appends to the inherited text the base64 of every decoded request's text, joined end to
        /// end.
        /// </summary>
        override public String ToString() {
            StringBuilder sb = new StringBuilder(base.ToString());
            if (decodedRequest != null) {
                String send = String.Concat(decodedRequest);
                sb.Append(ParserHelper.EncodeTo64(send));
            }
            return sb.ToString();
        }
    }
}
