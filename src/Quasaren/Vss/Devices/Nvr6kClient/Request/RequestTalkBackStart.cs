/*
 * Builds the binary command that starts a talkback task with the remote node. The body is made
 * entirely of marshalled structs: data head, member pack command, task extension and stream
 * control block. The task extension names the route, the local and remote nodes, the direction and
 * the task guid. The stream control block is aimed at the remote node rather than at a channel.
 */
using Seldelor.Utilities;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    class RequestTalkBackStart : Request
    {
        ChannelList chanell;
        ECMS_LOGIN_SUCCESS_INFO plogin;
        Guid TaskGuid;
        private ECMS_STREAM_TYPE streamType;
        Guid routeGuid;

        public RequestTalkBackStart(ChannelList chanel, ECMS_LOGIN_SUCCESS_INFO plogin, Guid TaskGuid, Guid RouteGuid, ECMS_STREAM_TYPE streamType)
        {
            chanell = chanel;
            this.plogin = plogin;
            this.TaskGuid = TaskGuid;
            this.streamType = streamType;
            routeGuid = RouteGuid;
        }

        public override List<byte> CreateRequest()
        {
            List<byte> newList = new List<byte>();
            Guid guid = Guid.NewGuid();

            TVT_NET_DATA_HEAD TvtDataHead = new TVT_NET_DATA_HEAD();
            TvtDataHead.debugHead = DEBUG_HEAD;
            // dataLen counts the pack command, the task extension and the control block, while
            // dwDataLen below counts only the control block.
            TvtDataHead.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK)) + Marshal.SizeOf(typeof(NET_STREAM_CTRL_INFO)));

            pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 2;
            pPackCmd.byHasReply = 1;
            pPackCmd.dwCmdType = 0x701;
            // This is a post-increment: the current CmdID is sent and CmdID then advances by one,
            // so the next request gets a new id.
            pPackCmd.dwCmdID = CmdID++;
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(NET_STREAM_CTRL_INFO));

            NET_STREAM_CTRL_INFO ctrl = new NET_STREAM_CTRL_INFO();
            ctrl.nodeID.nodeID_GUID = plogin.remoteNodeID;
            ctrl.byReserve = new byte[2];
            ctrl.streamType = 8;

            ECMS_PACKCMD_EXTEND_TASK cmdextend = new ECMS_PACKCMD_EXTEND_TASK();
            cmdextend.cmdextend.guidLink = routeGuid;
            cmdextend.cmdextend.sourceID = plogin.nodeID;
            cmdextend.cmdextend.destID = plogin.remoteNodeID;
            cmdextend.cmdextend.wbyDirect = ROUTE_DIRECT_DEF.FROM_SOURCE_TO_DEST;
            cmdextend.byReserver1 = "\0\0\0";
            cmdextend.cmdextend.byReserver1 = "\0\0\0";
            cmdextend.taskguid = TaskGuid;
            // TASKSTATE_TYPE_START marks this as a task start, where RequestStopLive sends
            // TASKSTATE_TYPE_DATA for its task.
            cmdextend.wisStart = TASKSTATE_TYPE.TASKSTATE_TYPE_START;



            // The sizes summed in dataLen must match what is appended after the head here: pack
            // command, extension and control block, in that order.
            newList.AddRange(Utils.StructureToByteArray(TvtDataHead));
            newList.AddRange(Utils.StructureToByteArray(pPackCmd));
            newList.AddRange(Utils.StructureToByteArray(cmdextend));
            newList.AddRange(Utils.StructureToByteArray(ctrl));

            return newList;
        }
    }
}
