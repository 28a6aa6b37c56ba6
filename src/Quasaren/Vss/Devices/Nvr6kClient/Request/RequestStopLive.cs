/*
 * Builds the binary command that stops a live stream task on one channel. Unlike the XML requests,
 * the body is a fixed set of marshalled structs. They are the data head, the member pack command,
 * an extended task block and a stream control block naming the channel. The task block ties
 * together the route, the source node, the destination channel and the task guid.
 */
using Seldelor.Utilities;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    class RequestStopLive : Request
    {
        ChannelList chanell;
        ECMS_LOGIN_SUCCESS_INFO plogin;
        Guid TaskGuid;
        private ECMS_STREAM_TYPE streamType;
        Guid routeGuid;

        public RequestStopLive(ChannelList chanel, ECMS_LOGIN_SUCCESS_INFO plogin, Guid TaskGuid,Guid RouteGuid, ECMS_STREAM_TYPE streamType)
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
            
            TVT_NET_DATA_HEAD TvtDataHead = new TVT_NET_DATA_HEAD();
            TvtDataHead.debugHead = DEBUG_HEAD;
            // dataLen covers the pack command, the task extension and the control block; dwDataLen
            // below counts only the control block.
            TvtDataHead.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK)) + Marshal.SizeOf(typeof(NET_STREAM_CTRL_INFO)));

            pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 2;
            pPackCmd.byHasReply = 1;
            pPackCmd.dwCmdType = 0x502;
            // CmdID is sent as it is, without the increment that RequestTalkBackStart applies.
            pPackCmd.dwCmdID = CmdID;
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(NET_STREAM_CTRL_INFO));

            NET_STREAM_CTRL_INFO ctrl = new NET_STREAM_CTRL_INFO();
            ctrl.nodeID.nodeID_GUID = chanell.guid;
            // The cast keeps only the low 8 bits in an unchecked context, so a channel index of
            // 256 would be sent as 0.
            ctrl.chNO = (Byte)chanell.chlIndex;

            ECMS_PACKCMD_EXTEND_TASK cmdextend = new ECMS_PACKCMD_EXTEND_TASK();
            cmdextend.cmdextend.guidLink = routeGuid;
            cmdextend.cmdextend.sourceID = plogin.nodeID;
            // destID is copied from the control block, so the task extension and the control block
            // target the same channel guid.
            cmdextend.cmdextend.destID = ctrl.nodeID.nodeID_GUID;
            cmdextend.cmdextend.byDirect = 2;
            cmdextend.taskguid = TaskGuid;
            cmdextend.wisStart = TASKSTATE_TYPE.TASKSTATE_TYPE_DATA;



            newList.AddRange(Utils.StructureToByteArray(TvtDataHead));
            newList.AddRange(Utils.StructureToByteArray(pPackCmd));
            newList.AddRange(Utils.StructureToByteArray(cmdextend));
            newList.AddRange(Utils.StructureToByteArray(ctrl));


            return newList;
        }
    }
}
