// Stand-in for the 6000-series recorder vendor's wire protocol (command codes, task and record enums, the binary frame and record structures) that the client reads and writes; the vendor's own values and layouts are not in the tree.
using System;
using System.Runtime.InteropServices;

namespace Quasaren.Vss.Devices.Nvr6kClient.Native
{
    /// <summary>
    /// Command codes of the packets (low 28 bits of ECMS_PACKCMD.dwCmdType; a reply adds
    /// Const.ECMS_CMD_REPLY_SUCCESS_BASE or the failure base). Plain sequential codes in groups,
    /// so that the codes the client writes as numbers (0x502 stop live, 0x801 record
    /// search, 0x803 play by time, 0x807 stop playback, 0x808 file index) name the same commands.
    /// </summary>
    public enum NET_PROTOCOL_CMD_DEF : uint
    {
        ECMS_CMD_REQUEST_LOGIN = 0x101,
        ECMS_CMD_REQUEST_READY = 0x102,
        ECMS_CMD_REQUEST_CONNECT_STATE_INFO = 0x103,
        ECMS_CMD_REQUEST_ALARM_STATE_INFO = 0x104,
        ECMS_CMD_REQUEST_ALARM_STATE_INFO_EX = 0x105,
        ECMS_CMD_REQUEST_RECORD_STATE_INFO = 0x106,
        ECMS_CMD_API_CONFIG_FOR_MOBILE = 0x107,

        ECMS_CMD_REQUEST_LIVE_STREAM_START = 0x501,
        ECMS_CMD_REQUEST_LIVE_STREAM_STOP = 0x502,
        ECMS_CMD_LIVE_STREAM_DATA = 0x503,
        ECMS_CMD_LIVE_STREAM_DATA_COMPLETE = 0x504,

        ECMS_CMD_REQUEST_PTZ_CTRL = 0x601,

        ECMS_CMD_REQUEST_REC_EVENT_SEARCH = 0x801,
        ECMS_CMD_REQUEST_REC_SECTION_SEARCH = 0x802,
        ECMS_CMD_REQUEST_REC_DATA_PLAY = 0x803,
        ECMS_CMD_REQUEST_REC_DATA_PAUSE = 0x804,
        ECMS_CMD_REQUEST_REC_DATA_FF = 0x805,
        ECMS_CMD_REQUEST_REC_OPEN_ONLY_KEY_FRAME = 0x806,
        ECMS_CMD_REQUEST_REC_DATA_STOP = 0x807,
        ECMS_CMD_REQUEST_REC_CLOSE_ONLY_KEY_FRAME = 0x809,
        ECMS_CMD_REQUEST_REC_REWIND = 0x80A,
        ECMS_CMD_REQUEST_REC_CANCEL_REWIND = 0x80B,
        ECMS_CMD_PLAY_STREAM_DATA = 0x80C,
        ECMS_CMD_PLAY_STREAM_DATA_COMPLETE = 0x80E,
        ECMS_BUSY_PLAYBACK = 0x80F,
    }

    /// <summary>The ready command of N6kClient.Reqestready: the same code as the ready request.</summary>
    public enum ECMS_COMMEND_TYPE : uint
    {
        ECMS_COMMEND_NET_READY = NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_READY,
    }

    /// <summary>ECMS_PACKCMD.byExtendInfo: 1 and 2 are the extend blocks MessageResponse reads.</summary>
    public enum ECMS_COMMEND_EXTEND_INFO_TYPE : byte
    {
        ECMS_COMMEND_EXTEND_SHARE_WAITING = 3,
    }

    /// <summary>ECMS_PACKCMD_EXTEND_TASK.isStart: a task's first packet, or a packet of a running task.</summary>
    public enum TASKSTATE_TYPE : byte
    {
        TASKSTATE_TYPE_START = 1,
        TASKSTATE_TYPE_DATA = 2,
    }

    /// <summary>ECMS_PACKCMD_EXTEND.byDirect; the client writes 2 for client to device.</summary>
    public enum ROUTE_DIRECT_DEF : byte
    {
        FROM_SOURCE_TO_DEST = 2,
    }

