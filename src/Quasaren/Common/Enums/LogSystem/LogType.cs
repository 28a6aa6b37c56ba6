/*
 * Numbers each kind of log message as an int code, grouped by thousands: the 1000s hold the
 * application and server codes of STAGE 01, the 2000s device and recording codes, 3000 to 3004 the
 * alarm device codes, the 4000s scenario and user codes, and 5000 upward storage, video loss,
 * request and export codes. Two runs, one after TimeChanged and one from ACTION_DEVICE_OUTPUT,
 * take consecutive numbers implicitly. Two tails of other spellings reuse values already defined
 * instead of adding codes, so one code can be reached by several names.
 */
namespace Quasaren.Common.Enums.LogSystem
{
    /// <summary>
    /// Defines types of log messages.
    /// </summary>
    public enum LogType:int
    {
     
#region STAGE 01: NVR PC and SERVER

        /// <summary>
        /// Zero is what a default or unset LogType holds, so a field that was never assigned reads
        /// as Unknown.
        /// </summary>
        Unknown = 0,

        #region STAGE 01: NVR PC and SERVER - OS

        /// <summary>Message application is on</summary>
        aplicationOn = 1001,

        /// <summary>Message is that application is off</summary>
        aplicationOff = 1002,
        
        /// <summary>Local user loged in</summary>
        LocalUser = 1003,
        /// <summary>Local user loged out </summary>
        LocalUserOut = 1004,

        /// <summary>Computer hard drive</summary>
        HardDrive = 1005,

        /// <summary>
        /// The codes here skip 1007, 1009, 1010, 1012 and 1013, so they are not contiguous and
        /// cannot be walked with arithmetic.
        /// </summary>
        HardDriveDevice = 1006,

        /// <summary>Error of logged in of user </summary>
        LogingInError = 1008,

        /// <summary>AVI files exporting </summary>
        AviExport = 1011,

        /// <summary>Saving AVI file error </summary>
        AviExportBroken = 1014,

        /// <summary>Configuration files is changed </summary>
        ConfigurationChanged = 1015,

        /// <summary>
        /// serverStatus and serverConfiguration each have a second name, the ServerStatus and
        /// ServerConfiguration aliases below, which share 1020 and 1021.
        /// </summary>
        serverStatus = 1020,

        serverConfiguration=1021,
       
        /// <summary>
        /// Remote user connect to server.
        /// </summary>
        RemoteUser = 1022,

        /// <summary>
        /// NVR low level connection went wrong.
        /// </summary>
        firewall = 1024,

        /// <summary>Panic button</summary>
        Panic = 1025,

        /// <summary>Unable to save data file.</summary>
        fileSavingError = 1026,

        /// <summary>Unable to connect to defined FTP.</summary>
        ftpError = 1027,

        /// <summary>Unable to send email.</summary>
        emailError = 1028,

        /// <summary>Application has shortage of disk space.</summary>
        applicationNotEnoughDiskSpace=1029,

        #endregion

        #region STAGE 01: NVR PC and SERVER - MAP

        /// <summary>
        /// Allarm zone status changed
        /// </summary>
        CounterState = 1201,

        /// <summary>
        /// The MAP codes start at 1201, apart from the OS codes, which end at 1029.
        /// </summary>
        StreamSupervisor = 1202,
        
        #endregion

#endregion

        /// <summary>Record or play manager status</summary>
        RecordStatus = 2002,

        /// <summary>
        /// The device event codes 2004 to 2008 each have several aliases below; for example Motion,
        /// MotionDetection and MotionDetected all equal 2004. A switch on LogType may therefore use
        /// only one name per value, because two case labels with the same value do not compile.
        /// </summary>
        deviceMotionDetection = 2004,

        deviceInput = 2005,

        deviceOutput = 2006,

        deviceThermal = 2007, // PIR THERMAL -> EventCode 25   

