namespace Quasaren.Common.QuasarenLogger
{
    /// <summary>Типы логов</summary>
    public enum LogsType
    {
        /// <summary>Информация</summary>
        Information = 1,
        /// <summary>Предупреждение</summary>
        Warning = 2,
        /// <summary>Ошибка</summary>
        Error = 3,
        /// <summary>Отладка</summary>
        Debug = 4
    }
}
