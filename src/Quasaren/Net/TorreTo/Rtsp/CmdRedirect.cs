namespace Quasaren.Net.TorreTo.Rtsp {

    /// <summary>
    /// RTSPReponseRedirect class -- response out of a string and creating one
    /// </summary>
    internal class CmdRedirect:RtspRequest {
        
        /// <summary>
        /// Central Constructor
        /// </summary>
        public CmdRedirect() {            
        }
    }
}