        deviceAnalyticDetection = 2008, // AD -> EventCode 24   

        #region deviceNetworkState
        /// <summary>
        /// DeviceNetworkState (2009) and deviceNetworkLost (2011) are separate codes; NetworkState
        /// and NetworkConnectionLost alias them.
        /// </summary>
        DeviceNetworkState = 2009,
        /// <summary>
        /// Network status event.
        /// </summary>
        deviceNetworkLost = 2011, 
        #endregion
        /// <summary>
        /// Device configiration is changed
        /// </summary>
        DeviceConfigurationChanged = 2012,    

        /// <summary>
        /// Playback managment
        /// </summary>
        devicePlayback = 2017,

        /// <summary>
        /// StreamStatusChange is a second name for this code.
        /// </summary>
        StreamStatus = 2018,

        RecordConfiguration = 2019,

        RecordBaseError = 2020,

        deviceRecordAttachDirectory = 2021,

        /// <summary>
        /// RecordingLossOfStream and LossOfStream both alias deviceCameraStreamLost, so all three
        /// names compare equal.
        /// </summary>
        deviceCameraStreamLost = 2022,
        /// <summary>
        /// The lowercase c in devicecameraStreamLive is part of the name; DownloadingStream aliases
        /// it.
        /// </summary>
        devicecameraStreamLive = 2023,

        CameraSabotage = 2024,

        RemoteConnectionManagement = 2025,

#region deviceAlarm
        /// <summary> next ouc state </summary>
        AlarmDevicePartitionState = 3000,

        /// <summary> Alarm state</summary>
        alarmDeviceAlarm = 3001,

        /// <summary>disser</summary>
        alarmDeviceFault = 3002,

        /// <summary>disser</summary>
        alarmDeviceZoneBypassChanged = 3003,

        /// <summary>disser</summary>
        alarmDeviceCommandOutput = 3004,
#endregion


        /// <summary>
        /// ScenarioEventConfig aliases 4000, and ScenarioState and SystemScenarioExecuting both
        /// alias 4001.
        /// </summary>
        EventScenarioConfig = 4000,

        EventScenarioState = 4001,

        Configuration_backup = 4002,


        /// <summary>
        /// 4020 is also reached as CommunicationDetection, ComunicateDetected and Communicate.
        /// </summary>
        deviceComunicateDetection = 4020,
        
        #region UserIsSleeping
        UserIsSleeping = 4021,
        #endregion
        
        #region UserIsNotSleeping
        UserIsNotSleeping = 4022,
        #endregion
        
        #region UserClickedBadButton
        UserClickedBadButton = 4023,
        #endregion
        #region NBaseFileDeleted
        /// <summary>
        /// 5000 to 5002 all have aliases: NBaseRecordDeleted, then DeleteAfterChanged and
        /// Rec_DaysAfter, then RecordingsGapAlert and RecordGapDetected.
        /// </summary>
        NBaseFileDeleted = 5000,
        #endregion
        DeleteAfterDaysChanged = 5001,

        #region Recording gap alert
        RecordingGapAlert = 5002,
        #endregion

        #region AnalogVideoLost
        AnalogVideoLost = 6000,
        #endregion

        #region PIR alarm

        PirAlarm = 6001,
        #endregion

        /// <summary>
        /// The explicit codes stop at TimeChanged = 7012, and the members after it count up from
        /// there.
        /// </summary>
        deviceLogRequest = 7000,
        PakExport = 7010,
        ImageCapture = 7011,
        TimeChanged = 7012,

