/*
 * Builds the packet that opens a time-range playback task on one channel. It holds a header and
 * the inherited command block with command type 2051. An ECMS_PACKCMD_EXTEND_TASK marked
 * TASKSTATE_TYPE_START follows, then a REC_DATA_SEARCH with the span in Unix seconds and a
 * NET_STREAM_CTRL_INFO for the channel. Subclasses choose the span, and IsPreviewStream switches
 * both the event mask and the first reserve byte.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request;

internal abstract class RequestPlaybackSelectTime : RequestCommonPlaybackTime
{
    private DateTime _timeEnd;
    /// <summary>
    /// The end time of the playback.
    /// </summary>
    public DateTime TimeEnd => _timeEnd;

    /// <summary>
    /// This overload draws a new task guid, so each instance built through it names a distinct
    /// task.
    /// </summary>
    public RequestPlaybackSelectTime(
        INvr6kLiveStreamCore liveStream,
        DateTime timeStart,
        DateTime timeEnd,
        System.Guid routeGuid)
          : this(liveStream,
              timeStart,
              timeEnd,
              Guid.NewGuid(),
              routeGuid)
    {

    }

    public RequestPlaybackSelectTime(
        INvr6kLiveStreamCore liveStream,
        DateTime timeStart, 
        DateTime timeEnd,
        System.Guid playbackTaskGuid,
        System.Guid routeGuid)
        : base(liveStream, timeStart, playbackTaskGuid, routeGuid)
    {
        _timeEnd = timeEnd;
    }

    public override List<byte> CreateRequest()
    {
        List<byte> packageRequest = new List<byte>();
        // dataLen includes the extension struct, while dwDataLen below counts only the search and
        // stream structs.
        TVT_NET_DATA_HEAD tvtNetDataHead = new TVT_NET_DATA_HEAD()
        {
            debugHead = DEBUG_HEAD,
            dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK)) + Marshal.SizeOf(typeof(REC_DATA_SEARCH)) + Marshal.SizeOf(typeof(NET_STREAM_CTRL_INFO)))
        };
        pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
        pPackCmd.byExtendInfo = 2;
        pPackCmd.byHasReply = 1;
        pPackCmd.dwCmdType = 2051u;
        pPackCmd.dwCmdID = CmdID;
        pPackCmd.dwDataLen = Marshal.SizeOf(typeof(REC_DATA_SEARCH)) + Marshal.SizeOf(typeof(NET_STREAM_CTRL_INFO));
        ECMS_PACKCMD_EXTEND_TASK ecmsPackcmdExtendTask = new ECMS_PACKCMD_EXTEND_TASK
        {
            cmdextend =
            {
                guidLink = RouteGuid,
                sourceID = Device.LoginInfo.nodeID,
                destID = Device.LoginInfo.remoteNodeID,
                byDirect = 2
            },
            taskguid = TaskGuid,
        };

        // The channel number is read as an Int32 from the guid's first four bytes. Example: guid
        // 00000003-… gives 3 on a little-endian machine, so chNO becomes 2.
        byte[] byteArray = Channel.guid.ToByteArray();
        int iChNum = BitConverter.ToInt32(byteArray, 0);
        // ToUniversalTime treats an Unspecified kind as local time. Subtracting 1970-01-01 then
        // yields Unix seconds, with the fraction cut off by the cast. Example: 1970-01-02 00:00
        // UTC gives 86400.
        var startTs = TimeStart.ToUniversalTime();
        var endTs = TimeEnd.ToUniversalTime();
        ecmsPackcmdExtendTask.wisStart = TASKSTATE_TYPE.TASKSTATE_TYPE_START;
        // The event mask is 15 for a preview stream and 64 | 15 = 79 otherwise.
        var recDataSearch = new REC_DATA_SEARCH()
        {
            dwStartTime = (uint)startTs.Subtract(new DateTime(1970, 1, 1)).TotalSeconds,
            dwEndTime = (uint)endTs.Subtract(new DateTime(1970, 1, 1)).TotalSeconds,
            uEventTypeMASK = (ushort)((IsPreviewStream ? 0 : 64) | 15),
            byChannelCount = 1
        };
        // chNO is one below the guid-derived number, so a number of 0 casts to 255 in an unchecked
        // context.
        NET_STREAM_CTRL_INFO netStreamCtrlInfo = new NET_STREAM_CTRL_INFO()
        {
            nodeID = {
              nodeID_GUID = Channel.guid
            },
            streamType = 7,
            byPlayAudio = 1,
            chNO = (byte)(iChNum - 1),
            byReserve = [IsPreviewStream ? (byte)0 : (byte)1, 0]
        };
        // Append order matches the sum in dataLen.
        packageRequest.AddRange(tvtNetDataHead.StructureToByteArray());
        packageRequest.AddRange(pPackCmd.StructureToByteArray());
        packageRequest.AddRange(ecmsPackcmdExtendTask.StructureToByteArray());
        packageRequest.AddRange(recDataSearch.StructureToByteArray());
        packageRequest.AddRange(netStreamCtrlInfo.StructureToByteArray());
        return packageRequest;
    }
}
