using System;

namespace Quasaren.Common.Enums
{
    #region  Device model enums

    /// <summary>
    /// Specify the mode of the stream in the device
    /// </summary>
    public enum DeviceModel
    {
        /// <summary>
        /// Non-Calsavex device .
        /// </summary>
        UNKNOWN = -1,
        /// <summary>
        /// Values 16 to 18 are generic protocol devices; model values below are stored, so they
        /// must not change.
        /// </summary>
        Unsupported = 0,
        RTSP = 16,
        ONVIF = 17,
        ONVIF_fisheye=18,

        /// <summary>
        /// Matches the character code noted beside it.
        /// </summary>
        [System.ComponentModel.Description("QUASAREN VSS")]
        QuasarenDevice = 0x50,//'P'

        #region IP cameras

        [System.ComponentModel.Description("NVIP 2000")]
        NVIP_2000 = 8192,
        [System.ComponentModel.Description("NVIP 3000")]
        NVIP_3000 = 12288,
        [System.ComponentModel.Description("NVIP 4000")]
        NVIP_4000 = 16384,
        [System.ComponentModel.Description("NVIP 5000")]
        NVIP_5000 = 20480,
        [System.ComponentModel.Description("NVIP 6000")]
        NVIP_6000 = 24576,
        [System.ComponentModel.Description("NVIP 7000")]
        NVIP_7000 = 28672,
        [System.ComponentModel.Description("NVIP 8000")]
        NVIP_8000 = 32768,
        [System.ComponentModel.Description("NV-IPS 8000")]
        NV_IPS_8000 = 32769,
        
        [System.ComponentModel.Description("NVR 6000")]
        NVR_6000 = 0x1006,
        [System.ComponentModel.Description("NHDR 6000")]
        NHDR_6000 = 0x1007,
        [System.ComponentModel.Description("NVR 4000 (old)")]
        NVR_4000 = 0x1010,
        [System.ComponentModel.Description("NHDR 4000 (old)")]
        NHDR_4000 = 0x1011,
        [System.ComponentModel.Description("NVR 4000")]
        NVR_4000_v2 = 0x1012,
        [System.ComponentModel.Description("NHDR 4000")]
        NHDR_4000_v2 = 0x1013,

        #endregion

        Unknown = UNKNOWN
    }

    #endregion

    /// <summary>
    /// Recording mode.
    /// </summary>
    public enum RecMode : byte
    {
        /// <summary>
        /// Stored as a byte.
        /// </summary>
        Off = 0,
        Schedule = 1,

        Disable = Off,
        NoRecord = Off,
        Timer = Schedule,
        AllTheTime = Schedule,
        FullTime = Schedule,

        Scheduled = Schedule,
        ActivateRecordingSchedule = Schedule
    }

    /// <summary>
    /// Status of device
    /// </summary>
    public enum ReturnCode: short
    {
        /// <summary> Status not correct (by default) </summary>
        Unknown = 0,
        /// <summary> Status OK </summary>
        OK = 1,
        Ok = OK,
        success = OK,
        /// <summary> Status Warning </summary>
        warning= 2,
        
        // -----
        // Alocation etc
        
        OutOfMemory = 4,
        /// <summary> No operetion</summary>
        noOperation = 999,
        
        // -----
        // Common
        
        /// <summary> Status Error </summary>
        error = -1,
        /// <summary> Reference is null </summary>
        NullReference = -2,
        /// <summary> Invalid Index</summary>
        IndexOutOfRange = -3,
        /// <summary> Invalid Value </summary>
        InvalidVariable = -4,

        // -----
        // Server
#region Server

        /// <summary> Authorization user succeed </summary>
        UserAuthorizationSucceed = 1000,
        /// <summary> Authentication failed </summary>
        UserAccessDenied = -1000,

#endregion

#region Network

        /// <summary> Network Command sent succesfully</summary>
        NetworkCmdSucceeded = 2000,
        /// <summary>
        /// Negative codes mark failures and positive ones success or information, paired per group.
        /// </summary>
        NetworkCmdFailed = -2000,
        /// <summary> Unknown network command.</summary>
        NetworkCmdUnknown = -2001,
        /// <summary>
        /// Failure when no answer arrives in time.
        /// </summary>
        NetworkTimeOut = -2002,

#endregion

#region Device

