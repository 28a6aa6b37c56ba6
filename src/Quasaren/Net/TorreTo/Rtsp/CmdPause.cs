/*
 * Builds an RTSP PAUSE request; the parameterless constructor only sets the method type, and the
 * URL constructor chains to it before building an RTSP/1.0 request line.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    public class CmdPause:RtspRequest {

        public CmdPause() {
            MethodType = MethodTypes.PAUSE;
        }

        public CmdPause(URL url) : this() {
            try {
                
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "PAUSE";
            }
            finally {
            }
        }
    }
}
