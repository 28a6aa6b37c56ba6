/*
 * Builds a binary packet that starts a playback task at the recording time of the last key frame,
 * using command 0x80D with a task extension block. CreateRequest reads only dev, RouteGuid,
 * PlaybackTask, LastKeyFrame and the inherited CmdID. The other constructor arguments are just
 * kept on fields.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Collections.Generic;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    class RequestRewind : Request
    {
        public Guid g;
        private INvr6kClientCore dev;
        private Guid RouteGuid;
        DateTime selectDay;
        ChannelList ActiveChanell;
        private Guid TaskGuid;
        private Guid PlaybackTask;
        public bool IsPreviewStream
        {
            get;
            set;
        }
        private STREAM_HEADER_INFO LastKeyFrame;
        /// <summary>
        /// The ref on dev would only let the constructor reassign the caller's variable; the field
        /// keeps the reference as it was at construction.
        /// </summary>
        public RequestRewind(ref INvr6kClientCore dev, Guid RouteGuid, DateTime selectDay, ChannelList ActiveChanell,
            Guid TaskGuid, Guid PlaybackTask, STREAM_HEADER_INFO LastKeyFrame)
        {
            this.dev = dev;
            this.RouteGuid = RouteGuid;
            this.selectDay = selectDay;
            this.ActiveChanell = ActiveChanell;
            this.TaskGuid = TaskGuid;
            this.PlaybackTask = PlaybackTask;
            this.LastKeyFrame = LastKeyFrame;
        }

        public override List<byte> CreateRequest()
        {
            List<byte> data = new List<byte>();

            // The payload is one FILETIME, so dataLen is sizeof(ECMS_PACKCMD) +
            // sizeof(ECMS_PACKCMD_EXTEND_TASK) + sizeof(FILETIME), while dwDataLen below counts
            // the FILETIME alone.
            TVT_NET_DATA_HEAD DataPacketHead = new TVT_NET_DATA_HEAD
            {
                debugHead = DEBUG_HEAD,
                dataLen = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ECMS_PACKCMD)) +
                                 System.Runtime.InteropServices.Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK)) +
                                 System.Runtime.InteropServices.Marshal.SizeOf(typeof(FILETIME)))
            };

            pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0x02;
            pPackCmd.byHasReply = 0x0;
            pPackCmd.dwCmdType = 0x0000080D;
            // CmdID comes from the base Request; the index request sends 0 in this field instead.
            pPackCmd.dwCmdID = CmdID;
            pPackCmd.dwDataLen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(FILETIME)); //sizeof FILETIME

            ECMS_PACKCMD_EXTEND_TASK pPackCmdExTask = new ECMS_PACKCMD_EXTEND_TASK();
            pPackCmdExTask.cmdextend.guidLink = RouteGuid;
            pPackCmdExTask.cmdextend.sourceID = dev.LoginInfo.nodeID;
            pPackCmdExTask.cmdextend.destID = dev.LoginInfo.remoteNodeID;
            pPackCmdExTask.cmdextend.byDirect = 2; //Stream superfluity client to device
            // The task is identified by PlaybackTask rather than TaskGuid and carries the START
            // state.
            pPackCmdExTask.wisStart = TASKSTATE_TYPE.TASKSTATE_TYPE_START;
            pPackCmdExTask.taskguid = PlaybackTask;

            data.AddRange(Utils.StructureToByteArray(DataPacketHead));
            data.AddRange(Utils.StructureToByteArray(pPackCmd));
            data.AddRange(Utils.StructureToByteArray(pPackCmdExTask));
            // ftRecTime must marshal to exactly sizeof(FILETIME) bytes, since both length fields
            // assume that size.
            data.AddRange(Utils.StructureToByteArray(LastKeyFrame.ftRecTime));
            return data;
        }
    }
}
