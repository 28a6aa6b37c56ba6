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
        NoStreamAvailable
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
    }
}
