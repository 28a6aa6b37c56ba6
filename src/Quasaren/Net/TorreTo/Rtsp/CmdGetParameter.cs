/*
 * Builds an RTSP GET_PARAMETER request; the parameterless constructor only sets the method type,
 * for parsing, and the URL constructor chains to it before filling URL, RTSP version and method
 * name.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// RTSP get parameter response
    /// </summary>
    public class CmdGetParameter:RtspRequest {

        public CmdGetParameter() {
            MethodType = MethodTypes.GET_PARAMETER;
        }

        public CmdGetParameter(URL url)
            : this() {
            try {
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "GET_PARAMETER";
            }
            finally {
            }
        }
    }
}
