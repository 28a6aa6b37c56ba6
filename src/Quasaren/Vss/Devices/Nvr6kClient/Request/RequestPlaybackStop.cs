/*
 * Builds the packet that stops a playback task: a data head, a pack command with command type
 * 2055, a task extension that names the task by TaskGuid in data state, a search struct with only
 * the channel count set, and then stream control info for the channel. The constructor passes the
 * task and route GUIDs unchanged to the base class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request;

/// <summary>
/// Stops the playback task named by the task GUID, in the same layout used to open it.
/// </summary>
internal class RequestPlaybackStop : RequestCommonPlayback
{
    public RequestPlaybackStop(
        INvr6kLiveStreamCore liveStream,
        System.Guid playbackTask,
        System.Guid routeGuid)
        : base(liveStream, playbackTask, routeGuid)
    {
    }
    public override List<byte> CreateRequest()
    {
        List<byte> packageRequest = new List<byte>();
        // dataLen covers the pack command, the task extension and both payload structs, but not
        // the data head itself.
        TVT_NET_DATA_HEAD tvtNetDataHead = new TVT_NET_DATA_HEAD()
        {
            debugHead = DEBUG_HEAD,
            dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK)) + Marshal.SizeOf(typeof(REC_DATA_SEARCH)) + Marshal.SizeOf(typeof(NET_STREAM_CTRL_INFO)))
        };
        pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
        pPackCmd.byExtendInfo = 2;
        pPackCmd.byHasReply = 1;
        pPackCmd.dwCmdType = 2055u;
        pPackCmd.dwCmdID = CmdID;
        // dwDataLen leaves out the task extension, so it is smaller than dataLen by that struct's
        // size.
        pPackCmd.dwDataLen = Marshal.SizeOf(typeof(REC_DATA_SEARCH)) + Marshal.SizeOf(typeof(NET_STREAM_CTRL_INFO));
        ECMS_PACKCMD_EXTEND_TASK ecmsPackcmdExtendTask = new ECMS_PACKCMD_EXTEND_TASK
        {
            cmdextend = { guidLink = RouteGuid, sourceID = Device.LoginInfo.nodeID, destID = Device.LoginInfo.remoteNodeID, byDirect = 2 },
            taskguid = TaskGuid,
            wisStart = TASKSTATE_TYPE.TASKSTATE_TYPE_DATA
        };
        // Time range and mask stay zero; only the channel count is set.
        var recDataSearch = new REC_DATA_SEARCH
        {
            byChannelCount = 1
        };
        byte[] byteArray = Channel.guid.ToByteArray();
        // Same channel decoding as when opening: the first four GUID bytes, minus one for chNO.
        int iChNum = BitConverter.ToInt32(byteArray, 0);
        // For a channel GUID beginning 00000003, iChNum is 3 and chNO is 2. A value of 0 would
        // wrap chNO to 255.
        NET_STREAM_CTRL_INFO netStreamCtrlInfo = new NET_STREAM_CTRL_INFO
        {
            nodeID = { nodeID_GUID = Channel.guid },
            streamType = 7,
            byPlayAudio = 1,
            chNO = (byte)(iChNum - 1),
            byReserve = [236, 0]
        };
        // The append order must match the order of the structs summed in dataLen.
        packageRequest.AddRange(tvtNetDataHead.StructureToByteArray());
        packageRequest.AddRange(pPackCmd.StructureToByteArray());
        packageRequest.AddRange(ecmsPackcmdExtendTask.StructureToByteArray());
        packageRequest.AddRange(recDataSearch.StructureToByteArray());
        packageRequest.AddRange(netStreamCtrlInfo.StructureToByteArray());
        return packageRequest;
    }
}
