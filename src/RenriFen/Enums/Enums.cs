namespace RenriFen.Enums
{
    #region Common enums

    public enum CommunicateType
    {
        MD5ID,
        Login,
        Logout,
        Heartbeat,
        OpenLiveVideo,
        LiveVideoHeader,
        LiveVideoData,
        FullFrameData,
        CloseLiveVideo,
        PtzControl,
        AlarmActiveUpload,
        AlarmActiveUploadRecDays,
        DailyRecordingDataInqure,
        MonthRecordingDataInqure,
        RemoteRecordingPlaybackStart,
        RemoteRecordingPlaybackEnd,
        RemoteRecordingPlaybackControl,
        BackupRecfile,
        BackupRecfileEx,
        BackupRecfileOk,
        BackupRecfileNoOk,
        BackupFilehead,
        BackupFileheadEx,
        BackupEnd,
        BackupData,
        None,
        VodStart,
        VodEnd,
        VodData
    }

    /// <summary>
    /// Success is 1 and Fail is 0, the reverse of the usual zero-means-success convention.
    /// </summary>
    public enum StatusCode : ushort
    {
        Success = 1,
        Fail = 0
    }

    /// <summary>
    /// Codes 1 to 59 are numbered in order; 60 to 100 are not defined and the codes resume at 101.
    /// </summary>
    public enum ErrorCode : short
    {
        HB_SDVR_NOERROR = 0,
        HB_SDVR_PASSWORD_ERROR = 1,
        /* 密码错误 */
        HB_SDVR_NOENOUGHPRI = 2,
        /* 权限不足 */
        HB_SDVR_NOINIT = 3,
        /* 没有初始化 */
        HB_SDVR_CHANNEL_ERROR = 4,
        /* 通道号错误 */
        HB_SDVR_OVER_MAXLINK = 5,
        /* 连接到DVR的客户端个数超过最大 */
        HB_SDVR_VERSIONNOMATCH = 6,
        /* 版本不匹配 */
        HB_SDVR_NETWORK_FAIL_CONNECT = 7,
        /* 连接服务器失败 */
        HB_SDVR_NETWORK_SEND_ERROR = 8,
        /* 向服务器发送失败 */
        HB_SDVR_NETWORK_RECV_ERROR = 9,
        /* 从服务器接收数据失败 */
        HB_SDVR_NETWORK_RECV_TIMEOUT = 10,
        /* 从服务器接收数据超时 */
        HB_SDVR_NETWORK_ERRORDATA = 11,
        /* 传送的数据有误 */
        HB_SDVR_ORDER_ERROR = 12,
        /* 调用次序错误 */
        HB_SDVR_OPERNOPERMIT = 13,
        /* 无此权限 */
        HB_SDVR_COMMANDTIMEOUT = 14,
        /* DVR命令执行超时 */
        HB_SDVR_ERRORSERIALPORT = 15,
        /* 串口号错误 */
        HB_SDVR_ERRORALARMPORT = 16,
        /* 报警端口错误 */
        HB_SDVR_PARAMETER_ERROR = 17,
        /* 参数错误 */
        HB_SDVR_CHAN_EXCEPTION = 18,
        /* 服务器通道处于错误状态 */
        HB_SDVR_NODISK = 19,
        /* 没有硬盘 */
        HB_SDVR_ERRORDISKNUM = 20,
        /* 硬盘号错误 */
        HB_SDVR_DISK_FULL = 21,
        /* 服务器硬盘满 */
        HB_SDVR_DISK_ERROR = 22,
        /* 服务器硬盘出错 */
        HB_SDVR_NOSUPPORT = 23,
        /* 服务器不支持 */
        HB_SDVR_BUSY = 24,
        /* 服务器忙 */
        HB_SDVR_MODIFY_FAIL = 25,
        /* 服务器修改不成功 */
        HB_SDVR_PASSWORD_FORMAT_ERROR = 26,
        /* 密码输入格式不正确 */
        HB_SDVR_DISK_FORMATING = 27,
        /* 硬盘正在格式化，不能启动操作 */
        HB_SDVR_DVRNORESOURCE = 28,
        /* DVR资源不足 */
        HB_SDVR_DVROPRATEFAILED = 29,
        /* DVR操作失败 */
        HB_SDVR_OPENHOSTSOUND_FAIL = 30,
        /* 打开PC录音失败 */
        HB_SDVR_DVRVOICEOPENED = 31,
        /* 服务器语音对讲被占用 */
        HB_SDVR_TIMEINPUTERROR = 32,
        /* 时间输入不正确 */
        HB_SDVR_NOSPECFILE = 33,
        /* 回放时服务器没有指定的文件 */
        HB_SDVR_CREATEFILE_ERROR = 34,
        /* 创建文件出错 */
        HB_SDVR_FILEOPENFAIL = 35,
        /* 打开文件出错 */
        HB_SDVR_OPERNOTFINISH = 36,
        /* 上次的操作还没有完成 */
        HB_SDVR_GETPLAYTIMEFAIL = 37,
        /* 获取当前播放的时间出错 */
        HB_SDVR_PLAYFAIL = 38,
        /* 播放出错 */
        HB_SDVR_FILEFORMAT_ERROR = 39,
        /* 文件格式不正确 */
        HB_SDVR_DIR_ERROR = 40,
        /* 路径错误 */
        HB_SDVR_ALLOC_RESOUCE_ERROR = 41,
        /* 资源分配错误 */
        HB_SDVR_AUDIO_MODE_ERROR = 42,
        /* 声卡模式错误 */
        HB_SDVR_NOENOUGH_BUF = 43,
        /* 缓冲区太小 */
        HB_SDVR_CREATESOCKET_ERROR = 44,
        /* 创建SOCKET出错 */
        HB_SDVR_SETSOCKET_ERROR = 45,
        /* 设置SOCKET出错 */
        HB_SDVR_MAX_NUM = 46,
        /* 个数达到最大 */
        HB_SDVR_USERNOTEXIST = 47,
        /* 用户不存在 */
        HB_SDVR_WRITEFLASHERROR = 48,
        /* 写FLASH出错 */
        HB_SDVR_UPGRADEFAIL = 49,
        /* DVR升级失败 */
        HB_SDVR_CARDHAVEINIT = 50,
        /* 解码卡已经初始化过 */
        HB_SDVR_PLAYERFAILED = 51,
        /* 播放器中创建流媒体句柄失败 */
        HB_SDVR_MAX_USERNUM = 52,
        /* 用户数达到最大 */
        HB_SDVR_GETLOCALIPANDMACFAIL = 53,
        /* 获得本地机器的IP和MAC地址失败，请检查是否已经安装网卡 */
        HB_SDVR_NOENCODEING = 54,
        /* 该通道没有编码  */
        HB_SDVR_IPMISMATCH = 55,
        /* IP地址不匹配 */
        HB_SDVR_MACMISMATCH = 56,
        /* MAC地址不匹配 */
        HB_SDVR_UPGRADELANGMISMATCH = 57,
        /* 升级文件语言不匹配 */
        HB_SDVR_USERISALIVE = 58,
        /* 用户已经被已知的客户端登陆 */
        HB_SDVR_UNKNOWNERROR = 59,
        /* 未知错误 */
        HB_SDVR_IPERR = 101,
        HB_SDVR_MACERR = 102,
        HB_SDVR_PSWERR = 103,
        HB_SDVR_USERERR = 104,
        HB_SDVR_USERISFULL = 105,
    }



    public enum ClientType
    {
        Device,
        Live,
        Playback,
        Dat,
        None
    }

    public enum MessageType
    {
        None,
        Request,
        Response,
        Unknown = None
    }
    #endregion

    #region Playback enums

    /// <summary>
    /// Manual, Schedual, Motion and Alarm are single bits, but CarnNumber is 0x09, which equals
    /// Alarm ORed with Manual, so a bit test cannot tell it apart from those two together.
    /// </summary>
    public enum PlaybackRecordType : byte
    {
        Manual = 0x01, /* 手动录像 */
        Schedual = 0x02, /* 定时录像 */
        Motion = 0x04, /* 移动侦测录像 */
        Alarm = 0x08, /* 报警录像 */
        CarnNumber = 0x09,  /*车牌事件录像 */
        MotionOrAlarm = 0x10, /* 移动侦测或报警录像 */
        MotionAndAlarm = 0x20, /* 移动侦测且报警录像 */
        All = 0xff /* 全部 */
    }

    public enum PlaybackInteractionRequestType : uint
    {
        Restart = 0x00, /* 重新开始 */
        Continuously = 0x01 /* 连续进行 */
    }

    public enum PlaybackInteractionFrameType : uint
    {
        AllFrame = 0x00, /* 全帧请求 */
        IFrame = 0x01 /* I帧请求 */
    }

    public enum PlaybackControl
    {
        Normal = 0, /* 正常回放 */
        Pause = 1, /* 暂停 */
        FastForward = 2, /* 快进 */
        FastBackward = 3, /* 快退 */
        FrameForward = 4, /* 单帧进 */
        Slow = 5, /* 慢进 */

        // Other spellings used by the BelleMex driver: Initialize and normal are normal
        // playback, backward is fast backward.
        Initialize = Normal,
        normal = Normal,
        backward = FastBackward
    }

    /// <summary>
    /// Values are shared across directions: each level code 0 to 3 means 2, 4, 16 or 64 times, and
    /// the direction comes from the PlaybackControl sent with it.
    /// </summary>
    public enum PlaybackSpeed : byte
    {
        FastForward_X2 = 0x00,  /* 快进2倍 */
        FastBackward_X2 = 0x00,  /* 快退2倍 */
        SlowForward_1_2 = 0x00,  /* 慢进1/2 */

        FastForward_X4 = 0x01,  /* 快进4倍 */
        FastBackward_X4 = 0x01,  /* 快退4倍 */
        SlowForward_1_4 = 0x01,  /* 慢进1/4 */

        FastForward_X16 = 0x02, /* 快进16倍 */
        FastBackward_X16 = 0x02, /* 快退16倍 */
        SlowForward_1_16 = 0x02, /* 慢进1/16 */

        FastForward_X64 = 0x03, /* 快进64倍 */
        FastBackward_X64 = 0x03, /* 快退64倍 */
        SlowForward_1_64 = 0x03, /* 慢进1/64 */

        /// <summary>
        /// None is the same value as the 2x levels, so it cannot be told apart from them after
        /// conversion.
        /// </summary>
        None = 0x00,

        // Other spellings used by the BelleMex driver: Play and normal go with normal
        // playback, where the level is not used; step8, step16 and step32 are levels 1 to 3.
        Play = None,
        normal = None,
        step8 = 0x01,
        step16 = 0x02,
        step32 = 0x03
    }
    #endregion

    #region Live enums

    public enum AlarmType : uint
    {
        MotionAlarm = 0,
        SensorAlarm = 1,
        VideoLostAlarm = 2,
        HDDErrorAlarm = 3,
        NetworkDisconnectAlarm = 4,
        TemperatureTooHigh = 5,
        VideoMawskAlarm = 6,
        RecordDayInsufficientAlarm = 7
    }

    public enum AlarmStatus : byte
    {
        AlarmEnd = 0,
        AlarmStart = 1
    }

    /// <summary>
    /// All commands have 0x0001 in the upper 16 bits and the command id in the lower 16 bits.
    /// </summary>
    public enum PtzCommand : uint
    {
        TM_COM_GUI_BRUSH = 0x0001002E,
        TILT_UP = 0x0001000C,
        TILT_DOWN = 0x0001000D,
        PAN_LEFT = 0x0001000E,
        PAN_RIGHT = 0x0001000F,
        TILT_LEFT_UP = 0x00010010,
        TILT_LEFT_DOWN = 0x00010011,
        TILT_RIGHT_UP = 0x00010012,
        TILT_RIGHT_DOWN = 0x00010013,
        ZOOM_IN = 0x00010016,
        ZOOM_OUT = 0x00010017,
        IRIS_OPEN = 0x00010018,
        IRIS_CLOSE = 0x00010019,
        FOCUS_FAR = 0x00010015,
        FOCUS_NEAR = 0x00010014,
        LIGHT_PWRON = 0x00010024,
        WIPER_PWRON = 0x00010025,
        PAN_AUTO = 0x0001001C,
        SET_PRESET = 0x0001001A,
        GOTO_PRESET = 0x0001001B,
        CLR_PRESET = 0x0001001D,
        ALL_STOP = 0x00010028, /*预留*/

        // Other spellings used by the BelleMex driver. This table holds no codes of their own
        // for the line and tracking scans, the azimuth stop and the scan stops, so these take the
        // nearest command it holds: the auto pan and the stop.
        STOP = ALL_STOP,
        UP = TILT_UP, DOWN = TILT_DOWN, LEFT = PAN_LEFT, RIGHT = PAN_RIGHT,
        LEFTUP = TILT_LEFT_UP, LEFTDOWN = TILT_LEFT_DOWN, RIGHTUP = TILT_RIGHT_UP, RIGHTDOWN = TILT_RIGHT_DOWN,
        ADD = ZOOM_IN, MINUS = ZOOM_OUT,
        GOTO = GOTO_PRESET, SET = SET_PRESET,
        AUTOPAN = PAN_AUTO, LINESCAN = PAN_AUTO, TRACKINGSCAN = PAN_AUTO,
        AZIMUTH = ALL_STOP, AUTOSTOP = ALL_STOP, LINESTOP = ALL_STOP
    }

    #endregion
}
