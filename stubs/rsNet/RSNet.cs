// Stands in for rsNet, the wrapper around the recorder/camera vendor's native network SDK (RSNet),
// whose DLL and declarations are not in the tree. Only the members that its callers use are declared:
// the LAN search of GleamSearch and DvrHDSearch, and the connection, preview, PTZ, alarm,
// parameter and record query/playback calls of the DvrHD and DvrHDAnalog recorder drivers.
// The SDK's protocol is not known here, so no device is found or reached: the search calls no
// callback and answers false, a connection or stream start answers a null handle, and every query
// or command answers false, as the SDK does when the recorder does not answer. No callback is ever
// called, so the report structures below are only read by code that never runs here.
using System;
using System.Runtime.InteropServices;

namespace Quasaren.Devices.DvrHD.rsNet
{
    /// <summary>Called once for each device the search finds; PtrDev points to a SearchDevRsp.</summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int SearchDevCallback(IntPtr PtrDev, IntPtr userParam);

    [StructLayout(LayoutKind.Sequential)]
    public struct RSNetSearchDevParam
    {
        public SearchDevCallback Callback;
        public long UserParam;
    }

    /// <summary>One device that answered the search.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SearchDevRsp
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string IP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string NetMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string GateWay;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string DNS1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] public string MacAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string DeviceName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string DevType;
        public uint DevVer;
        public uint Port;
        public uint IEPort;
        public uint ChannelNum;
        public uint NetworkMode;
        public ulong DevTypeULL;
    }

    /// <summary>Messages of the connection callback (its wparam), and the record playback status codes.</summary>
    public enum ConnectionMessage
    {
        RsNetMsgUnknownState = 0,
        RSNetMsgConnectFail,
        RSNetMsgConnectClosed,
        RSNetMsgLoginSuccess,
        RSNetMsgLoginFail,
        RSNetMsgLoginPasswordError,
        RSNetMsgLoginNoUserName,
        RSNetMsgLoginNoRight,
        RSNetMsgLoginWait,
        RSNetMsgOverMaxUser,
        RSNetMsgNotSupportLoginType,
        RSNetMsgRecordPlayOpenStreamFail,
        RSNetMsgRecordPlayNoData,
        RSNetMsgDownloadRecordOK,
    }

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void RSNetConnectionCallback(IntPtr wparam, IntPtr lparam);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void RSNetAlarmRptCallback(ushort type, IntPtr data, uint size, IntPtr userParam);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void RSNetPreviewDataCallback(IntPtr data, uint size, IntPtr userParam);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int RSNetRecordPlayDataCallback(IntPtr data, uint size, IntPtr userParam);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void RSNetRecordPlayStatusCallback(uint code, IntPtr userParam);

    /// <summary>The record queries of the Ex call hand each answer over as a pointer.</summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void RSNetQueryRecordDetailCallback(IntPtr ptr, IntPtr userParam);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void RSNetQueryRecordDayOutlineCallback(IntPtr ptr, IntPtr userParam);

    /// <summary>The record queries of the older call hand each answer over as a structure.</summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void RecordDetailCallback(ref RecordDetailRsp rsp, IntPtr userParam);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void RecordDayOutlineCallback(ref RecordDayOutlineRsp rsp, IntPtr userParam);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void RSNetParamCallback(IntPtr param, IntPtr userParam);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void RSNetListParamCallback(IntPtr listParam, IntPtr userParam);

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RSNetConnectionParam
    {
        public string IP;
        public uint Port;
        public string UserName;
        public string Password;
        public int AutoReconnect;
        public uint Wnd;
        public uint Message;
        public RSNetConnectionCallback ConnCallback;
        public RSNetAlarmRptCallback AlarmRptCallback;
        public int AlarmRptDesired;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RSNetConnectionParamEx
    {
        public string IP;
        public uint Port;
        public string UserName;
        public string Password;
        public int AutoReconnect;
        public uint Wnd;
        public uint Message;
        public RSNetConnectionCallback ConnCallback;
        public RSNetAlarmRptCallback AlarmRptCallback;
        public int AlarmRptDesired;
        public int nLoginType;
        public string IDServerName;
    }

    /// <summary>What the recorder tells of itself after the login.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct LoginRsp
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)] public string DeviceName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)] public string MacAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string DevVer;
        public byte ChannelNum;
        public byte AnalogChNum;
        public byte AlarmInNum;
        public byte AlarmOutNum;
        public byte GetAlarmChns;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PreviewReq
    {
        public uint Channel;
        public byte Type;
        public byte Content;
        public uint timepos;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RSNetPreviewParam
    {
        public PreviewReq Param;
        public bool AutoReconnect;
        public uint Wnd;
        public uint Message;
        public int Protocol;
        public long UserParam;
        public RSNetPreviewDataCallback DataCallback;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RSNetCmdParam
    {
        public uint ParamMainType;
        public uint ParamSubType;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PTZControlReq
    {
        public uint Channel;
        public uint flag_flag_index;
        public uint Speed_No;
    }

    /// <summary>The PTZ commands of the older driver.</summary>
    public enum PTZFun : uint
    {
        PTZ_UP = 0,
        PTZ_DOWN,
        PTZ_LEFT,
        PTZ_RIGHT,
        PTZ_LEFT_UP,
        PTZ_LEFT_DOWN,
        PTZ_RIGHT_UP,
        PTZ_RIGHT_DOWN,
        PTZ_ZOOM_IN,
        PTZ_ZOOM_OUT,
        PTZ_FOCUS_IN,
        PTZ_FOCUS_OUT,
        PTZ_APERTURE_IN,
        PTZ_APERTURE_OUT,
        PTZ_AUTO_ON,
        PTZ_PREC_SET,
        PTZ_PREC_CALL,
        PTZ_WIPER_ON,
        PTZ_WIPER_STOP,
    }

    /// <summary>The pan, tilt and zoom commands of the newer driver.</summary>
    public enum PtzAxisCommands : uint
    {
        Up = 0,
        Down,
        Left,
        Right,
        LeftUp,
        LeftDown,
        RightUp,
        RightDown,
        ZoomIn,
        ZoomOut,
    }

    /// <summary>The other PTZ commands of the newer driver.</summary>
    public enum PtzOtherCommands : uint
    {
        Focal_Near = 16,
        Focal_Far,
        PREDFINE_SET,
        PREDFINE_GO,
        CTRL_CALLIN,
        KEEP_VIEW_START,
        ADD_CRUISE,
        DEL_CRUISE,
        CRUISE_CALL,
    }

    /// <summary>
    /// The type of an alarm report (the alarm callback's type); motion and the full disk carry the
    /// codes of the handlers (Messages/Alarms.cs).
    /// </summary>
    public enum AlarmType : ushort
    {
        RSAlarmAnalogMotionBegin = 1,
        RSAlarmAnalogMotionEnd,
        RSAlarmAnalogBlindBegin,
        RSAlarmAnalogBlindEnd,
        RSAlarmMD20 = 191,
        RSAlarmHDDFULL = 213,
    }

    /// <summary>A date and time as the SDK writes it.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RSNetDateTime
    {
        public ushort Year;
        public byte Month;
        public byte Day;
        public byte Hour;
        public byte Minute;
        public byte Second;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct QueryRecordReq
    {
        public uint Channel;
        public uint Type;
        public byte StreamType;
        public RSNetDateTime Begin;
        public RSNetDateTime End;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public uint[] Channel_EX;
    }

    public enum QueryRecordType
    {
        QUERY_REC_TYPE_DAY = 102,
        QUERY_REC_TYPE_DETAIL = 101,
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RSNetQueryRecordParam
    {
        public QueryRecordReq Req;
        public int Type;
        public RecordDayOutlineCallback DayOutlineCallback;
        public RecordDetailCallback DetailCallback;
        public long userParam;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RSNetQueryRecordParamEx
    {
        public QueryRecordReq Req;
        public uint Type;
        public byte StreamType;
        public RSNetQueryRecordDayOutlineCallback DayOutlineCallback;
        public RSNetQueryRecordDetailCallback DetailCallback;
        public IntPtr userParam;
    }

    /// <summary>A day of the month that holds recordings.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RecordDayOutlineRsp
    {
        public ushort Year;
        public byte Month;
        public byte Day;
    }

    /// <summary>One recording of a day.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RecordDetailRsp
    {
        public uint Type;
        public RSNetDateTime Begin;
        public RSNetDateTime End;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RSNetRecordPlayParam
    {
        public uint Channel;
        public uint Type;
        public uint Wnd;
        public uint Message;
        public long UserParam;
        public RSNetRecordPlayDataCallback DataCallback;
        public RSNetRecordPlayStatusCallback StatusCallback;
        public RSNetDateTime Begin;
        public RSNetDateTime End;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RSNetRecordPlayParamEx
    {
        public uint Channel;
        public uint Type;
        public uint Wnd;
        public uint Message;
        public long UserParam;
        public RSNetRecordPlayDataCallback DataCallback;
        public RSNetRecordPlayStatusCallback StatusCallback;
        public RSNetDateTime Begin;
        public RSNetDateTime End;
        public byte StreamType;
    }

    /// <summary>The request of a parameter query: which channels it asks about.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ChannelParamReq
    {
        public uint StructSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public uint[] ChannelMask;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RSNetQueryParamParam
    {
        public uint ParamType;
        public IntPtr Req;
        public uint ListParamSize;
        public RSNetParamCallback ParamCallback;
        public RSNetListParamCallback ListParamCallback;
    }

    /// <summary>The record settings of one channel (parameter 519).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RSNet_SoleRecordSet_t
    {
        public uint StructSize;
        public byte RecordStreamMode;
    }

    /// <summary>The frame header in front of each preview and playback frame (40 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RSFrameHead
    {
        public uint FrameTag;
        public byte FrameType;
        public byte EncodeType;
        public byte channel7encrypted1;
        public byte Reserved;
        public uint FrameNo;
        public uint FrameSize;
        public ulong Time;
        public ulong Pts;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] Frame;
    }

    /// <summary>The audio part of RSFrameHead.Frame.</summary>
    public struct RSAudioHead
    {
        public uint SampleRate;
        public byte Channels;
        public byte BitsPerSample;
        public ushort PackLen;
    }

    /// <summary>The video part of RSFrameHead.Frame.</summary>
    public struct RSVideoHead
    {
        public ushort Width;
        public ushort Height;
    }

    /// <summary>RSFrameHead.EncodeType of an audio frame.</summary>
    public enum AudioCodec
    {
        RSAudioEncodeG711A = 1,
        RSAudioEncodeG711U,
        RSAudioEncodeADPCM_DVI4,
        RSAudioEncodeG726_16KBPS,
        RSAudioEncodeG726_24KBPS,
        RSAudioEncodeG726_32KBPS,
        RSAudioEncodeG726_40KBPS,
        RSAudioEncodeAAC = 10,
        RSAudioEncodeADPCM_IMA = 35,
    }

    /// <summary>The alarm report of the alarm callback.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RsNetAlarmRpt
    {
        public int Channel;
        public int Status;
        public uint AlarmType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public uint[] Channel_EX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public uint[] Status_EX;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MotionAlarmRpt
    {
        public uint Channel;
        public uint Status;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct IOAlarmRpt
    {
        public uint Channel;
        public uint Status;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct VLossAlarmRpt
    {
        public uint Channel;
        public uint Status;
    }

    /// <summary>Bit positions of RsNetAlarmRpt.AlarmType in an analytics report.</summary>
    public enum AnaliticsType
    {
        Normal,
        MDAlarm,
        IOAlarm,
        SmartPeaLine,
        SmartAvd,
        SmartOsc,
        SmartPeaArea,
        SmartHd,
        SmartFd,
        SmartCc,
        AudioAlarm,
        AbnormalVideo,
    }

    public enum ChannelState
    {
        CHN_STATE_STOP,
        CHN_STATE_START,
        CHN_STATE_RUNNING,
    }

    public enum VIDEO_STATUS
    {
        VIDEO_NORMAL,
        VIDEO_LOSS,
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RemoteChnInfo
    {
        public int CurChnState;
        public int VLossState;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)] public string CurChnName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string chnName_EX;
    }

    /// <summary>The channel status report (alarm 611), one for each recorder channel.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RemoteChnStatusRpt
    {
        public int StructSize;
        public RemoteChnInfo ChnInfo;
    }

    /// <summary>A recorded file as the playback library opens it.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RSFILE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string FileName;
    }

    public static class NativeMethods
    {
        /// <summary>Starts a LAN search; here no device answers.</summary>
        public static bool RSNetSearchDev(ref RSNetSearchDevParam param)
        {
            return false;
        }

        public static bool RSNetInit()
        {
            return true;
        }

        public static void RSNetSetEncription(bool encrypt)
        {
        }

        /// <summary>No recorder is reached: a null handle, and the connection callback is not called.</summary>
        public static IntPtr RSNetConnectionStart(ref RSNetConnectionParam param)
        {
            return IntPtr.Zero;
        }

        public static IntPtr RSNetConnectionStartEx(ref RSNetConnectionParamEx param)
        {
            return IntPtr.Zero;
        }

        public static void RSNetConnectionStop(ref IntPtr connection)
        {
            connection = IntPtr.Zero;
        }

        public static bool RSNetGetDevInfo(IntPtr connection, ref LoginRsp info, uint size)
        {
            return false;
        }

        public static IntPtr RSNetStartPreview(IntPtr connection, ref RSNetPreviewParam param)
        {
            return IntPtr.Zero;
        }

        public static void RSNetStopPreview(IntPtr connection, ref IntPtr preview)
        {
            preview = IntPtr.Zero;
        }

        public static bool RSNetSimpleCmd(IntPtr connection, ref RSNetCmdParam param)
        {
            return false;
        }

        public static bool RSNetPTZControl(IntPtr connection, uint command, ref PTZControlReq req)
        {
            return false;
        }

        public static bool RSNetQueryParam(IntPtr connection, ref RSNetQueryParamParam param)
        {
            return false;
        }

        public static bool RSNetQueryRecord(IntPtr connection, ref RSNetQueryRecordParam param)
        {
            return false;
        }

        public static bool RSNetQueryRecordEx(IntPtr connection, ref RSNetQueryRecordParamEx param)
        {
            return false;
        }

        public static IntPtr RSNetStartRecordPlay(IntPtr connection, ref RSNetRecordPlayParam param)
        {
            return IntPtr.Zero;
        }

        public static IntPtr RSNetStartRecordPlayEx(IntPtr connection, ref RSNetRecordPlayParamEx param)
        {
            return IntPtr.Zero;
        }

        public static void RSNetStopRecordPlay(ref IntPtr play)
        {
            play = IntPtr.Zero;
        }
    }
}
