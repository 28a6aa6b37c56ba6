/*
 * Builds a request whose method line reads PING with the RTSP version; the empty constructor
 * serves parsing, and the URL constructor chains to it to set MethodTypes.PING before filling the
 * request line.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtsp {
    /// <summary>
    /// RTSP Get option, used as a ping - alive message.
    /// </summary>
    public class CmdPing:RtspRequest {
        
        public CmdPing() {
            MethodType = MethodTypes.PING;
        }

        public CmdPing(URL url) : this() {
            try {
                
                this.RequestLine = new HFRequest();
                this.RequestLine.RequestURL = url;
                this.RequestLine.Version = Constants.RTSPVersion;
                this.RequestLine.MethodName = "PING";
            }
            finally {
            }
        }
    }
}
