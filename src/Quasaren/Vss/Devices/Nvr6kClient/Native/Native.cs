/*
 * Declares the fixed-layout structs, enums and constants that carry data between this client and a
 * native recorder library: login requests and replies, device information, frame headers, node and
 * stream types, PTZ actions, HTTP command identifiers, alarm kinds and error codes. The structs
 * use sequential layout with fixed-size inline strings and arrays, so field order and every size
 * constant must match the native side byte for byte. The enums take explicit or positional
 * numbers, and ErrorCode builds its values on a base taken from Const. Nothing here holds state or
 * runs logic.
 */
using System;
using System.Runtime.InteropServices;

namespace Quasaren.Vss.Devices.Nvr6kClient.Native
{
    /// <summary>
    /// A member without an explicit value takes the previous value plus one, so Motion through
    /// FACE_MATCH are 1 to 11. The values 12, 14, 15, 18, 24 to 64, 78 to 80, 82 to 96 and 98 to
    /// 127 have no name, and casting one of them gives an AlarmTypes value that prints as the bare
    /// number.
    /// </summary>
    public enum AlarmTypes
    {
        Unknown = 0,
        Motion,
        Sensor,
        VLOSS,
        FRONT_OFFLINE,
        OSC,
        AVD,
        PEA_TRIPWIRE,
        PEA_PERIMETER,
        PEA,
        VFD,
        FACE_MATCH,
        /// <summary>
        /// An explicit value restarts the count, so inserting a member between two explicit values
        /// shifts only the implicit members after the nearest one above it.
        /// </summary>
        CrowdDensity = 13,
        RegionalEntry = 16,
        RegionalLeave = 17,
        FireDetection = 19,
        TemperatureTrigger = 20,
        Loitering = 21,
        SoundAlarm = 22,
        IllegalParking = 23,
        /// <summary>
        /// EXCEPTION resets the count at 65, and the thirteen members from here to RAID_EXEPTION
        /// take 65 to 77, so inserting a member in this run renumbers every member after it.
        /// </summary>
        EXCEPTION = 65,
        IP_CONFLICT,
        DISK_IO_ERROR,
        DISK_FULL,
        RAID_SUBHEALTH,
        RAID_UNAVAILABLE,
        ILLEIGAL_ACCESS,
        NET_DISCONNECT,
        NO_DISK,
        SIGNAL_SHELTER,
        HDD_PULL_OUT,
        RAID_HOT_ERROR,
        RAID_EXEPTION,
        /// <summary>
        /// AlarmOut and AlarmOutFront are both set explicitly, to 81 and 97, so their values don't
        /// depend on position.
        /// </summary>
        AlarmOut = 81,
        AlarmOutFront = 97,
        /// <summary>
        /// The alarms of the driver's list that the recorder's numbering above lacks: the
        /// recorder sends none of them, so they take values of their own, after it.
        /// </summary>
        Alarm_Occlusion = 128,
        /// <summary>
        /// Alarm_Rate_Exception is 129 and each following member adds one, ending with
        /// Alarm_Invalid_Disk at 146.
        /// </summary>
        Alarm_Rate_Exception,
        Alarm_Blur,
        Alarm_Contrast_Change,
        Alarm_PeopleError,
        Alarm_IntrusionError,
        Alarm_SceneError,
        Alarm_HeatMapError,
        Alarm_TakingError,
        Alarm_ObjectLeftError,
        Alarm_ObjectsTransferError,
        Alarm_IO_Out_Start,
        Alarm_Motion_Cover,
        Alarm_Psd_Status,
        Alarm_Error,
        Alarm_FallDownDetectError,
        Alarm_Disk_Is_Hibernating,
        Alarm_Disk_Space_Not_Enough,
        Alarm_Invalid_Disk,
    }

    /// <summary>
    /// Under sequential layout szName fills a 128-byte inline buffer (one byte per character under
    /// the default ANSI string marshaling) and guid follows at offset 128, for 144 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Alarm_InAndOut_Info
    {
        /// <summary>
        /// ByValTStr keeps the last slot for the terminating null, so at most 127 characters reach
        /// native code and longer names are cut.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szName;                          // 报警输入/输出接口名称

        public Guid guid;                              // 报警输入/输出接口唯一id
    }

    internal static class Const
    {
        /// <summary>
        /// The three reply bases differ only in their top hex digit, 1, 2 or 3, so adding an offset
        /// below 0x10000000 leaves that digit unchanged; ErrorCode builds on FAIL_BASE this way,
        /// e.g. 0x20000000 + 0x24 = 0x20000024.
        /// </summary>
        public const uint ECMS_CMD_REPLY_SUCCESS_BASE = 0x10000000;
        public const uint ECMS_CMD_REPLY_FAIL_BASE = 0x20000000;
        public const uint ECMS_CMD_REPLY_NULL_BASE = 0x30000000;
        
        /// <summary>
        /// This sets the length of DEVICEINFO_N9K.channel. It is a uint, so the attribute casts it
        /// to int, and changing it changes that struct's native size.
        /// </summary>
        public const uint TVT_MAX_CAMERA_NUM = 128;  //最大摄像机数量
    }

