/*
 * Builds a stream-control packet for a talkback task. It marshals a data head, a command header, a
 * routing block tied to the task and a stream control record into one byte list, in that order.
 * CreateRequest uses the channel, login node ids, task and route GUIDs given to the constructor,
 * together with pPackCmd, DEBUG_HEAD, ECMS_NET_PROTOCOL_VER and CmdID inherited from Request.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    internal class RequestTalkBackStop : Request
    {
        private ChannelList chanell;
        private ECMS_LOGIN_SUCCESS_INFO plogin;
        private Guid TaskGuid;
        private ECMS_STREAM_TYPE streamType;
        private Guid routeGuid;

        public RequestTalkBackStop(ChannelList chanel, ECMS_LOGIN_SUCCESS_INFO plogin,
            Guid TaskGuid, Guid RouteGuid, ECMS_STREAM_TYPE streamType)
        {
            this.chanell = chanel;
            this.plogin = plogin;
            this.TaskGuid = TaskGuid;
            this.streamType = streamType;
            routeGuid = RouteGuid;
        }


        public override List<byte> CreateRequest()
        {
            var bytes = new List<byte>();
            Guid returnGuid = Guid.NewGuid();
            TVT_NET_DATA_HEAD pHead = new TVT_NET_DATA_HEAD();
            pHead.debugHead = DEBUG_HEAD;
            // dataLen counts everything after the head: command header, task routing block and
            // stream control record. A size change in any of the three structs updates it
            // automatically.
            pHead.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK)) + Marshal.SizeOf(typeof(NET_STREAM_CTRL_INFO)));
            pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            // Value 2 (bit 1) is the extension code sent together with the task routing block that
            // follows the command header.
            pPackCmd.byExtendInfo = 1 << 1;
            pPackCmd.byHasReply = 1;
            pPackCmd.dwCmdType = 1794u;
            pPackCmd.dwCmdID = this.CmdID;
            // dwDataLen covers only the stream control payload, not the routing block in front of
            // it.
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(NET_STREAM_CTRL_INFO));

            NET_STREAM_CTRL_INFO NetStreamCtrlInfo = new NET_STREAM_CTRL_INFO();
            NetStreamCtrlInfo.nodeID.nodeID_GUID = chanell.guid;
            // The logical channel index is narrowed to a byte, so 257 becomes 1.
            NetStreamCtrlInfo.chNO = (byte)chanell.chlIndex;
            NetStreamCtrlInfo.streamType = 8u;

            ECMS_PACKCMD_EXTEND_TASK ecmsPackCmdExtendTask = new ECMS_PACKCMD_EXTEND_TASK();
            ecmsPackCmdExtendTask.cmdextend.guidLink = routeGuid;
            ecmsPackCmdExtendTask.cmdextend.sourceID = this.plogin.nodeID;
            ecmsPackCmdExtendTask.cmdextend.destID = this.plogin.remoteNodeID;
            ecmsPackCmdExtendTask.cmdextend.wbyDirect = ROUTE_DIRECT_DEF.FROM_SOURCE_TO_DEST;
            ecmsPackCmdExtendTask.taskguid = this.TaskGuid;
            ecmsPackCmdExtendTask.wisStart = TASKSTATE_TYPE.TASKSTATE_TYPE_DATA;   //停止开始都是一样

            // The append order must match the dataLen sum and the receiver's layout: head,
            // command, routing, then payload.
            bytes.AddRange(Utils.StructureToByteArray(pHead));
            bytes.AddRange(Utils.StructureToByteArray(pPackCmd));
            bytes.AddRange(Utils.StructureToByteArray(ecmsPackCmdExtendTask));
            bytes.AddRange(Utils.StructureToByteArray(NetStreamCtrlInfo));

            return bytes;
        }
    }
}
