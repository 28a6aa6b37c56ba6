namespace Seldelor.Utilities.Logger
{
    /// <summary>
    /// One entry of a structured log record, written by an IItemsLogger.
    /// </summary>
    public interface ILoggableItem
    {
    }
}