        /// <summary>No Operation</summary>
        DeviceNoOperation = 3000,
        /// <summary>Command Executed successfully</summary>
        DeviceCallSucceeded = 3001,
        /// <summary> Device isn't connected </summary>
        DeviceNotConnected = -3000,
        /// <summary> Device not respond </summary>
        DeviceNotRespond = -3001,
        /// <summary> Error during sending command </summary>
        DeviceCallError= -3002,

        /// <summary> Invalid device model.</summary>
        DeviceNotCalsavex = -3003,
        
        /// <summary> Not accepted Mac</summary>
        DeviceMacNotCalsavex = -3004,
        /// <summary> Model incorrect </summary>
        DeviceIncorrectModel = -3005,

#endregion

#region Stream

        /// <summary>Stream not found</summary>
        StramNotFound = -3100,
        /// <summary>Maximum connection exceed</summary>
        ConnectionExceed = -3101,

#endregion


#region RISE frames

        /// <summary>Rise frame is ok</summary>
        DataFrameReady = 4000,
        /// <summary>Rise frame is broken</summary>
        DataDamageFrame = 4001,
        /// <summary>Rise frame is broken</summary>
        DataInvalidFrame = -4000,

#endregion

#region Software protection

        /// <summary> Key is incorrect.</summary>
        InvalidRKey = 5000,
        /// <summary> License key is used </summary>
        KeyUsed = 5001,

        /// <summary> Database error </summary>
        DataBaseError = 5002,

        /// <summary> Server Connection Error </summary>
        ServerConnectionError = 5003,

#endregion
        /// <summary>
        /// Write failure for files; it has no negative pair.
        /// </summary>
        FileWriteError = 6000,

        // Other spellings used by callers, then further codes (failures negative, as above)
        AllOk = OK,
        Success = OK,
        Undefined = Unknown,
        None = Unknown,
        NoOperation = noOperation,
        OutOfMem = OutOfMemory,
        Error = error,
        Fail = error,
        Nok = error,
        GeneralError = error,
        CamStreamNotFound = StramNotFound,
        CamConnLimitExceeded = ConnectionExceed,
        DeviceDisconnected = DeviceNotConnected,
        devError_isOffline = DeviceNotConnected,
        devError = DeviceCallError,
        CamFrameAdd = 7000,
        AbbortParsing = -7000,
        BadCommand = -7001,
        BadParametrs = -7002,
        Busy = -7003,
        CamNotInitialize = -7004,
        CamWrongArgument = -7005,
        DevConnLost = -7006,
        DeviceExcludedFromSplitter = -7007,
        DeviceIsNotApplicable = -7008,
        ErrorDeviceIsNull = -7009,
        Imposible = -7010,
        NotImplementedInDevice = -7011,
        NotSupported = -7012,
        RtspStreamAborted = -7013,
        UnknownError = -7014,