    /// <summary>
    /// The nineteen ushort counters take 38 bytes. Two padding bytes then put deviceID on a 4-byte
    /// boundary at offset 40. mac starts at 44 with 8 bytes, and the eight 64-byte strings follow,
    /// ending at offset 564 (44 + 8 + 8 × 64) before the channel array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DEVICEINFO_N9K
    {   // struture for recording device status
        public ushort videoInputNum;        // number of channel
        public ushort videoFormat;          // pal or ntsc
        public ushort alarmInNum;           // number of alarm intput
        public ushort alarmOutNum;          // number of alarm output
        public ushort relayOutputNum;       // relay output is alarm output
        public ushort recCoverSwitch;       // Whether or not the configuration of the Camera

        public ushort hardDiskNum;          // number of disk drives
        public ushort productSeries;
        public ushort audioInputNum;        // audio num input
        public ushort audioOutputNum;       // audio num output
        public ushort talkbckInputNum;      // talk back input number
        public ushort hdmiNum;              // hdmi 路数
        public ushort cvbsNum;              // cvbs output
        public ushort vgaNum;               // vga output
        public ushort rs232Num;             // 232数目
        public ushort rs485Num;             // 485 数目
        public ushort networkPortNum;       // 网口数量
        public ushort usbNum;               // usb 数目
        public ushort eSataNum;
        /// <summary>
        /// Sequential layout aligns this uint to 4 bytes, so two padding bytes separate it from the
        /// ushorts, which end at offset 38.
        /// </summary>
        public uint deviceID;             // 设备节点ID
        /// <summary>
        /// Eight bytes with the null included mean at most 7 characters of this string reach native
        /// code.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string mac;               //mac address
        /// <summary>
        /// Each of these 64-byte buffers keeps at most 63 characters when marshaled to native code,
        /// and the eight of them take 512 bytes in a row.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string deviceNumber;       // device number 设备编号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string deviceName;       // device name 设备名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string kernelVersion;       // kernel version 内核版本
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string softwareVersion;       // software  version 软件版本
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string hardwareVersion;       // hardware version 硬件版本
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string mcuVersion;       // MCU version MCU版本, 摄像机设备专用
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string deviceSN;       // devicd sn 设备序列号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string productModel;       // 产品型号
        /// <summary>
        /// When the struct is marshaled to native code this array must hold at least 128 elements,
        /// or the marshaler throws ArgumentException.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)Const.TVT_MAX_CAMERA_NUM)]
        public ChannelList[] channel;
    }

