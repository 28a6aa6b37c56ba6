/*
 * Builds the fixed-size binary packet that sends a record index value on an existing playback
 * task, with no XML or encryption involved. The route GUID, the task GUID and the device node IDs
 * come from the RequestCommonPlayback base. The index is the only per-request value.
 */
using System;
using System.Collections.Generic;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    class RequestRecIndex : RequestCommonPlayback
    {
        private uint _dwIndexValue;

        public RequestRecIndex(INvr6kLiveStreamCore liveStream, uint dwIndexValue, Guid playbackTask,
            Guid routeGuid)
            : base(liveStream, playbackTask, routeGuid)
        {
            _dwIndexValue = dwIndexValue;
        }

        public override List<byte> CreateRequest()
        {
            List<byte> data = new List<byte>();

            // dataLen covers the command header, the task block and the index structure, while
            // dwDataLen below counts the index structure alone.
            TVT_NET_DATA_HEAD DataPacketHead = new TVT_NET_DATA_HEAD
            {
                debugHead = DEBUG_HEAD,
                dataLen = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ECMS_PACKCMD)) +
                                 System.Runtime.InteropServices.Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK)) +
                                 System.Runtime.InteropServices.Marshal.SizeOf(typeof(REPLY_INDEX_INFO)))
            };

            pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0x02; //sdk TCPCLIENT_EXTENDINFO_TASK = 0x2,///<pPackCmd_extend is ECMS_PACKCMD_EXTEND_TASK
            // The reply flag is cleared here, while the API config requests set it to 1.
            pPackCmd.byHasReply = 0x0;
            pPackCmd.dwCmdType = 0x00000808;  //#define ECMS_MOB_CTRL_FILE_INDEX        0x00000808
            pPackCmd.dwDataLen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(REPLY_INDEX_INFO));
            pPackCmd.dwCmdID = 0x00000000;    //not used

            ECMS_PACKCMD_EXTEND_TASK pPackCmdExTask = new ECMS_PACKCMD_EXTEND_TASK();
            pPackCmdExTask.cmdextend.guidLink = RouteGuid;
            // Source and destination are the local and remote node IDs taken from the device's
            // login info.
            pPackCmdExTask.cmdextend.sourceID = Device.LoginInfo.nodeID;
            pPackCmdExTask.cmdextend.destID = Device.LoginInfo.remoteNodeID;
            pPackCmdExTask.cmdextend.byDirect = 2; //Stream superfluity client to device
            pPackCmdExTask.taskguid = TaskGuid;
            // Marks the packet as data on a running task, whereas the rewind request uses
            // TASKSTATE_TYPE_START.
            pPackCmdExTask.wisStart = TASKSTATE_TYPE.TASKSTATE_TYPE_DATA;

            REPLY_INDEX_INFO ReplayIndexInfo = new REPLY_INDEX_INFO();
            ReplayIndexInfo.dwIndexValue = _dwIndexValue;

            // The order must match byExtendInfo 0x02: the task block sits between the command
            // header and the index payload.
            data.AddRange(Utils.StructureToByteArray(DataPacketHead));
            data.AddRange(Utils.StructureToByteArray(pPackCmd));
            data.AddRange(Utils.StructureToByteArray(pPackCmdExTask));
            data.AddRange(Utils.StructureToByteArray(ReplayIndexInfo));

            return data;
        }

        public override string ToString()
        {
            return $"{base.ToString()} index={_dwIndexValue}";
        }
    }
}