    /// <summary>NETDEVICE_TYPE_INFO_FIRST.productSeries; no series is named by the client.</summary>
    public enum TVT_PRODUCT_SERIES : uint
    {
    }

    /// <summary>VIDEO_FRAME_EXT_INFO.dwVideoEncodeType.</summary>
    public enum VIDEO_CODEC_USE
    {
        ECMS_VIDEO_ENCODE_TYPE_H264 = 1,
        ECMS_VIDEO_ENCODE_TYPE_H265 = 2,
        ECMS_VIDEO_ENCODE_TYPE_MJPEG = 3,
    }

    /// <summary>
    /// A record's type (RECORD_EVENT_LOG.type) and, or-ed, the search mask (REC_DATA_SEARCH.uEventTypeMASK):
    /// one bit each, placed so that the masks the client writes as numbers select them (15 the four
    /// plain types, 64 the analytics records, 57167 all of them).
    /// </summary>
    public enum RECORD_TYPE : ushort
    {
        SCHEDULE = 0x0001,
        MOTION_DETECT = 0x0002,
        ALARM_INPUT = 0x0004,
        PANIC = 0x0008,
        Analytics_All = 0x0040,
        Face = 0x0100,
        Intrusion = 0x0200,
        lostObj = 0x0400,
        Crowding = 0x0800,
        AppearObj = 0x1000,
        Fire = 0x4000,
        Smoke = 0x8000,
        ALL = 0xFFFF,
    }

    /// <summary>Video part of FRAME_EXTENSION_INFO (at most its 44 bytes), in the order the client copies it.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct VIDEO_FRAME_EXT_INFO
    {
        public byte byVersion;
        public byte byVideoFormat;
        public int dwVideoEncodeType;
        public ushort swVideoHeight;
        public ushort swVideoWidth;
        public uint dwEncryptDataCRC;
    }

    /// <summary>Video part of FRAME_EXTENSION_INFO_OLD: the same fields without the CRC, 12 bytes.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct VIDEO_FRAME_EXT_INFO_OLD
    {
        public byte byVersion;
        public byte byVideoFormat;
        public int dwVideoEncodeType;
        public ushort swVideoHeight;
        public ushort swVideoWidth;
    }

    /// <summary>A channel's recording state, pushed by the recorder.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_RECORD_STATE_INFO
    {
        public GUID nodeID;
    }

    /// <summary>A node (channel) address in a stream or search request.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct nodeID_IP_Port
    {
        public Guid nodeID_GUID;
    }

    /// <summary>The IP/port view of nodeID_REL; no field of it is read.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NODEID_IP_PORT_REL
    {
    }

    /// <summary>A record search or playback range: Unix seconds and the RECORD_TYPE mask.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct REC_DATA_SEARCH
    {
        public uint dwStartTime;
        public uint dwEndTime;
        public ushort uEventTypeMASK;
        public byte byChannelCount;
        public byte byReserve;
    }

    /// <summary>The channel of a record search.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_REC_EVENT_CTRL_INFO
    {
        public nodeID_IP_Port nodeID;
        public byte byChannelNum;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string byReserve;
    }

    /// <summary>The channel and stream (ECMS_STREAM_TYPE) of a live, playback or talk-back task.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_STREAM_CTRL_INFO
    {
        public nodeID_IP_Port nodeID;
        public uint streamType;
        public byte byPlayAudio;
        public byte chNO;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] byReserve;
    }

    /// <summary>
    /// One part of a payload sent in parts (TVT_NET_DATA_HEAD.dataLen 0xFFFFFFFF): part dwIndex
    /// (from 1) of payload dwDataID, dwLen of its dwTotalLen bytes follow.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_COMBINED_DATA
    {
        public uint dwIndex;
        public uint dwDataID;
        public uint dwTotalLen;
        public uint dwLen;
    }

    /// <summary>The frame index of a running playback task (file index command 0x808).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct REPLY_INDEX_INFO
    {
        public uint dwIndexValue;
    }
}
