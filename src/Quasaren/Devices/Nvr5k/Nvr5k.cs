/*
 * Declares the enums and interop structs shared by the device driver for recording kinds, lock
 * modes, media codes, alarms and playback commands. The structs use sequential layout with
 * MarshalAs sizes, so fixed-length arrays and strings are copied inline when they are marshalled
 * to or from unmanaged memory. Their field order and sizes therefore define the binary layout and
 * must stay as declared.
 */
using System.Runtime.InteropServices;

namespace Quasaren.Devices.Nvr5k
{

    /// <summary>
    /// The enum is byte-backed, so All at 255 is its largest possible value. The aliases share
    /// values with the primary names, so ToString on a value may return either name, and a switch
    /// cannot list two names of the same value as separate cases.
    /// </summary>
    public enum RecordsType : byte
    {
        TimerRecording = 0,						/* 定时录像 */
        MotionDetection = 1,					/* 移动侦测 */
        AlarmTrigger = 2,						/* 报警触发 */
        AlarmOrShiftDynamicDetection = 3,		/* 报警触发或者移动侦测 */
        AlarmAndMotionDetection = 4,			/* 报警触发并且移动侦测 */
        CommandTrigger = 5,						/* 命令触发*/
        ManualRecording = 6,					/* 手动录像 */
        All = 255,							    /* 全部录像 */
        // Other spellings of the same kinds, used by the BelleMex (7K) driver in 068/014.
        ManualRecord = ManualRecording,
        Manual = ManualRecording,
        Motion = MotionDetection,
        Alarm = AlarmTrigger,
        Both = AlarmAndMotionDetection,
        Any = AlarmOrShiftDynamicDetection,
        ALL = All,
        /// <summary>
        /// None equals TimerRecording (0), so a default RecordsType reads as both.
        /// </summary>
        None = TimerRecording,					/* recorded on schedule, with no event */
    };

    public enum LockMode
    {
        NormalFile = 0,
        AllFiles = 1,
        LockedFiles = 255,
    };

    /// <summary>
    /// Values 1, 2, 4 and 8 are distinct single bits, although the enum carries no Flags attribute.
    /// </summary>
    public enum MediaVideoCodec
    {
        AntsH264_hisi = 1,
        AntsMJPEG_hisi = 2,
        AntsH264_hisi_high = 4,
        AntsH264_hisi_RTP = 8,
    };

    public enum MediaAudioCodec
    {
        AntsG711_ALAW = 1,
        AntsG711_ULAW = 2,
        AntsG722 = 3,
        AntsG726 = 4,
        AntsG723 = 5,
        AntsAMR_NB = 6,
        AntsAMR_WB = 7,
        AntsADPCM = 8,
        AntsPCM = 9,
        AntsADPCM_C1 = 10,
        Ants_G72616K = 11,
        /// <summary>
        /// AntsADPCMIMA jumps to 0x10 (16), so 12 to 15 have no name here.
        /// </summary>
        AntsADPCMIMA = 0x10,
    }

    /// <summary>
    /// The enum is byte-backed and its numbering has gaps (2 to 7 are unused), so casting an
    /// arbitrary byte can yield an unnamed value. The main, sub and third stream frame kinds each
    /// have their own codes.
    /// </summary>
    public enum MediaFrameType : byte
    {
        AntsPktError = 0,
        AntsPktIFrames = 1,
        AntsPktAudioFrames = 8,
        AntsPktPFrames = 9,
        AntsPktBBPFrames = 10,
        AntsPktMotionDetection = 11,
        AntsPktDspStatus = 12,
        AntsPktOrigImage = 13,
        AntsPktSysHeader = 14,
        AntsPktBPFrames = 15,
        AntsPktSFrames = 16,
        AntsPktSubSysHeader = 17,
        AntsPktSubIFrames = 18,
        AntsPktSubPFrames = 19,
        AntsPktSubBBPFrames = 20,
        AntsPktVacEventZones = 21,
        AntsPktVacObjects = 22,
        AntsPktThirdSysHeader = 23,
        AntsPktThirdIFrames = 24,
        AntsPktThirdPFrames = 25,
        AntsPktThirdBBPFrames = 26,
    }