        // Further types the callers log.
        ActivateAlarm,
        /// <summary>
        /// ActivateAlarm above gets 7013 and each member after it one more, so StartUp ends at
        /// 7050, one below the explicit ACTION_DEVICE_OUTPUT = 7051. Inserting a member anywhere in
        /// this run shifts every later number and pushes StartUp onto 7051, giving it the same
        /// value as ACTION_DEVICE_OUTPUT.
        /// </summary>
        AnalyticState,
        AutoExportDone,
        CameraDownload,
        CameraMoved,
        CameraUpload,
        DeviceEvent_Action_AlarmReset,
        DeviceTamper,
        MetadataConnected,
        OperatorClose,
        OperatorJoin,
        OutputEvent_Action_On_Off,
        PTZ,
        QUASAREN_EVENT,
        StreamRecovered,
        SystemEvent,
        TYPE_RECORD,
        TemperatureDetected,
        UserAdded,
        UserTable,
        Warning,
        Warning_add,
        Warning_change,
        Warning_delete,
        Warning_frozen,
        Warning_generic,
        Warning_online,
        Warning_save,
        ip_deviceConnectionLost,
        ip_deviceDisconnected,
        recordingOn,
        AppConfigChange,
        Application_Trace,
        Configuration_change,
        DevSetting,
        QuasarenConfigUsers,
        SoftConfigChanged,
        StartUp,

        // Other spellings of the types above, as the log texts and the translator (LogTypeAdditional) name them.
        AplicationOn = aplicationOn,
        /// <summary>
        /// Every member from here to SabotageDetected is an alias that takes the value of the
        /// member it names, so none adds a code. Because several names share one value, turning a
        /// LogType into text may give any of them, not necessarily the name used when logging.
        /// </summary>
        AplicationOff = aplicationOff,
        AplicationLoggedIn = LocalUser,
        AplicationLogOut = LocalUserOut,
        GeneralError = LogingInError,
        RemoteConnection = RemoteUser,
        HDWarning = HardDrive,
        /// <summary>
        /// Alert aliases HardDriveDevice (1006), and GeneralError above aliases LogingInError
        /// (1008).
        /// </summary>
        Alert = HardDriveDevice,
        ScenarioEventConfig = EventScenarioConfig,
        ScenarioState = EventScenarioState,
        SystemScenarioExecuting = EventScenarioState,
        FileSavingError = fileSavingError,
        FtpError = ftpError,
        EmailSendError = emailError,
        DiskLowSpace = applicationNotEnoughDiskSpace,
        BackupConfiguration = Configuration_backup,
        RecordingsGapAlert = RecordingGapAlert,
        CaptureImage = ImageCapture,
        NetworkState = DeviceNetworkState,
        InputStateChange = deviceInput,
        OutputStateChange = deviceOutput,
        ThermalState = deviceThermal,
        /// <summary>
        /// DeviceState is 7000 (deviceLogRequest), while CounterConfiguration below is 2012.
        /// </summary>
        DeviceState = deviceLogRequest,
        NetworkConnectionLost = deviceNetworkLost,
        Playback = devicePlayback,
        RecordingStatus = RecordStatus,
        MotionDetection = deviceMotionDetection,
        AnalyticsDetection = deviceAnalyticDetection,
        CommunicationDetection = deviceComunicateDetection,
        CounterConfiguration = DeviceConfigurationChanged,
        PartitionState = AlarmDevicePartitionState,
        Alarm = alarmDeviceAlarm,
        Fault = alarmDeviceFault,
        Bypass = alarmDeviceZoneBypassChanged,
        CommandOutputTriggered = alarmDeviceCommandOutput,
        ServerStatus = serverStatus,
        ServerConfiguration = serverConfiguration,
        FirewallConfigurationError = firewall,
        StreamStatusChange = StreamStatus,
        RecordError = RecordBaseError,
        RecordingAttachedToExistRecords = deviceRecordAttachDirectory,
        RecordingLossOfStream = deviceCameraStreamLost,
        DownloadingStream = devicecameraStreamLive,
        Sabotage = CameraSabotage,
        NBaseRecordDeleted = NBaseFileDeleted,
        DeleteAfterChanged = DeleteAfterDaysChanged,
        SystemTimeChanged = TimeChanged,
        LossOfStream = deviceCameraStreamLost,
        MotionDetected = deviceMotionDetection,
        ComunicateDetected = deviceComunicateDetection,
        LocalTimeChanged = TimeChanged,
        DeviceInput = deviceInput,
        DeviceOutput = deviceOutput,
        SabotageDetected = CameraSabotage,

