/*
 * Base for key-frame playback control packets, whose subclasses differ only in the command they
 * pass in. CreateRequest writes a header, then the inherited command block with that command as
 * dwCmdType. Next comes an ECMS_PACKCMD_EXTEND_TASK that routes the task from the login's local
 * node to its remote node. TimeStart comes last as a FILETIME. Route, task guid, device and start
 * time come from RequestCommonPlaybackTime.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using FILETIME = Quasaren.Vss.Devices.Nvr6kClient.Native.FILETIME;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request;

internal abstract class RequestPlaybackKeyFrame : RequestCommonPlaybackTime
{
    /// <summary>
    /// Written into dwCmdType on every CreateRequest.
    /// </summary>
    private NET_PROTOCOL_CMD_DEF _command;

    public RequestPlaybackKeyFrame(
        INvr6kLiveStreamCore liveStream, 
        NET_PROTOCOL_CMD_DEF command, 
        System.DateTime selectDay,
        System.Guid playbackTask, 
        System.Guid routeGuid) 
        : base(liveStream, selectDay, playbackTask, routeGuid)
    {
        _command = command;
    }
    
    public override List<byte> CreateRequest()
    {
        List<byte> packageRequest = new List<byte>();
        // The header length includes the extension struct, but dwDataLen below counts only the
        // FILETIME.
        TVT_NET_DATA_HEAD tvtNetDataHead = new TVT_NET_DATA_HEAD()
        {
            debugHead = DEBUG_HEAD,
            dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) 
                      + Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK)) 
                      + Marshal.SizeOf(typeof(FILETIME)))
        };
        pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
        // byExtendInfo is 2 wherever an ECMS_PACKCMD_EXTEND_TASK follows the command block, as in
        // RequestPlaybackSelectTime.
        pPackCmd.byExtendInfo = 2;
        // No reply is requested here, unlike the select-time request.
        pPackCmd.byHasReply = 0;
        pPackCmd.dwCmdType = (uint)_command;
        pPackCmd.dwCmdID = CmdID;
        pPackCmd.dwDataLen = Marshal.SizeOf(typeof(FILETIME));
        // The task state is TASKSTATE_TYPE_DATA, whereas the select-time request sends
        // TASKSTATE_TYPE_START.
        ECMS_PACKCMD_EXTEND_TASK ecmsPackcmdExtendTask = new ECMS_PACKCMD_EXTEND_TASK()
        {
            cmdextend = {
                guidLink = RouteGuid,
                sourceID = Device.LoginInfo.nodeID,
                destID = Device.LoginInfo.remoteNodeID,
                byDirect = 2},
            taskguid = TaskGuid,
            wisStart = TASKSTATE_TYPE.TASKSTATE_TYPE_DATA,
        };
        FILETIME selectDayTimestamp = new FILETIME()
        {
            Time = TimeStart
        };
        packageRequest.AddRange(tvtNetDataHead.StructureToByteArray());
        packageRequest.AddRange(pPackCmd.StructureToByteArray());
        packageRequest.AddRange(ecmsPackcmdExtendTask.StructureToByteArray());
        packageRequest.AddRange(selectDayTimestamp.StructureToByteArray());
        return packageRequest;
    }
}
