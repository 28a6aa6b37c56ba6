/*
 * A client session whose RTSP messages are RtspMessageZenvolin, so EXT_CMD and EXT_SUBSESSION_CMD
 * resolve to CmdExt and CmdExtSub. It also builds those two commands with the session's base
 * headers, the subsession one on remoteURL.Clone().
 */
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Net.RtspClient;


namespace Quasaren.Devices.Zenvolin.Rtsp
{
    public class ZenvolinSession : ClientSession
    {
        public ZenvolinSession()
            : base() 
        {            
        }

        protected override RtspMessage CreateRtspMessage()
        {
            return new RtspMessageZenvolin();
        }

        public CmdExt CreateExt()
        {
            CmdExt msg = new CmdExt(this.remoteURL);
            AddBaseHeaders(msg);
            return msg;
        }

        public CmdExtSub CreateExtSub()
        {
            CmdExtSub msg = new CmdExtSub(this.remoteURL.Clone());
            AddBaseHeaders(msg);
            return msg;
        }
    }
}
