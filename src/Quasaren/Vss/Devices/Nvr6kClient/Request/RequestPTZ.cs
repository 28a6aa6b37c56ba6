using System.Collections.Generic;
using System.Runtime.InteropServices;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    /// <summary>
    /// One PTZ command of a channel (move, stop, preset, cruise...) in the binary PTZ control
    /// info; no reply is asked for. The control info has no XML payload, so an encrypted session
    /// sends it as it is.
    /// </summary>
    class RequestPTZ : Request
    {
        private N6kChannel channel;
        private NET_PTZ_CTRL_INFO ptz;

        public RequestPTZ(N6kChannel channel, NET_PTZ_CTRL_INFO ptz, DataEncrypt encrypt = null)
        {
            this.channel = channel;
            this.ptz = ptz;
        }

        public override List<byte> CreateRequest()
        {
            TVT_NET_DATA_HEAD DataPacketHead = new TVT_NET_DATA_HEAD();
            DataPacketHead.debugHead = DEBUG_HEAD;
            DataPacketHead.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(NET_PTZ_CTRL_INFO)));

            pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0;
            pPackCmd.byHasReply = 0;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_PTZ_CTRL;
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(NET_PTZ_CTRL_INFO));

            List<byte> data = new List<byte>();
            data.AddRange(Utils.StructureToByteArray(DataPacketHead));
            data.AddRange(Utils.StructureToByteArray(pPackCmd));
            data.AddRange(Utils.StructureToByteArray(ptz));
            return data;
        }

        public override string ToString()
        {
            return $"{base.ToString()} {channel} {ptz.PtzAction}";
        }
    }
}
