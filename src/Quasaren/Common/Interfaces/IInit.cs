namespace Quasaren.Common.Interfaces
{
    /// <summary>
    /// OpenInit returns a string rather than a bool. Per its summary, an open that fails leaves the
    /// object closed.
    /// </summary>
    public interface IInit
    {
        /// <summary>
        /// Инициализация объекта.
        /// : если объект уже инициализирован, то он сначала закрывается, затем выполняется инициализация.
        /// : при ошибке инициализации объект закрывается, возвращается ошибка.
        /// </summary>
        string OpenInit(ICmd cmd);
        
        /// <summary>
        /// Деинициализация объекта.
        /// </summary>
        string CloseInit(ICmd cmd);
    }
}