        // Codes of the device drivers: failures negative, the rest positive; then their other spellings of codes above
        API_UNKNOWN_ERROR = -7100,
        AuthorizationFailed = -7101,
        CannotExportLog = -7102,
        ChannelPlayError = -7103,
        ConfigNotLoaded = -7104,
        DEVICE_IS_NOT_IPN = -7105,
        DefaultPasswordRequired = -7106,
        DeviceAlredyOnPlayMode = -7107,
        DeviceDisabled = -7108,
        DeviceDoesNotMatchExpectedType = -7109,
        DeviceIdentNotConfirmed = -7110,
        DeviceNotFound = -7111,
        ErrDeviceInternal = -7112,
        ErrDeviceVendorNotSupported = -7113,
        Err_DeviceConnect_WrongPassword = -7114,
        Err_OnvifConnect_ConnectionClosed = -7115,
        Err_OnvifConnect_PortClosed = -7116,
        ErrorCommunication = -7117,
        ErrorInternalCameraOperation = -7118,
        ErrorObjectNotFound = -7119,
        FailConnect = -7120,
        FailEncoderConnectError = -7121,
        FailEncoderConnectionsLimitExceeded = -7122,
        Failure3_Camera_StartLiveStreaming = -7123,
        HttpCgiError = -7124,
        InitChannelFailed = -7125,
        IpCamPasswordError = -7126,
        MAX_FAIL = -7127,
        NotImplemented = -7128,
        NotImplemented1 = -7129,
        NotSent = -7130,
        NothingDone = noOperation,
        ObjectDifferent = -7132,
        ProcessorError = -7133,
        RemoteDeviceWorksInBadCodec = -7134,
        RequestError = -7135,
        RequestedObjectNotFound = -7136,
        RtspClient_Control_Connection_Is_Break = -7137,
        RtspClient_Unauthorized = -7138,
        ServerStopped = -7139,
        SuchDeviceTypeNotSupported = -7140,
        UnknowCmd = -7141,
        VWNotInit = -7142,
        AllCamerasAreRun = 7100,
        BufferWasFilled = 7101,
        ConnectCompleted = 7102,
        ConnectSuccess = 7103,
        DataPrepared = 7104,
        ForceSendOfStatistic = 7105,
        HaveAvailableData = 7106,
        NewVideoFrameAvailable = 7107,
        NoErrorCriticalSection = 7108,
        NoErrorFrameLost = 7109,
        NoExecute = 7110,
        Normal = 7111,
        Reconnection = 7112,
        STOP_HANDLER = 7113,
        Yes = OK,
        ERROR = error,
        FAIL = error,
        SUCCESS = OK,
        IsOk = OK,
        NoError = OK,
        OK_OR_YES = OK,
        NotConnected = DeviceNotConnected,
        NotCalsavexDevice = DeviceNotCalsavex,
        Not_Calsavex_Device = DeviceNotCalsavex,
        DeviceIsNotCalsavexDevice = DeviceNotCalsavex,
        DeviceIsNotCalsavexHD = DeviceNotCalsavex,
        NotCalsavexMAC = DeviceMacNotCalsavex,
        HttpIncorrectMAC = DeviceMacNotCalsavex,
        Hunt_DeviceMACIncorrect = DeviceMacNotCalsavex,
        NoImplemented = NotImplemented,
        UNREALIZED_FUNCTION = NotImplemented,
        // The Nvr5k channel: its buffer filling and its recorder reset
        Pl_bufferFillingOk = BufferWasFilled, Pl_bufferFillingError = -7143, RecordReseted = 7115
    }

    /// <summary>
    /// Defines streams.
    /// Every frame shall have stream type.
    /// </summary>
    public enum StreamType
    {
        /// <summary> Unknow stream</summary>
        Unknown,
        /// <summary> Audio stream</summary>
        Audio,
        /// <summary> Video stream</summary>
        Video,
        /// <summary> Events stream (on, off, motion, input, output, ..)</summary>
        Events,
        /// <summary> Controls stream(pan, zoom, tilt)</summary>
        Controls,

        Invalid = Unknown,
        Other = 5,

        MPEG4H264 = Video,
        MPEG4audio = Audio,
        EventRealtime = Events,
        EventArchive = 6,
        VIDEO = Video,
        video = Video,
        AUDIO = Audio,
        audio = Audio,
        Event = Events,
        DIO = Events,
        Control = Controls,
        // the BelleMex driver counts its video frames as Media
        Media = Video
    }

    /// <summary>
    /// Defines coded video frame
    /// </summary>
    public enum FrameType:byte
    {
        #region Video codecs

