/*
 * Builds a binary record-search packet with no XML body. It holds a header, the inherited command
 * block with command type 2049, and a REC_DATA_SEARCH for the given span and event mask. A
 * NET_REC_EVENT_CTRL_INFO naming the channel by guid comes last. The constructor parameters are
 * captured directly, and each call builds a fresh packet from them.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request;

internal class RequestPlaybackAll(int startTimestamp, int endTimestamp, ushort MASK, System.Guid Channel) 
    : Nvr6kClient.Request.Request
{
    public override List<byte> CreateRequest()
    {
        List<byte> listByte = new List<byte>();
        // Every part is fixed-size, so dataLen is just the sum of the three structs after the
        // header.
        TVT_NET_DATA_HEAD tvtNetDataHead = new TVT_NET_DATA_HEAD()
        {
            debugHead = DEBUG_HEAD,
            dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) 
                      + Marshal.SizeOf(typeof(REC_DATA_SEARCH)) 
                      + Marshal.SizeOf(typeof(NET_REC_EVENT_CTRL_INFO)))
        };
        this.pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
        this.pPackCmd.byExtendInfo = 0;
        this.pPackCmd.byHasReply = 1;
        this.pPackCmd.dwCmdType = 2049;
        this.pPackCmd.dwCmdID = CmdID;
        // Counts the search and channel structs but not the command block itself.
        this.pPackCmd.dwDataLen = Marshal.SizeOf(typeof(REC_DATA_SEARCH)) + Marshal.SizeOf(typeof(NET_REC_EVENT_CTRL_INFO));
        NET_REC_EVENT_CTRL_INFO recEventCtrlInfo = new NET_REC_EVENT_CTRL_INFO()
        {
            nodeID = new nodeID_IP_Port()
            {
                nodeID_GUID = Channel
            },
            byChannelNum = 0,
            byReserve = "\0\0"
        };
        // The timestamps are cast straight to uint, so a negative int wraps to a large value in an
        // unchecked context.
        REC_DATA_SEARCH recDataSearch = new REC_DATA_SEARCH()
        {
            dwStartTime = (uint)startTimestamp,
            dwEndTime = (uint)endTimestamp,
            uEventTypeMASK = MASK,
            byChannelCount = 1,
            byReserve = 205
        };
        // The search struct goes before the channel info, matching one byChannelCount entry.
        listByte.AddRange(tvtNetDataHead.StructureToByteArray());
        listByte.AddRange(pPackCmd.StructureToByteArray());
        listByte.AddRange(recDataSearch.StructureToByteArray());
        listByte.AddRange(recEventCtrlInfo.StructureToByteArray());
        return listByte;
    }
}
