namespace Quasaren.Common.Enums.InputOutput
{
    /// <summary>
    /// The action an output of the input/output module performs. The first block is the list that
    /// EnumsTranslator names, the second the actions it has no text for; the configuration
    /// controls and the engine name the same actions in spellings of their own (the aliases at the
    /// end). OutputAction uses -1 for "no action yet".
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

        ClientNotRespondEventAction,
        OPEN_LAYOUT,
        RecClientScheduleEventAction,
        StartScenario,
        StopScenario,

        // The same actions as the GUI (CtrlInputOutput, CtrlAddAction) and the engine
        // (OutputAction) spell them: one action, one value, whichever name set it
        AttachFileToRecording = AVIEXPORT,
        AVIExport = AVIEXPORT,
        BeginIgnoCamRecordingsBasedOnCameraWindows = RECORD_CHANNEL,
        Buzzer = BEEP,
        CaptReport = VCA_REPORT,
        CloseQuasarenConfigDialog = CLOSE_QUASAREN,
        CloseStartQuasarenCore = RESTART_QUASAREN,
        ConfigureHighlightAndSoundSystem = HIGHLIGHT_AND_SOUND,
        ConnectDisconnectDeviceOutput = CONNECT_OR_DISCONNECT_DEVICES,
        ConnectionLogic = CONNECT_OR_DISCONNECT_DEVICES,
        ExecuteBinaryAnalyticCounterOperationWithOptionalValue = COUNTER,
        IncreaseOrDecreaseCounter = COUNTER,
        message = EMAIL,
        MultimediaNote = PANIC,
        NotifyRecordingsGapOrAlert = ADVANCED_NOTIFICATOR,
        OpenQUASAREN = OPEN_LAYOUT,
        OpenUserSelect = SMS,
        Panic = RESTART_QUASAREN,
        Popup = POPUPMES,
        PopupCamera = POPUPCAM,
        PopupMessage = POPUPMES,
        PTZControl = PTZ,
        ReportView = SAVE_RECORDINGS_REPORT,
        SaveRecordingsReport = SAVE_RECORDINGS_REPORT,
        SaveVcaReport = VCA_REPORT,
        SelectCamera = POPUPIMG,
        SendNotificationEMpty = EMAIL,
        SendNotificationV2 = ADVANCED_NOTIFICATOR,
        SendSMS = SMS,
        SetCameraPTZ = PTZ,
        SetClearDeviceOutputState = DEVOUT,
        SetDeviceOut = DEVOUT,
        SetPreRun_PreAlarmAndPostAlarmTime = PANIC,
        ShowAudioInChannel = HIGHLIGHT_AND_SOUND,
        ShowPopupImage = POPUPIMG,
        ShowPTZ = OPEN_LAYOUT,
        ShutdownQUASAREN = CLOSE_QUASAREN,
        StartRecording = RECORD_CHANNEL,
        StreamAudioToMediaPlayer = BEEP,
        SwitchOn = POPUPCAM
    }
}