        /// <summary> Unknow frame type</summary>
        UNKNOWN = 0x0,           // Frame not available or not filled
        /// <summary> Unknow frame type</summary>
        videoUnknown = 0x01,
        /// <summary> Compression method MJPEG </summary>
        vMJPEG = 0x02,
        /// <summary> Compression method MPEG4, Keyframe </summary>
        vMPEG4_I = 0x03,
        /// <summary> Compression method MPEG4, DeltaFrame </summary>
        vMPEG4_P = 0x04,
        /// <summary> Compression method MPEG4, DoubleDeltaFrame</summary>
        vMPEG4_B = 0x05,
        /// <summary> Compression method MPEG4, Keyframe</summary>
        vMPEG2_I = 0x06,
        /// <summary> Compression method MPEG4, DeltaFrame</summary>
        vMPEG2_P = 0x07,
        /// <summary>Compression method MPEG4, DoubleDeltaFrame </summary>
        vMPEG2_B = 0x08,
        /// <summary> Compression method H263, Keyframe</summary>
        vH263_I = 0x09,
        /// <summary> Compression method H263, DeltaFrame</summary>
        vH263_P = 0x0A,
        /// <summary> No compression method </summary>
        vBITMAP = 0x0B,
        /// <summary> No compression method, PIX_FMT_RGB565</summary>
        vYV12 = 0x0C,
        /// <summary> No compression method</summary>
        vYUY2 = 0x0D,
        /// <summary> Video MPEG-ES keyframe</summary>
        vMPEG_ES_HDR = 0x0E,
        /// <summary> Video MPEG-PES stream packet</summary>
        vMP2_PES_STREAM = 15,
        /// <summary> Video MP4_ASP5L </summary>
        vMP4_ASP5L_I = 0x10,
        /// <summary> Video MP4_ASP5L </summary>
        vMP4_ASP5L_P = 0x11,
        /// <summary> Video MP4_ASP5L </summary>
        vMP4_ASP5L_B = 0x12,

        /// <summary> Video H264 </summary>
        vH264_I = 0x13,
        /// <summary> Video H264 </summary>
        vH264_P = 0x14,
        /// <summary> Video H264 </summary>
        vH264_B = 0x15,

        /// <summary> Video H265 </summary>
        vH265_I = 22,
        /// <summary> Video H265 </summary>
        vH265_P = 23,
        /// <summary> Video H265 </summary>
        vH265_B = 24,
        /// <summary>
        /// Video H265 virtual key frame.
        /// </summary>
        vH265_VI = 25,
        /// <summary>
        /// Video H264 virtual key frame.
        /// </summary>
        vH264_VI = 26,
        #endregion

        #region Audio codecs

        /// <summary> Unknow frame type</summary>
        audioUnknown = 0x80,
        /// <summary> Audio compression method: G.711 uLaw</summary>
        aG711_ULaw = 0x81,
        /// <summary> Audio compression method: G.711 aLaw</summary>
        aG711_ALaw = 0x82,
        /// <summary> Audio compression method: IMA ADPCM, Stream header</summary>
        aIMA_ADPCM = 0x83,
        /// <summary> Audio compression method: MP1</summary>
        aMP1 = 0x84,
        /// <summary> Audio compression method: MP2</summary>
        aMP2 = 0x85,
        /// <summary> Audio compression method: MP3</summary>
        aMP3 = 0x86,
        /// <summary> Audio compression method is AAC </summary>
        aAAC = 0x87,
        /// <summary> Audio compression method is GSM610 </summary>
        aGSM610 = 0x88,
        /// <summary> Audo format is 16b/48k/mono PCM </summary>
        aPCM = 0x89,
        /// <summary> Audio compression method is G723 </summary>
        aG723 = 0x8A,
        /// <summary> Audio compression method: Micrsoft ADPCM</summary>
        aMS_ADPCM = 0x8B,
        /// <summary> Audio compression method: G726 ADPCM</summary>
        aG726_ADPCM = 0x8C,

        #endregion

        #region Event states to RISE server

        /// <summary> Unknow frame type</summary>
        eventUnknown = 0xC0,

        /// <summary> Device DI </summary>
        eDigitalInput = 0xC1,

        /// <summary> Device changes state </summary>
        ePropertyChanged = 0xC2,
        /// <summary> Connection with device </summary>
        eConnection = 0xC3,
        /// <summary> Motion detection </summary>
        eMotionDetected = 0xC4,
        /// <summary>
        /// Serial data receive event 
        /// </summary>
        eSerialDataReceived = 0xC5,
        /// <summary> Video not available or avalible </summary>
        eVideoStatus = 0xC6,
        /// <summary> Device connection is unstable </summary>
        eUnstableConnection = 0xC7,
        /// <summary> Live is ended </summary>
        eCameraPlayStop = 0xC8,
        /// <summary> Device not authorized </summary>
        eAuthorizationFailed = 0xC9,
        /// <summary> Device intelligent analytics event </summary>
        eVCA = 0xD0,
        /// <summary> Device 1001 error - device connection limit was exceeded. 
        /// Maximum camera connections number should be limited by camera automatic limiting detection 
        /// database mechanism. </summary>
        eConnectionLimitExceeded = 0xD1,
        /// <summary> Device communication event detected. </summary>
        eComunicateDetected = 0xD2,
        #endregion

