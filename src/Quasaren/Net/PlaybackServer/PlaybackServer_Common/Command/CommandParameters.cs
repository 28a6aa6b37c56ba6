using System;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_Common.Command
{
    [Serializable]
    public enum CommandParameters : byte
    {
        Null = 0,
        Time = 1,
        UserName = 2,
        UserPassword = 3,
        ErrorInfo = 4,
        LoginInfo = 5,
        SetCamera = 6,
        SetStartStamp = 7,
        GetAcctualyPlayerStamp = 8,
        AvailableDates = 9,
        DateDetail = 10,
        OneFullFrame = 11,
        FramesBySec = 12,
        FramesByCount = 13,
        RecordInfo = 14,
        Ping = 15,
        Close = 16,
        Message = 17,
        FramesByCountReverse = 18,
        ConnectionsLimitExceed = 19,
        SetOverwriteReading,    // Переключение форказа хранилища только соедующие N кадров
        AviExportInit,          // Инициализация процесса экспорта AVI
        OneFullFramePrev,       // Информационный кадр из прошлого
        TimeZoneAware = 23,     // Клиент понимает таймзоны
        StreamAvailable = 24,   // bool: the stream may be played by this user
        AviGlobalExportAllowed = 25,    // bool: the user's group may export

        // The same messages as the playback server and the playback client name them.
        // The server asks for User and Password; the answer to Password (Login, Yes/No) carries the
        // parameter of the user name too.
        User = UserName,
        Login = UserName,
        LoginStatus = UserName,
        Password = UserPassword,
        Error = ErrorInfo,
        Path = SetCamera,
        CameraSet = SetCamera,
        StartStamp = SetStartStamp,
        TimeSet = SetStartStamp,
        DataAvaiableList = AvailableDates,
        GetDatesAvailableInfo = AvailableDates,
        QuasarenDayInfo = DateDetail,
        GetFullNextFrame = OneFullFrame,
        GetFullPrevFrame = OneFullFramePrev,
        FramesForward = FramesByCount,
        FramesBack = FramesByCountReverse,
        Overwrite = SetOverwriteReading,
        LimitExceeded = ConnectionsLimitExceed,
        LimitConnectionsExceeded = ConnectionsLimitExceed,
    }
    /// <summary>
    /// Причина ошибки при установке источника видео для воспроизведения
    /// </summary>
    [Serializable]
    public enum ErrorItems
    {
        /// <summary>
        /// Ошибки нет
        /// </summary>
        NoError = 0,

        /// <summary>
        /// Камера не найдена
        /// </summary>
        FatalError = 1,

        /// <summary>
        /// Камера не указана
        /// </summary>
        NoSetCamera = 2,

        /// <summary>
        /// Записи для камеры не найдены
        /// </summary>
        NoRecordAvailable = 3,
        
        /// <summary>
        /// Видеопоток недоступен
        /// </summary>
        NoStreamAvailable,

        Camera_not_Exits = FatalError,
        No_Camera_selected = NoSetCamera,
        NoRecords = NoRecordAvailable,
        Camera_offline = NoStreamAvailable,
    }
    /// <summary>
    /// Типы команд
    /// </summary>
    [Serializable]
    public enum CommandType : byte
    {
        /// <summary>
        /// NULL
        /// </summary>
        Null = 0,

        /// <summary>
        /// запрос
        /// </summary>
        Question = 1,

        /// <summary>
        /// ответ
        /// </summary>
        Answer = 2,

        // As the playback client names them: what the server asks is a notify to it, what the
        // server answers is a request's reply.
        Notify = Question,
        Request = Answer,
    }
    /// <summary>
    /// Типы значений для ответов
    /// </summary>
    public enum CommandValue
    {
        /// <summary>
        /// false
        /// </summary>
        False = 0,
        /// <summary>
        /// true
        /// </summary>
        True = 1,
        /// <summary>
        /// Жопа
        /// </summary>
        GoToHell = 2,

        Yes = True,
        No = False,
        Accitive = True,
        Pasive = False,
    }
}
