using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    /// <summary>
    /// Starts a live task of a channel: the main or sub stream's video, or its audio. The recorder
    /// then sends the task's frames until RequestStopLive names the same task.
    /// </summary>
    class RequestPlayLive : Request
    {
        ChannelList chanell;
        ECMS_LOGIN_SUCCESS_INFO plogin;
        Guid TaskGuid;
        private ECMS_STREAM_TYPE streamType;
        Guid routeGuid;

        public RequestPlayLive(ChannelList chanel, ECMS_LOGIN_SUCCESS_INFO plogin, Guid TaskGuid, Guid RouteGuid, ECMS_STREAM_TYPE streamType)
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
            TvtDataHead.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK)) + Marshal.SizeOf(typeof(NET_STREAM_CTRL_INFO)));

            pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 2;
            pPackCmd.byHasReply = 1;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_LIVE_STREAM_START;
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(NET_STREAM_CTRL_INFO));

            NET_STREAM_CTRL_INFO ctrl = new NET_STREAM_CTRL_INFO();
            ctrl.nodeID.nodeID_GUID = chanell.guid;
            ctrl.streamType = (uint)streamType;
            ctrl.byPlayAudio = (byte)(streamType == ECMS_STREAM_TYPE.LIVE_AUDIO_STREAM ? 1 : 0);
            ctrl.chNO = (Byte)chanell.chlIndex;
            ctrl.byReserve = new byte[2];

            ECMS_PACKCMD_EXTEND_TASK cmdextend = new ECMS_PACKCMD_EXTEND_TASK();
            cmdextend.cmdextend.guidLink = routeGuid;
            cmdextend.cmdextend.sourceID = plogin.nodeID;
            cmdextend.cmdextend.destID = ctrl.nodeID.nodeID_GUID;
            cmdextend.cmdextend.byDirect = 2;
            cmdextend.taskguid = TaskGuid;
            cmdextend.wisStart = TASKSTATE_TYPE.TASKSTATE_TYPE_START;

            newList.AddRange(Utils.StructureToByteArray(TvtDataHead));
            newList.AddRange(Utils.StructureToByteArray(pPackCmd));
            newList.AddRange(Utils.StructureToByteArray(cmdextend));
            newList.AddRange(Utils.StructureToByteArray(ctrl));

            return newList;
        }
    }
}