        #region Controll to device

        /// <summary> Device doent have video signal </summary>
        Control_SetNoVideo = 0xE1,
        /// <summary> Device needs update OSD</summary>
        Control_OverDrawString = 0xE2,
        /// <summary> Device needs to clear video buffer </summary>
        Control_ClearVideoBuffer = 0xE3,
        #endregion

        // Other spellings used by callers; new values stay in the range of their stream (see FrameTypeConst)
        Unknown = UNKNOWN,
        _MJPEG = vMJPEG,
        _MPEG4ES = vMPEG_ES_HDR,
        MPEG4_I_Frame = vMPEG4_I,
        MPEG4_P_Frame = vMPEG4_P,
        H264_I_Frame = vH264_I,
        H264_P_Frame = vH264_P,
        H264_B_Frame = vH264_B,
        H265_I_Frame = vH265_I,
        H265_P_Frame = vH265_P,
        H265_B_Frame = vH265_B,
        H264_SPS_Frame = 0x1B,
        H265_PPS_Frame = 0x1C,
        Audio_Law = aG711_ALaw,
        G711_ALaw_64 = aG711_ALaw,
        Audio_G711U = aG711_ULaw,
        G711_Ulaw_64 = aG711_ULaw,
        Audio_ADPCM = aIMA_ADPCM,
        IMA_ADPCM = aIMA_ADPCM,
        MP3 = aMP3,
        Audio_AAC = aAAC,
        AAC = aAAC,
        MS_ADPCM = aMS_ADPCM,
        PCM = aPCM,
        G726_ADPCM = aG726_ADPCM,
        Speex = 0x8D,
        isWithAnnotation = eComunicateDetected,
        isMotion = eMotionDetected,
        isPtzPropChanged = ePropertyChanged,
        SerialDataReceived = eSerialDataReceived,
        cameraStreamUnstable = eUnstableConnection,
        authorization_error = eAuthorizationFailed,
        devEvent_digitalInput = eDigitalInput,
        cameraGetLost = eConnection,
        isAlarm = eDigitalInput,
        // Key frame of no named codec; ScheduleRun starts from it before the first frame arrives.
        I = 0x1D,

        // Spellings of the recorder (Recorder counts these frames)
        Alarm = eDigitalInput,
        CommandRecorde = eMotionDetected,
        AudioPCM = aPCM,
        VideoMJPEG = vMJPEG,
        VideoMpeg4_p = vMPEG4_P,
        VideoMpeg4_I_AVC_ = vMPEG4_I,

        // NBuffer2 DataItem, the JPEG web camera and the generic camera name these
        FrameMotionDetected = eMotionDetected,
        FramePcm = aPCM,
        // DataItem's full frames: the key frame, the P frame made key (virtual key frame) and the JPEG event picture
        FullFrameVideoI = vH264_I,
        FullFrameVideoP = vH264_VI,
        FullFrameVideoEvent = vMJPEG,
        Video = vMJPEG,
        // The ipGO camera: its motion event, and General, whose next value (eDigitalInput) is its I/O event
        VideoMotionIn = eMotionDetected, General = eventUnknown,
        // The Nvr5k driver: its motion event, and the frame it returns when the stream breaks (a control code)
        MOTION = eMotionDetected, Discarded = 0xE4,
        // The Zenvolin camera: its event types (the end of motion gets the next event code),
        // its play-stop notice, and its raw 8-bit PCM audio
        None = UNKNOWN, AlarmInput = eDigitalInput, EventVideo = eVideoStatus, PtzPosition = ePropertyChanged,
        MotionStop = 0xD3, EventNotation = eCameraPlayStop, CameraIsPlay = eCameraPlayStop, GAudio1 = aPCM,
        EVENT = eMotionDetected,
        IOEVENT = eDigitalInput,