    /// <summary>
    /// Sequential offsets: remoteNodeID 0, remoteNodeType 16, strRemoteNodeName 20 (28 bytes),
    /// clientDigest 48 (20 bytes), transportEncryptKey 68 (16 bytes), then the three Guids at 84,
    /// 100 and 116, for 132 bytes. Changing any SizeConst here shifts every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ECMS_LOGIN_SUCCESS_INFO
    {
        public Guid remoteNodeID;             //记节点ID
        public uint remoteNodeType;         //节点类型
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 28)]
        public string strRemoteNodeName;    //节点名称 
        /// <summary>
        /// ArraySubType I1 marks each element as a one-byte integer, so the 20 native bytes map one
        /// to one onto the byte array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.I1)]
        public byte[] clientDigest;           //消息摘要

        /// <summary>
        /// As with clientDigest, marshaling to native code needs an array of at least 16 elements
        /// here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
        public byte[] transportEncryptKey;     // 16字节传输流加密key
        public Guid nodeID;                  //节点ID  该字段用于通知客户端作为转发模块时的代理MSU转发 (QUASAREN_NodeId_T nodeId等于NULL则表示直连)
        public Guid guidPCSerial;
        public Guid sysRSUSerial;           //Server系统序列号
    }

    /// <summary>
    /// With one byte per character the layout is nodeType 0, nodeID 4, destNodeID 20, username 36,
    /// password 100, IP 164, szMAC 188, byTestLogin 194, szReserve 195, softwarePackID 196,
    /// customerID 200, clientNonce 204 and reserve 208, for 236 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ECMS_NET_LOGIN_INFO
    {
        /// <summary>
        /// An enum field marshals as its underlying int, so nodeType takes 4 bytes and nodeID
        /// starts at offset 4.
        /// </summary>
        public ECMS_NODE_TYPE_DEF nodeType;
        public Guid nodeID;                         // [填写]:节点ID，当客户端作为转发模块时，需要填写代理MSU转发ID
        public Guid destNodeID;                     // [填写]:目的MDU节点ID，当找不到MDU节点时，建议实现转发模块可以代理访问该MDU节点
 
        /// <summary>
        /// ByValTStr keeps the last byte for the null, so username and password each carry at most
        /// 63 characters, and longer text is cut when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string username;                // [填写]:用户名，认证和非认证方式登录的用户名需要在服务器端已创建

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string password;                 // [填写]:明文密码，若认证失败需要修改本地密码并尝试重新登录

        /// <summary>
        /// The 24-byte buffer holds at most 23 characters, which is room for a dotted IPv4 address
        /// of up to 15 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string IP;                       // [填写]:当ManageSDK作为代理转发模块时，需要填写该代理地址

        /// <summary>
        /// Six bytes hold at most five characters plus the null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string szMAC;                    // [填写]:在外网登录内网设备时，内外网越层需要使用该硬件地址
        public byte byTestLogin;                // [填写]:测试用户有效性

        /// <summary>
        /// Together with byTestLogin this byte fills offsets 194 and 195, so softwarePackID starts
        /// on a 4-byte boundary at 196 with no hidden padding.
        /// </summary>
        public byte szReserve;

        public uint softwarePackID;             //软件包ID：OEM客户下发的定制软件包ID

        public uint customerID;                 //客户ID：全局唯一的客户ID, 从企业平台下发

        public uint clientNonce;                //客户端本次的请求令牌

        /// <summary>
        /// When this struct is marshaled to native code the array needs at least 7 elements, 28
        /// bytes, or the marshaler throws ArgumentException.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U4)]
        public uint[] reserve;                  // 预留字段
    }

    /// <summary>
    /// The Guid takes 16 bytes and bNeedCfgPack one. The three-byte rev brings the total to 20, a
    /// multiple of the Guid's 4-byte alignment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ECMS_NET_READY_INFO
    {
        public Guid uniqueIdentifier;            // 唯一标识(NodeID, 设备SN, 存储设备SN)
        /// <summary>
        /// A byte rather than a bool keeps this field one byte wide; a bool field would marshal by
        /// default as a 4-byte Win32 BOOL and move rev.
        /// </summary>
        public byte bNeedCfgPack;                        // 是否获取服务器node total package(在双活Server主备切换后, 节点需要重新配置)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string rev;				        // 保留
    }

    /// <summary>
    /// Values fall into ranges bounded by *_BEGIN and *_END markers: clients 1–31, servers 32–127,
    /// common resources 128–255, peripheral devices 256–511, alarm inputs 768–1023, alarm outputs
    /// 1024–1279, products 4608–4863, others 4864–5119 and PC-NVR 5120–5375. A type's category
    /// follows from the range its number falls in, so a new member has to stay inside its range.
    /// </summary>
    public enum ECMS_NODE_TYPE_DEF
    {
        NODE_TYPE_INVALID_NULL = 0,

        /* 客户端类型，enum 1~31 */
        NODE_TYPE_CLIENT_BEGIN = 1,
        /// <summary>
        /// CLIENT_CONFIG shares the value 1 with CLIENT_BEGIN. A test of the form value &gt; BEGIN
        /// would leave it out, and ToString on 1 may return either name.
        /// </summary>
        NODE_TYPE_CLIENT_CONFIG = NODE_TYPE_CLIENT_BEGIN,

        /// <summary>
        /// The client types after it count on by position: MONITOR 2, IE 3, MOBILE 4 and TVWALL 5.
        /// </summary>
        NODE_TYPE_CLIENT_MONITOR,

        NODE_TYPE_CLIENT_IE,
        NODE_TYPE_CLIENT_MOBILE,

        NODE_TYPE_CLIENT_TVWALL,

        NODE_TYPE_CLIENT_END = 31,

        /* 服务器类型，enum 32~127 */
        NODE_TYPE_NVMS5000_SERVER_BEGIN = 32,
        /// <summary>
        /// As in the client range, this member equals its BEGIN marker, 32, so a range test must
        /// include the lower bound.
        /// </summary>
        NODE_TYPE_AUTHENTICATION_SERVER = NODE_TYPE_NVMS5000_SERVER_BEGIN, //NVMS8000 也会使用该值
        /// <summary>
        /// The server types from here take 33 to 41 in declaration order, ending at STATUS_SERVER.
        /// </summary>
        NODE_TYPE_MEDIA_TRANSFER_SERVER,
        NODE_TYPE_STORAGE_SERVER,
        NODE_TYPE_EMAP_SERVER,
        NODE_TYPE_ALARM_SERVER,
        NODE_TYPE_TVWALL_SERVER,
        NODE_TYPE_GPS_SERVER,
        NODE_TYPE_GSU_SERVER,
        NODE_TYPE_JOIN_SERVER,          //联网管理服务器
        NODE_TYPE_STATUS_SERVER,        //状态服务器(linux)

        NODE_TYPE_NVMS5000_SERVER_END = 127,

        /* 公共资源类型，enum 128~255 */
        NODE_TYPE_COMMON_RES_BEGIN = 128,
        /// <summary>
        /// Unlike the client and server ranges, this range starts its members at BEGIN + 1: CHANNEL
        /// 129, IP_CHANNEL 130 and AREA 131.
        /// </summary>
        NODE_TYPE_CHANNEL,
        NODE_TYPE_IP_CHANNEL,
        NODE_TYPE_AREA,
        NODE_TYPE_COMMON_RES_END = 255,

        /* 终端设备类型，enum 256~511 */
        NODE_TYPE_PERIPHERAL_DEVICE_BEGIN = 256,

        /// <summary>
        /// Device types run by position from 257 here to 267 at PROTOCOL_TYPE_ANALOG_CHANNEL, so
        /// inserting one renumbers every device type after it.
        /// </summary>
        NODE_TYPE_PERIPHERAL_ABSTRACT_DEVICE,
        PU_TVT_DVR,             //天地伟业DVR
        PU_TVT_IPCAMERA,   //天地伟业IP CAMERA
        PU_TVT_MDVR,
        PU_HIKVISION_DVR,      //海康DVR（接口和天地伟业一致）
        PU_DAHUA_DVR,   //大华DVR
        PU_TVT_DVR4,
        PU_JOIN_PROTOCOL_ONVIF, //ONVIF联动
        PU_JOIN_PROTOCOL_N9000,  //N9000联动
        PU_PINETRON_DVR,//品尼高DVR
        PROTOCOL_TYPE_ANALOG_CHANNEL,

        NODE_TYPE_PERIPHERAL_DEVICE_END = 511,

        /* 报警输入类型，enum 768~1023 */
        NODE_TYPE_PERIPHERAL_ALARMIN_BEGIN = 768,

        /// <summary>
        /// The alarm input types are 769 and 770, one and two above their BEGIN marker.
        /// </summary>
        NODE_TYPE_PERIPHERAL_ABSTRACT_ALARMIN,
        NODE_TYPE_ALARMIN_DEVICE_SENSOR,

        NODE_TYPE_PERIPHERAL_ALARMIN_END = 1023,

        /* 报警输出类型，enum 1024~1279 */
        NODE_TYPE_PERIPHERAL_ALARMOUT_BEGIN = 1024,

        /// <summary>
        /// The alarm output types are 1025 and 1026.
        /// </summary>
        NODE_TYPE_PERIPHERAL_ABSTRACT_ALARMOUT,
        NODE_TYPE_ALARMOUT_DEVICE_ALARMOUT,

        NODE_TYPE_PERIPHERAL_ALARMOUT_END = 1279,

        /* 产品信息，enum 4608~4863 */
        NODE_TYPE_NVMS_PRODUCT_BEGIN = 4608,

        /// <summary>
        /// The product values are set explicitly (4609, 4688, 4736), so their numbers don't depend
        /// on order.
        /// </summary>
        NODE_TYPE_NVMS_PRODUCT_NVMS1000 = 4609,       //平台产品id未使用

        NODE_TYPE_NVMS_PRODUCT_NVMS5000 = 4688,       //nvms5000未使用

        NODE_TYPE_NVMS_PRODUCT_NVMS8000 = 4736,

        NODE_TYPE_NVMS_PRODUCT_END = 4863,

        /* 其他类型，enum 4864~5119 */
        NODE_TYPE_OTHER_BEGIN = 4864,
        /// <summary>
        /// MEDIA_SERVER is 4865 and NET_KEYBOARD 4866.
        /// </summary>
        NODE_TYPE_MEDIA_SERVER,         //媒体服务器

        NODE_TYPE_NET_KEYBOARD,         //网络键盘

        NODE_TYPE_OTHER_END = 5119,

        /* PC-NVR类型，enum 5120~5375 */
        NODE_TYPE_PCNVR_BEGIN = 5120,

        NODE_TYPE_PCNVR_9000 = 5121,

        NODE_TYPE_PCNVR_END = 5375,

        /// <summary>
        /// NODE_TYPE_END is one past PCNVR_END (5375 + 1 = 5376) and lies above every node type.
        /// The spans 512–767 and 1280–4607 have no range.
        /// </summary>
        NODE_TYPE_END = 5376,
    }
    /// <summary>
    /// This enum joins the members of ECMS_PTZ_MOVE (1–14) and ECMS_PTZ_CONTROL (100–115) under the
    /// same names and numbers, so a cast between them keeps the meaning. For example,
    /// (ECMS_PTZ)ECMS_PTZ_CONTROL.ECMS_PTZ_CONTROL_PRESETGO is 101, which is
    /// ECMS_PTZ.ECMS_PTZ_CONTROL_PRESETGO. The three enums have to change together.
    /// </summary>
    public enum ECMS_PTZ
    {
        Unknown = 0,
        ECMS_PTZ_MOVE_TOP = 1,
        ECMS_PTZ_MOVE_BOTTOM,
        ECMS_PTZ_MOVE_LEFT,
        ECMS_PTZ_MOVE_RIGHT,
        ECMS_PTZ_MOVE_LEFT_TOP,
        ECMS_PTZ_MOVE_LEFT_BOTTOM,
        ECMS_PTZ_MOVE_RIGHT_TOP,
        ECMS_PTZ_MOVE_RIGHT_BOTTOM,
        ECMS_PTZ_MOVE_FOCUSNEAR,
        ECMS_PTZ_MOVE_FOCUSFAR,
        ECMS_PTZ_MOVE_ZOOMIN,
        ECMS_PTZ_MOVE_ZOOMOUT,
        ECMS_PTZ_MOVE_IRISOPEN,
        ECMS_PTZ_MOVE_IRISCLOSE,
        /// <summary>
        /// The control commands restart at 100, leaving 15 to 99 unnamed, so any value below 100 is
        /// a move command and any value from 100 up is a control command.
        /// </summary>
        ECMS_PTZ_CONTROL_STOP = 100,
        ECMS_PTZ_CONTROL_PRESETGO,
        ECMS_PTZ_CONTROL_CRUISEGO,
        ECMS_PTZ_CONTROL_PRESETSET,
        ECMS_PTZ_CONTROL_CRUISESTOP,
        ECMS_PTZ_CONTROL_TRACKSTART,
        ECMS_PTZ_CONTROL_TRACKSTOP,
        ECMS_PTZ_CONTROL_TRACKSET,
        ECMS_PTZ_CONTROL_TRACK_SCAN_START,
        ECMS_PTZ_CONTROL_TRACK_SCAN_STOP,
        ECMS_PTZ_CONTROL_AUTO_SCAN_START,
        ECMS_PTZ_CONTROL_AUTO_SCAN_STOP,
        ECMS_PTZ_CONTROL_OPEN_LAMP,
        ECMS_PTZ_CONTROL_CLOSE_LAMP,
        ECMS_PTZ_CONTROL_OPEN_WIPER,
        ECMS_PTZ_CONTROL_CLOSE_WIPER,
    }
    /// <summary>
    /// Its values must match the 100–115 block of ECMS_PTZ exactly, so casts between the two enums
    /// keep their meaning.
    /// </summary>
    public enum ECMS_PTZ_CONTROL
    {
        Unknown = 0,
        ECMS_PTZ_CONTROL_STOP = 100,
        ECMS_PTZ_CONTROL_PRESETGO,
        ECMS_PTZ_CONTROL_CRUISEGO,
        ECMS_PTZ_CONTROL_PRESETSET,
        ECMS_PTZ_CONTROL_CRUISESTOP,
        ECMS_PTZ_CONTROL_TRACKSTART,
        ECMS_PTZ_CONTROL_TRACKSTOP,
        ECMS_PTZ_CONTROL_TRACKSET,
        ECMS_PTZ_CONTROL_TRACK_SCAN_START,
        ECMS_PTZ_CONTROL_TRACK_SCAN_STOP,
        ECMS_PTZ_CONTROL_AUTO_SCAN_START,
        ECMS_PTZ_CONTROL_AUTO_SCAN_STOP,
        ECMS_PTZ_CONTROL_OPEN_LAMP,
        ECMS_PTZ_CONTROL_CLOSE_LAMP,
        ECMS_PTZ_CONTROL_OPEN_WIPER,
        ECMS_PTZ_CONTROL_CLOSE_WIPER,
    }
    /// <summary>
    /// Its values must match the 1–14 block of ECMS_PTZ, from TOP at 1 to IRISCLOSE at 14.
    /// </summary>
    public enum ECMS_PTZ_MOVE
    {
        Unknown = 0,
        ECMS_PTZ_MOVE_TOP = 1,
        ECMS_PTZ_MOVE_BOTTOM,
        ECMS_PTZ_MOVE_LEFT,
        ECMS_PTZ_MOVE_RIGHT,
        ECMS_PTZ_MOVE_LEFT_TOP,
        ECMS_PTZ_MOVE_LEFT_BOTTOM,
        ECMS_PTZ_MOVE_RIGHT_TOP,
        ECMS_PTZ_MOVE_RIGHT_BOTTOM,
        ECMS_PTZ_MOVE_FOCUSNEAR,
        ECMS_PTZ_MOVE_FOCUSFAR,
        ECMS_PTZ_MOVE_ZOOMIN,
        ECMS_PTZ_MOVE_ZOOMOUT,
        ECMS_PTZ_MOVE_IRISOPEN,
        ECMS_PTZ_MOVE_IRISCLOSE,
    }

    // 流类型 创建流时,作为创建流的参数传入
    public enum ECMS_STREAM_TYPE
    {
        /// <summary>
        /// Each member counts on by position, from LIVE_FIRST_STREAM at 1 to PLAYBACK_STREAM_GPS at
        /// 12.
        /// </summary>
        STREAM_NULL = 0,

        LIVE_FIRST_STREAM,      //主流 live 预览
        LIVE_SECOND_STREAM,     //子流 live 预览
        LIVE_SUB_STREAM_2,                   //第三码流
        LIVE_SUB_STREAM_3,                   //第四码流
        LIVE_SUB_STREAM_4,                   //第五码流
        LIVE_AUDIO_STREAM,      // 预览库音频

        PLAY_STREAM,            // 回放流

        TALKBACK_STREAM,        // 流化对讲音频 

        CMD_STREAM,             // 命令字流

        LIVE_STREAM_PIC,        //live图片流

        LIVE_STREAM_GPS,        // GPS流

        PLAYBACK_STREAM_GPS,    // 回放GPS库

        /// <summary>
        /// STREAM_TYPE_NUM is 13, the count of members from STREAM_NULL to PLAYBACK_STREAM_GPS, so
        /// an array of that length indexed by stream type has one slot for each. A new stream type
        /// has to go before it to keep that true.
        /// </summary>
        STREAM_TYPE_NUM,        //流类型个数

        /// <summary>
        /// STREAM_END is 14, one past the count.
        /// </summary>
        STREAM_END,
    }

    // 错误码
    public enum ErrorCode
    {
        /// <summary>
        /// Zero means success. Every failure code is USER_ERROR_FLAG (0x20000000) plus an offset;
        /// for example, USER_ERROR_PWD_ERR = 0x20000000 + 0x24 = 0x20000024 = 536870948, which fits
        /// the enum's int type.
        /// </summary>
        NO_ERROR = 0,

        /// <summary>
        /// The cast is needed because the base is a uint. The result fits in int because 0x20000000
        /// is below int.MaxValue.
        /// </summary>
        USER_ERROR_FLAG = (int)Const.ECMS_CMD_REPLY_FAIL_BASE,        // 错误标志

        /// <summary>
        /// This name and USER_ERROR_NODE_EXISTS both stand for 0x20000001, and ToString on that
        /// value may return either one.
        /// </summary>
        USER_ERROR_NODE_ID_EXISTS = (USER_ERROR_FLAG + 0x1),     // 节点ID已存在
        USER_ERROR_NODE_EXISTS = (USER_ERROR_FLAG + 0x1),     // 节点已存在

        USER_ERROR_UNKNOWN = (USER_ERROR_FLAG + 0x2),            // 未知错误

        USER_ERROR_DISK_SPACE_NO_ENOUGH = (USER_ERROR_FLAG + 0x3),     // 磁盘空间空间足

        USER_ERROR_NETNODE_ID_CONFLICT = (USER_ERROR_FLAG + 0x4),     // 网络节点ID冲突

        USER_ERROR_NETNODE_INITIAL_ERROR = (USER_ERROR_FLAG + 0x5),     // MSU初始化错误

        USER_ERROR__CREATE_MSU_CHAL_TABLE_ERROR = (USER_ERROR_FLAG + 0x6),      // 创建MsuChannel表错误

        USER_ERROR__DELETE_MSU_CHAL_TABLE_ERROR = (USER_ERROR_FLAG + 0x7),      // 删除MsuChannel表错误

        USER_ERROR__CREATE_MDU_DEVICE_TABLE_ERROR = (USER_ERROR_FLAG + 0x8),    // 创建Mdudevice表错误

        USER_ERROR__DELETE_MDU_DEVICE_TABLE_ERROR = (USER_ERROR_FLAG + 0x9),    // 删除Mdudevice表错误

        USER_ERROR__GET_INFO_ITEMID_ERROR = (USER_ERROR_FLAG + 0xa),            // 无法获取传感器类型 

        USER_ERROR__CANNOT_FIND_NODE_ERROR = (USER_ERROR_FLAG + 0xb),           // 无法查找到此节点

        USER_ERROR__NO_CHILD_NODE_ERROR = (USER_ERROR_FLAG + 0xc),              // 无子节点错误

        USER_ERROR__NO_PARENT_NODE_ERROR = (USER_ERROR_FLAG + 0xd),             // 无父节点错误

        USER_ERROR_ADD_FRAME_TYPE_INEXISTENT = (USER_ERROR_FLAG + 0xe),           //添加Trigger时告警类型或子类型不存在

        USER_ERROR_SEND_OVERTIME = (USER_ERROR_FLAG + 0xf),                       //消息转发超时

        USER_ERROR_MODULE_NO_INITIAL = (USER_ERROR_FLAG + 0x10),                  // 模块未初始化

        USER_ERROR_INVALID_POINT = (USER_ERROR_FLAG + 0x11),                      //无效地址

        USER_ERROR_CANNOT_FIND_CHMDU = (USER_ERROR_FLAG + 0x12),                 //无法查找到此设备

        USER_ERROR_NODE_NET_DISCONNECT = (USER_ERROR_FLAG + 0x13),               // 无法连接到目标节点

        USER_ERROR_CHANNEL_NO_OPEN_VIDEO = (USER_ERROR_FLAG + 0x14),             // 通道没有打开视频

        USER_ERROR_STREAM_PENDING = (USER_ERROR_FLAG + 0x15),                    // 流处于准备状态

        USER_ERROR_FAIL = (USER_ERROR_FLAG + 0x16),                              // 处理请求失败

        USER_ERROR_NODE_NET_OFFLINE = (USER_ERROR_FLAG + 0x17),                  // 节点网络不通, 目的节点离线

        USER_ERROR_UNSUPPORTED_NODE = (USER_ERROR_FLAG + 0x18),                  // 未支持节点

        USER_ERROR_ROUTE_ERROR = (USER_ERROR_FLAG + 0x19),                       // 路由错误

        USER_ERROR_INVLID_NODE = (USER_ERROR_FLAG + 0x1A),                       // 无效的节点

        /// <summary>
        /// Offset 0x1B has no name here, so that code cast to ErrorCode prints as its number.
        /// </summary>
        USER_ERROR_NO_READY = (USER_ERROR_FLAG + 0x1C),                         // 没有初始化

        USER_ERROR_TASK_NO_EXISTS = (USER_ERROR_FLAG + 0x1D),                   // 任务不存在

        USER_ERROR_NO_RECORDDATA = (USER_ERROR_FLAG + 0x1E),                   // 没有存储数据

        USER_ERROR_INVALID_PARAM = (USER_ERROR_FLAG + 0x1F),                   // 参数不合法

        USER_ERROR_UNSUPPORTED_CMD = (USER_ERROR_FLAG + 0x20),                   // 不支持的命令

        USER_ERROR_DEVICE_BUSY = (USER_ERROR_FLAG + 0x21),                       // 设备忙

        USER_ERROR_LISTEN_FAIL = (USER_ERROR_FLAG + 0x22),                       // 侦听失败

        USER_ERROR_NO_USER = (USER_ERROR_FLAG + 0x23),                       // 用户不存在

        USER_ERROR_PWD_ERR = (USER_ERROR_FLAG + 0x24),                       // 用户密码错误

        USER_ERROR_USER_ALREDAY_LOGIN = (USER_ERROR_FLAG + 0x25),                       // 用户登陆错误

        USER_ERROR_USER_LIMITED = (USER_ERROR_FLAG + 0x26),                       // 用户数已达上限

        USER_ERROR_USER_LOCKED = (USER_ERROR_FLAG + 0x27),                       // 用户已被锁定

        USER_ERROR_LOGIN_SELF = (USER_ERROR_FLAG + 0x28),                       // 不能进行本用户的相关操作

        USER_ERROR_NO_AUTH = (USER_ERROR_FLAG + 0x29),                       //无权限操作

        /// <summary>
        /// The offsets jump from 0x29 to 0x30 here, so 0x2A through 0x2F have no name.
        /// </summary>
        USER_ERROR_SYSTEM_BUSY = (USER_ERROR_FLAG + 0x30),                       // 系统忙

        USER_ERROR_FILE_STREAM_COMPLETED = (USER_ERROR_FLAG + 0x31),             // 文件流传送以完成，客户端需停止接收

        USER_ERROR_GET_CONFIG_INFO_FAIL = (USER_ERROR_FLAG + 0x32),              // 获取配置文件失败

        USER_ERROR_ANOTHER_USER_HASENTER = (USER_ERROR_FLAG + 0x33),             //已有其他用户操作

        USER_ERROR_LOGIN_OVERTIME = (USER_ERROR_FLAG + 0x34),                    //没有登录或者登录超时

        USER_ERROR_CHANNEL_AUDIO_OPEN_FAIL = (USER_ERROR_FLAG + 0x35),           // 通道打开音频失败

        USER_ERROR_NOLOGIN = (USER_ERROR_FLAG + 0x36),                           // 未登录

        USER_ERROR_CANNOT_FIND_MAP_ERROR   = (USER_ERROR_FLAG + 0x37),            // 无法查找到此电子地图           

        USER_ERROR_NO_PARENT_MAP_ERROR     = (USER_ERROR_FLAG + 0x38),            // 无父节点电子地图 

        USER_ERROR_NO_CHILD_MAP_ERROR      = (USER_ERROR_FLAG + 0x39),            // 无子节点电子地图 

        USER_ERROR_NAME_EXISTED            = (USER_ERROR_FLAG + 0x3A),            // 名字已存在

        USER_ERROR_MAP_SAVE_ERROR          = (USER_ERROR_FLAG + 0x3B),            // 电子地图保存失败

        USER_ERROR_EMAP_NO_INFO            = (USER_ERROR_FLAG + 0x3C),            // 电子地图无信息 

        USER_ERROR_NOSUPPORT_DEV_VERSION   = (USER_ERROR_FLAG + 0x3D),            // 该设备不支持 

        USER_ERROR_STREAM_WAITING = (USER_ERROR_FLAG + 0x3E),            // 流自动处于获取状态

        USER_ERROR_UNSUPPORTED_FUNC        = (USER_ERROR_FLAG + 0x3F),            // 不支持的功能

        USER_ERROR_DEVICE_TYPE_ERROR       = (USER_ERROR_FLAG + 0x40),            // 设备类型错误

        USER_ERROR_FILE_TYPE_ERROR         = (USER_ERROR_FLAG + 0x41),            // 文件类型错误									 

        USER_ERROR_FILE_EXISTED            = (USER_ERROR_FLAG + 0x42),            // 文件已经存在

        USER_ERROR_FILE_NO_EXISTED         = (USER_ERROR_FLAG + 0x43),            // 文件不存在


        USER_ERROR_OPEN_FILE_ERROR         = (USER_ERROR_FLAG + 0x44),            // 打开文件错误


        USER_ERROR_EXISTED_CHILD_NODE      = (USER_ERROR_FLAG + 0x45),            // 该产品节点下已带有子节点

        // 资源受限
        USER_ERROR_DEV_RESOURCE_LIMITED    = (USER_ERROR_FLAG + 0x46),            // 设备资源受限

        // 解码器资源不足
        USER_ERROR_DECODE_RESOURCE_LACK      =(USER_ERROR_FLAG + 0x47),            // 解码资源不足

        USER_ERROR_DECODE_RESOURCE_LIMITED   =(USER_ERROR_FLAG + 0x48),            // 解码资源受限

        USER_ERROR_NO_RECORD_LOG             =(USER_ERROR_FLAG + 0x49),            // 没有本地回放日志数据

        USER_ERROR_READ_TASK_TOO_MUCH              =(USER_ERROR_FLAG + 0x4A),            // 读取任务太多

        /// <summary>
        /// The offsets 0x4B to 0x4F have no name, and the network address checks start at 0x50.
        /// </summary>
        USER_ERROR_INVALID_IP              = (USER_ERROR_FLAG + 0x50),            // IP地址非法：字段不对

        USER_ERROR_INVALID_SUBMASK         = (USER_ERROR_FLAG + 0x51),            // 掩码非法：字段不对

        USER_ERROR_IP_MASK_ALL1            = (USER_ERROR_FLAG + 0x52),            // IP地址和掩码不能是全1

        USER_ERROR_IP_MASK_ALL0            = (USER_ERROR_FLAG + 0x53),            // IP地址和掩码不能是全0

        USER_ERROR_ROUTE_MASK_ALL1         = (USER_ERROR_FLAG + 0x54),            // 路由和掩码不能是全1

        USER_ERROR_ROUTE_MASK_ALL0         = (USER_ERROR_FLAG + 0x55),            // 路由和掩码不能是全0

        USER_ERROR_USE_LOOPBACK            = (USER_ERROR_FLAG + 0x56),            // 禁止使用loopback地址

        USER_ERROR_IP_ROUTE_INVALID        = (USER_ERROR_FLAG + 0x57),            // IP地址的主机位不能全0或全1

        USER_ERROR_MASK_NOT_CONTINE        = (USER_ERROR_FLAG + 0x58),            // 掩码不连续

        USER_ERROR_DIFFERENT_SEGMENT       = (USER_ERROR_FLAG + 0x59),            // IP地址和子网掩码不匹配

        USER_ERROR_INVALID_GATEWAY         = (USER_ERROR_FLAG + 0x5a),            // 网关IP非法

        USER_ERROR_INVALID_DOMAIN_NAME     = (USER_ERROR_FLAG + 0x5b),            // 域名解析失败

        USER_ERROR_OVER_LIMIT              = (USER_ERROR_FLAG + 0x5c),            //超出最大码流数值限制

        USER_ERROR_OVER_BANDWIDTH_LIMIT    = (USER_ERROR_FLAG + 0x5d),            //超出待机宽带数值限制

        USER_ERROR_IP_SAME_NETWORK_SEGMENT = (USER_ERROR_FLAG + 0x5e),            //IP地址冲突-相同网段

        USER_ERROR_RESOURCE_CONFLICT       = (USER_ERROR_FLAG + 0x5f),            //资源上限的网面配置项启用冲突

        MOBILE_STREAM_ADAPTION_NOT_OPEN    = (USER_ERROR_FLAG + 0x60),            //手机自适应流未启用

        USER_ERROR_HTTP_PORT_ERROR         = (USER_ERROR_FLAG + 0x61),            //HTTP端口配置错误

        USER_ERROR_RTSP_URL_ERROR          = (USER_ERROR_FLAG + 0x62),            //RTSP配置错误

        USER_CHECK_SESSIONID_FAIL          = (USER_ERROR_FLAG + 0x63),            // sessionID 校验失败

        USER_ERROR_DISK_IN_GROUP_ERROR = (USER_ERROR_FLAG + 0x63),   //硬盘已加入 虚拟硬盘 组

        CREATE_RAID_ERROR = (USER_ERROR_FLAG + 0x64),   //无法创建RAID错误

        DELETE_RAID_ERROR = (USER_ERROR_FLAG + 0x65),   //无法删除RAID错误

        CONFIG_HOT_DISK_ERROR = (USER_ERROR_FLAG + 0x66),   //无法配置热备盘错误

        CONFIG_NORMAL_DISK_ERROR = (USER_ERROR_FLAG + 0x67),   //无法配置非热备盘错误

        REPAIR_RAID_ERROR = (USER_ERROR_FLAG + 0x68),   //无法修复_RAID错误

        USER_ERROR_INCOMPATIBLE_VERSION = (USER_ERROR_FLAG + 0x69),   //升级包版本不兼容, 停止升级

        USER_ERROR_SAME_VERSION = (USER_ERROR_FLAG + 0x70),//升级包版本一致, 停止操作

        USER_ERROR_PICTURE_TOO_LARGE			= (USER_ERROR_FLAG + 0x71),   //图片尺寸或大小过大

        USER_ERROR_FACE_EXTRACT_FAILED			= (USER_ERROR_FLAG + 0x72),   //人脸标准特征值提取服务器暂时不可用

        USER_ERROR_FACE_TARGET_GROUP_NOT_EXIST  = (USER_ERROR_FLAG + 0x74),   // 目标分组不存在

        /// <summary>
        /// Offsets 0x73 and 0x75 have no name in this part of the list.
        /// </summary>
        USER_ERROR_NO_DISK						= (USER_ERROR_FLAG + 0x76),   // 没有硬盘

        USER_ERROR_FACE_TARGET_GROUP_FULL		= (USER_ERROR_FLAG + 0x77),   // 目标分组人脸数已满

        USER_ERROR_FACE_TARGET_DATABASE_FULL	= (USER_ERROR_FLAG + 0x78),   // 目标人脸库已满

        USER_ERROR_FACE_NOT_EXIST				= (USER_ERROR_FLAG + 0x79),   // 目标ID不存在

        USER_ERROR_FACE_PICTURE_DECODE_FAILED	= (USER_ERROR_FLAG + 0x7A),   // 图片解码失败

        USER_ERROR_RW_HARD_DISK					= (USER_ERROR_FLAG + 0x7B),  // 读写硬盘失败

        USER_ERROR_FACE_RECOGNIZE				= (USER_ERROR_FLAG + 0x7C),  // 人脸识别无结果

        USER_ERROR_FACE_GROUP_NUM_LIMITED		= (USER_ERROR_FLAG + 0x7D),  // 人脸分组数到达上限

        USER_ERROR_EXTERNAL_INTERRUPTION		= (USER_ERROR_FLAG + 0x7E),  // 外部业务中断任务，停止任务

        USER_ERROR_ILLEGAL_PARAM				= (USER_ERROR_FLAG + 0x7F),  //非法的参数配置

        USER_ERROR_PWD_SECURE					= (USER_ERROR_FLAG + 0x72),    //操作密码安全保护

    }

    /// <summary>
    /// byFrameType, byExtInfoLen and the two-byte res fill the first four bytes. That puts
    /// dwRealFrameLen at offset 4, and the two FILETIME timestamps follow from offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FRAME_HEADER_INFO_OLD
    {
        /// <summary>
        /// FRAME_TYPE is byte-backed, so this field takes exactly one byte of the header.
        /// </summary>
        public FRAME_TYPE byFrameType;  // 帧类型
        public byte byExtInfoLen;                // 扩展信息长度
        /// <summary>
        /// Under ANSI marshaling these two bytes hold at most one character plus the null. Their
        /// size is what keeps dwRealFrameLen at offset 4.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
        public string res;          // 保留

        public uint dwRealFrameLen;       // 存储帧中实际数据的长度

        public FILETIME ftDevTime;        // 设备时间

        public FILETIME ftECMSTime;     // ECMS记录时间
    }

    /// <summary>
    /// VIDEO is 0 and each member adds one, up to PREDECOD at 4. The byte base keeps a field of
    /// this type one byte wide.
    /// </summary>
    public enum FRAME_TYPE : byte
    {
        VIDEO,          // 媒体视频帧
        AUDIO,          // 媒体音频帧
        CMD_FRAME,      // 命令字帧
        DIRECT_DISPLAY, //直接电视墙
        PREDECOD,       // 预解码
    };

    /// <summary>
    /// doLogin is 1 and each later member takes the previous value plus one, so queryNodeList is 2
    /// and queryOnlineChlList is 3. Inserting or removing a member changes the number of every
    /// member after it.
    /// </summary>
    public enum HttpCommand
    {
        Unknown = 0,
        doLogin = 1,
        queryNodeList,
        queryOnlineChlList,
        querySysRecPartition,
        ptzMoveCall,
        goToPtzPreset,
        runPtzCruise,
        stopPtzCruise,
        editSysRecPartition,
        createServer,
        queryServer,
        editServer,
        delServer,
        createEMap,
        editEMapName,
        queryEMapTree,
        delEmap,
        createHotArea,
        queryHotArea,
        editHotArea,
        delHotArea,
        createHotPoint,
        queryHotPoint,
        editHotPoint,
        delHotPoint,
        queryHotPosition,
        editHotPosition,
        queryUserList,
        queryUser,
        createUser,
        editUser,
        delUser,
        editUserPassword,
        queryAuthGroupList,
        queryAuthGroup,
        createAuthGroup,
        editAuthGroup,
        delAuthGroup,
        editNodeEncodeInfo,
        queryNodeEncodeInfo,
        editNodeAppendInfo,
        queryDevSysCfg,
        editDevSysCfg,
        editDevPara,
        createArea,
        editArea,
        delArea,
        removeChlFromTree,
        editChlArea,
        editAreaChl,
        queryChlStream,
        editChlStream,
        queryChlRecCfg,
        editChlRecCfg,
        queryChlMotionArea,
        editChlMotionArea,
        queryChlMotionTrigger,
        editChlMotionTrigger,
        queryChlVideoLossTrigger,
        editChlVideoLossTrigger,
        queryPtzProtocol,
        editPtzProtocol,
        queryChlPresetList,
        createChlPreset,
        editChlPreset,
        editChlPresetPosition,
        delChlPreset,
        queryChlCruiseList,
        queryChlCruise,
        createChlCruise,
        editChlCruise,
        delChlCruise,
        queryScheduleList,
        createSchedule,
        querySchedule,
        editSchedule,
        delSchedule,
        createDevList,
        queryDevList,
        queryDev,
        delDevList,
        editDev,
        editDevList,
        Reboot,
        restoreDefaults,
        importConfig,
        exportConfig,
        Upgrade,
        httpConnectionTest,
        querySystemCaps,
        queryBasicCfg,
        editBasicCfg,
        queryTimeCfg,
        editTimeCfg,
        queryLog,
        exportLog,
        queryFacePersonnalInfoGroupList,
        queryFacePersonnalInfoList,
        requestFacePersonnalInfoImage,
        createFacePersonnalInfoGroup,
        editFacePersonnalInfoGroup,
        delFacePersonnalInfoGroups,
        delFacePersonnalInfo,
        queryChSnapFaceImageList,
        requestChSnapFaceImage,
        createFacePersonnalInfo,
        editFacePersonnalInfo,
        searchImageByImage,
        queryFaceMatchAlarm,
        editFaceMatchAlarm,
        queryVfd,
        editVfd,
        queryNetStatus,
        queryNetCfg,
        editNetCfg,
        queryNetPortCfg,
        editNetPortCfg,
        queryDDNSCfg,
        editDDNSCfg,
        queryEmailCfg,
        editEmailCfg,
        queryUPnPCfg,
        editUPnPCfg,
        queryFTPCfg,
        editFTPCfg,
        queryPPPoECfg,
        editPPPoECfg,
        queryBlackAndWhiteList,
        editBlackAndWhiteList,
        queryAlarmOutParam,
        editAlarmOutParam,
        queryAlarmIn,
        editAlarmIn,
        queryAbnormalTrigger,
        editAbnormalTrigger,
        queryVideoLossTrigger,
        editVideoLossTrigger,
        requestSystemConfig,
        saveSystemConfig,
        requestSystemCapabilitySetInfo,
        reportSysMsuPartState,
        reportSysMsuPartGroup,
        createChlList,
        editChlName,
        queryMotion,
        editMotion,
        queryMotionTrigger,
        editMotionTrigger,
        queryRecordSchedule,
        queryRecordScheduleList,
        editRecordSchedule,
        editRecordScheduleList,
        queryIPChlORChlOSD,
        editIPChlORChlOSD,
        queryChlVideoParam,
        editChlVideoParam,
        queryCameraLensCtrlParam,
        editCameraLensCtrlParam,
        queryEventRecordCfg,
        editEventRecordCfg,
        queryPrivacyMask,
        editPrivacyMask,
        queryRaidCfg,
        createRaid,
        delRaid,
        expandRaid,
        setToSpare,
        setToFreeDisk,
        queryStorageDevInfo,
        queryDiskDetailInfo,
        queryRaidStatistics,
        queryStorageDevStatistics,
        queryRaidStatus,
        queryDiskStatus,
        queryDiskGroupList,
        queryLogicalDiskList,
        queryDiskSmartInfo,
        editSetAndElementRelation,
        queryVideoLinks,
        queryRecStatus,
        queryLanFreeDeviceList,
        queryChlStatus,
        queryAlarmStatus,
        queryDatesExistRec,
        queryChlsExistRec,
        queryChlRecLog,
        snapChlPicture,
        manualAlarmOut,
        setAlarmOutStatus,
        getLangContent,
        GetDeviceInfo,
        GetOscConfig,
        SetOscConfig,
        GetAvdConfig,
        SetAvdConfig,
        GetTripwireConfig,
        SetTripwireConfig,
        GetPerimeterConfig,
        SetPerimeterConfig,
        GetVfdConfig,
        SetVfdConfig,
        queryChlOSCTrigger,
        editChlOSCTrigger,
        queryChlAVDTrigger,
        editChlAVDTrigger,
        queryChlPeaTripWireTrigger,
        editChlPeaTripWireTrigger,
        queryChlPeaPerimeterTrigger,
        editChlPeaPerimeterTrigger,
        GetRecordCfg,
        SetRecordCfg,
        /// <summary>
        /// Only a member appended after the last one leaves the number of every earlier member
        /// unchanged.
        /// </summary>
        transportContent,
        syncNodeInfo,
    }
}
