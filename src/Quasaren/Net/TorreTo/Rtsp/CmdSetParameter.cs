/*
 * Builds an RTSP SET_PARAMETER request; the URL constructor chains to the parameterless one, which
 * sets the method type, then fills URL, RTSP version and method name.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    public class CmdSetParameter:RtspRequest {
        public CmdSetParameter() {
            MethodType = MethodTypes.SET_PARAMETER;
        }

        public CmdSetParameter(URL url)
            : this() {
            try {
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "SET_PARAMETER";
            }
            finally {
            }
        }
    }
}
