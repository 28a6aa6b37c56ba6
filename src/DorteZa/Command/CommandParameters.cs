using System;

namespace DorteZa.Command
{
    /// <summary>
    /// Types of commands. A request is a question: the server handles questions only, and sends
    /// its own events (log records, I/O changes) to the client as questions too.
    /// </summary>
    [Serializable]
    public enum CommandType : byte
    {
        Null = 0,
        Question = 1,
        Answer = 2,

        // Other spellings of the same types, as the client writes them.
        Request = Question,
        PlayCommand = Question,
    }

    /// <summary>
    /// What a command is about. The wire carries the number, so the names the client (QuasarenDevice,
    /// QuasarenStream) and the server (ReciveElement, QuasarenDeviceSession) give one message share
    /// one value; an answer carries the parameter of the question it answers.
    /// </summary>
    [Serializable]
    public enum CommandParameters
    {
        Null = 0,

        // Login: user name, then the MD5 of the password; the answer (true/false) tells the result.
        UserName = 1,
        UserPassword = 2,
        Hello = 3,                          // the client's type (its name and version); the answer is the server's name
        Ping = 4,

        ServerInfo = 10,                    // QuasarenInfo -> ServerInfo
        ReceiveQuasarenHddStatus = 11,      // -> QuasarenHddStatus
        ServerNameRequest = 12,
        ServerVersion = 13,
        VersionAnswer = 14,
        TimeServer = 15,
        ReceiveChannelList = 16,            // -> ServerDeviceList
        CameraListRequest = 17,
        CameraListAnswer = 18,
        ReceiveStreamDescribe = 19,         // path -> StreamDescribe; also sent before the frames of a changed stream

        ReciveIOList = 20,                  // -> ServerIOList
        ReciveIOStateRequest = 21,          // -> List<DIO>
        ReciveOutputStateChanged = 22,      // IOStateChangePackage from the client; DIO from the server when an I/O changes

        PtzQuestion = 30,                   // PTZPackage
        PtzStatus = 31,                     // [status, path] when PTZ is refused
        WelrinixPtzCgiSend = 32,
        ChangalarmStatePanic = 33,
        AlarmActivateRequest = 34,          // path

        LogRequest = 40,                    // LogReqPackage
        LogRespond = 41,                    // RecordsPackage
        CurrentLogRecord = 42,              // TransportLog, sent by the server

        PosInfoRequest = 50,                // PosQuestionPackage -> PosAnswerPackage
        PosListInfoRequest = 51,
        PosTextInfoAnswer = 52,
        ReceiveCountersRequest = 53,
        CounterValueChangedAnswer = 54,

        ReciveBackAudioPacket = 60,         // AudioBackQuestionPackage
        ReciveBackAudioCloseConnectionPacket = 61,
        SendAnalyticsParamsChange = 62,
        ThermalParamChanged = 63,
        ConnectMessage = 64,                // paths or ids of streams/devices the server connects
        DisconnectMessage = 65,

        PictureRequest = 70,
        DataRespond = 71,
        LiveDataRequest = 72,
        LiveData = 73,
        PlaybackCreateSessionRequest = 74,
        PlaybackCreateSessionResponse = 75,
        PlaybackCloseSessionRequest = 76,
        PlaybackCloseSession = 77,
        PlaybackSessionAlive = 78,
        PlaybackDataRequest = 79,
        PlaybackData = 80,
        PlaybackPictureRequest = 81,
        PlaybackDaysListRequest = 82,
        PlaybackDaysList = 83,
        PlaybackRecordsListRequest = 84,
        PlaybackRecordsList = 85,
        PlaybackRecordExistsRequest = 86,

        RecordingsIntegrityCommand = 90,
        RecordingsIntegrityReport = 91,
        RecordingsIntegrityReportTransmit = 92,

        AviExportRequest = 100,             // ExportDataRequest -> ExportDataResponse
        AviExportAlternateFilesRequest = 101,   // ExportDataListRequest -> ExportDataListResponse
        AviExportDataDownload = 102,        // ExportDataDownloadRequest -> ExportDataDownloadResponse
        AviExportDataRemove = 103,          // ExportDataRemoveRequest -> ExportDataRemoveResponse
        AviExportNotify = 104,              // ExportDataResponse, sent when an export ends

        // The same messages under the names the other side gives them.
        Login = UserName,
        AcceptLogging = UserName,
        Password = UserPassword,
        Message = Hello,
        SaveServerInfo = ServerInfo,
        SMStatus = ReceiveQuasarenHddStatus,
        VersionQuestion = ServerVersion,
        TimeQuestion = TimeServer,
        AskStreamList = ReceiveChannelList,
        StreamDescribe = ReceiveStreamDescribe,
        GetIOList = ReciveIOList,
        ReceiveIOsList = ReciveIOList,
        IOState = ReciveIOStateRequest,
        ReciveIOStateInfo = ReciveIOStateRequest,
        IOStateChange = ReciveOutputStateChanged,
        IOStateInfo = ReciveOutputStateChanged,
        PTZcontrol = PtzQuestion,
        StreamStatus = PtzStatus,
        WelrinixPtzCgiRequest = WelrinixPtzCgiSend,
        panic = ChangalarmStatePanic,
        AlarmOnStream = AlarmActivateRequest,
        LogDataReq = LogRequest,
        LogDataAnswer = LogRespond,
        TransportEvent = CurrentLogRecord,
        PosData = PosInfoRequest,
        PosInfoAnswer = PosInfoRequest,
        GetPosList = PosListInfoRequest,
        PosTextData = PosTextInfoAnswer,
        ActionCountersListUpdateRequest = ReceiveCountersRequest,
        CounterChangeValueAnswer = ReceiveCountersRequest,
        ActionCounterValueUpdateRequest = CounterValueChangedAnswer,
        AudioBackQuestion = ReciveBackAudioPacket,
        AudioBackDisconnect = ReciveBackAudioCloseConnectionPacket,
        AnalysisData = SendAnalyticsParamsChange,
        ThermalData = ThermalParamChanged,
        OpenStreamOnServerQuestion = ConnectMessage,
        CloseStreamOnServerQuestion = DisconnectMessage,
        PlaybackClose = PlaybackCloseSession,
        PlaybackExists = PlaybackRecordExistsRequest,
        PlaybackRecordExists = PlaybackRecordExistsRequest,
        ExportDataProgress = AviExportRequest,
        ExportDataList = AviExportAlternateFilesRequest,
        AviExportList = AviExportAlternateFilesRequest,
        ExportDataDownload = AviExportDataDownload,
        ExportDataRemove = AviExportDataRemove,
    }
}