        // Names the NVR/DVR drivers give the frames they build
        AudioG711a = aG711_ALaw,
        AudioG711u = aG711_ULaw,
        AudioAAC = aAAC,
        AudioUnknown = audioUnknown,
        VideoKeyH264 = vH264_I,
        VideoDiffH264 = vH264_P,
        VideoKeyH265 = vH265_I,
        VideoDiffH265 = vH265_P,
        VideoUnknown = videoUnknown,
        DigitalInput = eDigitalInput,
        Motion = eMotionDetected,
        AudioADPCM_IMA = aIMA_ADPCM,
        AudioG711Law = aG711_ALaw,
        AudioG711Ulaw = aG711_ULaw,
        VideoI_H264 = vH264_I,
        VideoP_H264 = vH264_P,
        VideoI_MJPEG = vMJPEG,
        VideoP_MJPEG = vMJPEG,
        VideoI_MPEG4 = vMPEG4_I,
        VideoP_MPEG4 = vMPEG4_P,
        VideoP_H265 = vH265_P,
        VideoI_YCbCr = vYUY2,
        VideoP_YCbCr = vYUY2,
        H264IFrame = vH264_I,
        H264PFrame = vH264_P,
        H264BFrame = vH264_B,
        G711A = aG711_ALaw,
        G726 = aG726_ADPCM,
        Event = eMotionDetected,
        eH264_I = vH264_I,
        eH264_P = vH264_P,
        eH264_B = vH264_B,
        eH265_I = vH265_I,
        eH265_P = vH265_P,
        eH265_B = vH265_B,
        eMPEG4_I = vMPEG4_I,
        eMPEG4_P = vMPEG4_P,
        eMPEG4_B = vMPEG4_B,
        ePCM = aPCM,
        eG711U = aG711_ULaw,
        eMS_ADPCM = aMS_ADPCM,
        eIMA_ADPCM = aIMA_ADPCM,
        eGPI = eDigitalInput,

        // Names the RTSP camera gives its frames
        FrameMJPEG = vMJPEG,
        FrameMpeg4I = vMPEG4_I,
        FrameMPeg4P = vMPEG4_P,
        FrameMPeg4B = vMPEG4_B,
        FrameH264I = vH264_I,
        FrameH264P = vH264_P,
        FRAME_P_NequalI = vH264_P,
        EventMotion = eMotionDetected,
        EventCommunicateLOST = eComunicateDetected,
        KeyFrame = vMJPEG,
        FrameH264B = vH264_B,
        FrameH264IVirtual = vH264_VI,
        FrameH265I = vH265_I,
        FrameH265P = vH265_P,
        FrameH265IVirtual = vH265_VI,
        FrameGridG711PCMU = aG711_ULaw,
        FrameGridG711PCMA = aG711_ALaw,
        FrameGridPCM = aPCM,
        FrameGridG726 = aG726_ADPCM,
        FrameGridAAC = aAAC,
        FrameGridMP3 = aMP3,
        FrameLost = eConnection,
        FrameOther = UNKNOWN,

        // Names the Welnolio camera gives its frames; motion on and off are one motion event frame
        EventMotionOn = eMotionDetected,
        EventMotionOff = eMotionDetected,
        EventCameraPlayStop = eCameraPlayStop,
        StreamDataAudioWavePCM = aPCM,

        // Names the BelleMex (7K) driver gives its frames; G722 is a new audio code
        H264KeyFrame = vH264_I,
        H264PredictFrame = vH264_P,
        H264BidFrame = vH264_B,
        H265KeyFrame = vH265_I,
        H265PredictFrame = vH265_P,
        H265BidFrame = vH265_B,
        MPEG4KeyFrame = vMPEG4_I,
        MPEG4PredictFrame = vMPEG4_P,
        MPEG4BidFrame = vMPEG4_B,
        JpegFrame = vMJPEG,
        AudioG711A = aG711_ALaw,
        AudioG711 = aG711_ULaw,
        AudioG726 = aG726_ADPCM,
        AudioLpcm = aPCM,
        AudioG722 = 0x8E,
        StreamLost = eConnection,
        MotionStart = eMotionDetected,
        IO = eDigitalInput,