        // Types further callers log (from 7051 on), then their other spellings
        ACTION_DEVICE_OUTPUT = 7051,
        AVIEXPORT_CAMERA_ERROR,
        AVIEXPORT_CAMERA_INFO,
        AdministratorEvents,
        CALSAVEX_EVENT,
        CAMERA_STORAGE_CREATE,
        CAMERA_STORAGE_DELETE_RECORD,
        CAMERA_STORAGE_STOP,
        C_Rec_SettingsChanged,
        CamAviExportStart,
        Change,
        ChannelConnection,
        ChannelDisconnection,
        ChannelRecordingStarted,
        ChannelRecordingStopped,
        DEVICE_MESSAGE,
        DeviceAvailableAnalytics,
        DeviceHDD,
        EMD_DeviceChanged,
        ERR_EXPORT,
        ERR_FILE_NOT_EXIST,
        ERR_NO_CONNECTION,
        ERR_SAVINGIMAGE,
        EVENT_CAMERA_DISCONECT,
        EXPORT,
        EXPORT_ERROR,
        Error,
        ExportAviFileOK,
        Export_Failed,
        Export_Started,
        FTP,
        FTPSettingsChanged,
        Fatal,
        FromConfigInfo,
        GeneralLog,
        HDStatus,
        IMAGE_UNAVAILABLE,
        INFORMATION,
        ImageQuality,
        KomunikatDebug,
        LOGTYPE_BASE_GUI,
        License_Removed,
        LogStreamCameraPauseCommand,
        Log_Shell_CamerasChange,
        Login_PlaybackServer,
        MotionDetectionOn,
        NewSw,
        PCEventInsert,
        PROPERTY_OF_CAMERA_CHANGED,
        PlaybackOff,
        QuasarenConfigGUI,
        Rec_AddRemoveErrors,
        RecordSettings,
        RecordingDiscTimeShort,
        SMTP_settings,
        ServerInformation,
        StreamConnect,
        TRANSFERT_RESULT,
        Trigger,
        Trouble,
        USER_CONFIGURATION_CHANGED,
        UpdatedConfiguration,
        UserInformation,
        VideoAnalysis,
        logEVOcameraProperty,
        /// <summary>
        /// The aliases from here on can point into the implicit runs above. INFO, info and
        /// Informacja all equal INFORMATION, which is 7088 from its place in the run that starts at
        /// 7051.
        /// </summary>
        configurationChanged = ConfigurationChanged,
        ConfigurationChanged_15 = ConfigurationChanged,
        /// <summary>
        /// WARNING and Warn equal Warning, which is 7033 from its place in the run that starts at
        /// 7013.
        /// </summary>
        WARNING = Warning,
        Warn = Warning,
        INFO = INFORMATION,
        info = INFORMATION,
        Informacja = INFORMATION,
        Motion = deviceMotionDetection,
        Communicate = deviceComunicateDetection,
        DevInputStateChange = deviceInput,
        DevOutputStateChange = deviceOutput,
        Output_State_Changed = deviceOutput,
        LOG_TYPE_PAK_EXPORT = PakExport,
        CaptureImageSave = ImageCapture,
        APP_LOGOFF = LocalUserOut,
        FIREWALL_Changed = firewall,
        Rec_AttachedToExistingRecords = deviceRecordAttachDirectory,
        Rec_DaysAfter = DeleteAfterDaysChanged,
        /// <summary>
        /// RecordGapDetected is a third name for 5002.
        /// </summary>
        RecordGapDetected = RecordingGapAlert
    }
}