    /// <summary>
    /// The enum is uint-backed, so it fills the same 4 bytes as the uint fields that follow it in
    /// the alarm structs.
    /// </summary>
    public enum AlarmType : uint
    {
        SignalAlarm = 0,        /**< signal alarm */
        HDDisFull = 1,          /**< HDD full */
        SignalLoss = 2,         /**< signal loss */
        MotionDetection = 3,    /**< MD */
        HDDisNotFormatted = 4,  /**< HDD not formatted */
        ReadDiskError = 5,      /**< read disk error */
        MaskAlarm = 6,          /**< mask alarm */
        FormatDoesNotMatch = 7, /**< File Format does not match */
        UnauthorizedAccess = 8, /**< Abnormal access */
        VideoSignalAbnormalities = 9,   /**< Video signal abnormalities */
        VideoAbnormal = 10   /**< Video abnormal */
    };

    /// <summary>
    /// Start to Resume take 1 to 4 by implicit increment, while the later members set their values
    /// explicitly; SingleReconnaissancePlay equals 8.
    /// </summary>
    public enum PlaybackCommand
    {
        Start = 1,
        Stop,
        Pause,
        Resume,
        Speed = 24, // 0x18, 设置回放倍速，请求参数为回放速率（_NET_DVR_PLAYSPEED_）
        TimePosition = 26, // 0x1A, 按时间定位播放，请求的参数为_NET_DVR_TIME_
        TotalFileLenght = 27, // 0x1B, 获取回放文件时长
        SingleReconnaissancePlay = 0x0008,
    };

    /// <summary>
    /// Sequential layout keeps the fields in declared order for marshalling. The eight leading
    /// validity bytes flag which of the later fields hold data, and each ByValTStr field is a
    /// fixed-size inline character buffer of its SizeConst length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct I8_NET_DVR_ALARMER
    {
        public byte byUserIDValid;                                                          /* userid是否有效 */
        public byte bySerialValid;                                                          /* 序列号是否有效 */
        public byte byVersionValid;                                                         /* 版本号是否有效 */
        public byte byDeviceNameValid;                                                      /* 设备名字是否有效 */
        public byte byMacAddrValid;                                                         /* MAC地址是否有效 */
        public byte byLinkPortValid;                                                        /* login端口是否有效 */
        public byte byDeviceIPValid;                                                        /* 设备IP是否有效 */
        public byte bySocketIPValid;                                                        /* socket ip是否有效 */
        public int lUserID;                                                                 /* NET_DVR_Login()返回值, 布防时有效 */
        /// <summary>
        /// A ByValArray array must hold at least SizeConst elements when the struct is marshalled
        /// to unmanaged memory, or marshalling throws.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] sSerialNumber;                                                        /* 序列号 */
        public uint dwDeviceVersion;                                                        /* 版本信息 */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sDeviceName;                                                          /* 设备名字 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] byMacAddr;                                                            /* MAC地址 */
        public ushort wLinkPort;                                                            /* link port */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string sDeviceIP;                                                            /* IP地址 */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string sSocketIP;                                                            /* 报警主动上传时的socket IP地址 */
        public byte byIpProtocol;                                                           /* Ip协议 0-IPV4, 1-IPV6 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public byte[] byRes2;                                                               /* 保留 */
    }

    /// <summary>
    /// The relation and channel arrays here have 16 entries each, while I8_NET_DVR_ALARMINFO_V2 has
    /// the same fields with 64 entries. The two structs therefore differ in size and cannot be read
    /// in place of each other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct I8_NET_DVR_ALARMINFO
    {
        /// <summary>
        /// Because AlarmType is uint-backed, this field takes 4 bytes like dwAlarmInputNumber.
        /// </summary>
        public AlarmType dwAlarmType;
        public uint dwAlarmInputNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] byAlarmOutputNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byAlarmRelateChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] byChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] byDiskNumber;
    }

    /// <summary>
    /// Pick this struct only when the unmanaged data carries the 64-entry arrays; reading such data
    /// through the 16-entry struct would shift dwDiskNumber and everything after the arrays.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct I8_NET_DVR_ALARMINFO_V2
    {
        public AlarmType dwAlarmType;
        public uint dwAlarmInputNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] byAlarmOutputNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] byAlarmRelateChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] byChannel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] byDiskNumber;
    }
}
