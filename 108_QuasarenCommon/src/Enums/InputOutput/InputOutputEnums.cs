namespace Quasaren.Common.Enums.InputOutput
{
    /// <summary>
    /// The action an output of the input/output module performs. The first block is the list that
    /// EnumsTranslator names; the rest are the actions the engine and the configuration controls
    /// add. OutputAction uses -1 for "no action yet".
    /// </summary>
    public enum QUASARENEventOutput
    {
        AVIEXPORT,
        BEEP,
        DEVOUT,
        EMAIL,
        PANIC,
        POPUPCAM,
        POPUPIMG,
        POPUPMES,
        SAVE_RECORDINGS_REPORT,
        PTZ,
        SMS,
        CLOSE_QUASAREN,
        VCA_REPORT,
        RESTART_QUASAREN,
        RECORD_CHANNEL,
        HIGHLIGHT_AND_SOUND,
        CONNECT_OR_DISCONNECT_DEVICES,
        COUNTER,
        ADVANCED_NOTIFICATOR,

        AttachFileToRecording,
        AVIExport,
        BeginIgnoCamRecordingsBasedOnCameraWindows,
        Buzzer,
        CaptReport,
        ClientNotRespondEventAction,
        CloseQuasarenConfigDialog,
        CloseStartQuasarenCore,
        ConfigureHighlightAndSoundSystem,
        ConnectDisconnectDeviceOutput,
        ConnectionLogic,
        ExecuteBinaryAnalyticCounterOperationWithOptionalValue,
        IncreaseOrDecreaseCounter,
        message,
        MultimediaNote,
        NotifyRecordingsGapOrAlert,
        OPEN_LAYOUT,
        OpenQUASAREN,
        OpenUserSelect,
        Panic,
        Popup,
        PopupCamera,
        PopupMessage,
        PTZControl,
        RecClientScheduleEventAction,
        ReportView,
        SaveRecordingsReport,
        SaveVcaReport,
        SelectCamera,
        SendNotificationEMpty,
        SendNotificationV2,
        SendSMS,
        SetCameraPTZ,
        SetClearDeviceOutputState,
        SetDeviceOut,
        SetPreRun_PreAlarmAndPostAlarmTime,
        ShowAudioInChannel,
        ShowPopupImage,
        ShowPTZ,
        ShutdownQUASAREN,
        StartRecording,
        StartScenario,
        StopScenario,
        StreamAudioToMediaPlayer,
        SwitchOn
    }

    /// <summary>
    /// The state a stream supervisor reports: a stream lost, or all streams running again. The
    /// supervisor names them NotAllStreamsRunning and AllStreamsRuning; they are the same values.
    /// </summary>
    public enum StreamSupervisorOperationType
    {
        Lost,
        AllRecover,

        NotAllStreamsRunning = Lost,
        AllStreamsRuning = AllRecover
    }
}