        // Names the AVI export gives the full video frames (H.264/H.265 key or virtual key
        // frames) and the audio frames it writes
        jpeg = vMJPEG,
        mpeg4pos_1_5 = vH264_I,
        mpeg4pos_600_1000 = vH264_VI,
        mpeg4pos_75_150 = vH264_I,
        mpeg4metadata_600_1000 = vH264_VI,
        hevcpos_1_5 = vH265_I,
        hevcpos_600_1000 = vH265_VI,
        hevcpos_75_150 = vH265_I,
        hevcmetadata_600_1000 = vH265_VI,
        alaw_2B_per_1Sample = aG711_ALaw,
        ulaw_1B_per_1Sample = aG711_ULaw,
        g726_2B_per_1Sample_compress_to_1B = aG726_ADPCM,
        dvi_adpcm_4B_compress_to_1B = aIMA_ADPCM,
        MPEG2_2B_per_1Sample_without_compress = aPCM,
        pcm = aPCM,

        // Names the ONVIF driver and the Solmelio cameras give their frames
        eDEC_Digital_IOEvent = eDigitalInput, EventInput = eDigitalInput, VInputIo = eDigitalInput,
        eDEC_Analytic_DetectionEvent = eVCA, VMotion = eMotionDetected,
        AudioFrame_Raw_PCMU_8000_Mono = aG711_ULaw, AudioFrame_Raw_8000_Mono = aG711_ALaw,

        // The newer recorder driver: two audio codecs of its recorders, and their
        // region-of-interest statistics
        DAudio = 0x8F, Audio3165ksMono = 0x90, RoiStatistic = 0xD4
    }

    /// <summary>
    /// Defines Video codec in RISE system
    /// 
    /// <list type="bullet">
    /// <item>
    /// <term>None</term>
    /// <description>No video codec.</description>
    /// </item>
    /// <item>
    /// <term>H264</term>
    /// <description>H.264 Advanced Video Codec.</description>
    /// </item>
    /// <item>
    /// <term>MJPEG</term>
    /// <description>Motion JPEG codec.</description>
    /// </item>
    /// <item>
    /// <term>MPEG4</term>
    /// <description>MPEG-4 Video Codec.</description>
    /// </item>
    /// <item>
    /// <term>MPEG2</term>
    /// <description>MPEG-2 Video Codec.</description>
    /// </item>
    /// <item>
    /// <term>H265</term>
    /// <description>H.265 Advanced Video Codec.</description>
    /// </item>
    /// </list>
    /// 
    /// </summary>
    [Serializable]
    public enum VideoCodecType
    {
        /// <summary>
        /// Order sets the numeric values, so new codecs go at the end.
        /// </summary>
        None,
        H264,
        MJPEG,
        MPEG4,
        MPEG2,
        H265,
    }

    /// <summary>
    /// Defines Audio codec in RISE system
    /// 
    /// <list type="bullet">
    /// <item>
    /// <term>None</term>
    /// <description>No audio codec.</description>
    /// </item>
    /// <item>
    /// <term>PCM</term>
    /// <description>Pulse-code modulation.</description>
    /// </item>
    /// <item>
    /// <term>ALAW</term>
    /// <description>G.711 ALAW</description>
    /// </item>
    /// <item>
    /// <term>ULAW</term>
    /// <description>G.711 ULAW</description>
    /// </item>
    /// <item>
    /// <term>MP3</term>
    /// <description>MP3 Audio Codec.</description>
    /// </item>
    /// <item>
    /// <term>G723</term>
    /// <description>G.723.1</description>
    /// </item>
    /// <item>
    /// <term>G726</term>
    /// <description>G.726</description>
    /// </item>
    /// <item>
    /// <term>IMA_ADPCM</term>
    /// <description>IMA_ADPCM</description>
    /// </item>
    /// <item>
    /// <term>MS_ADPCM</term>
    /// <description>Microsoft ADPCM</description>
    /// </item>
    /// <item>
    /// <term>AAC</term>
    /// <description>Advance audio code</description>
    /// </item>
    /// </list>
    /// 
    /// </summary>
    [Serializable]
    public enum AudioCodecType
    {
        /// <summary>
        /// Order sets the numeric values, so new codecs go at the end.
        /// </summary>
        None,
        PCM,
        ALAW,
        ULAW,
        MP3,
        G723,
        G726,
        IMA_ADPCM,
        MS_ADPCM,
        AAC,
    }
}
