using System.Collections.Generic;

namespace Seldelor.Utilities.Logger
{
    /// <summary>
    /// A logger that also writes records made of several items.
    /// </summary>
    public interface IItemsLogger : ILogger
    {
        void Debug(List<ILoggableItem> items);
        void Information(List<ILoggableItem> items);
        void Warning(List<ILoggableItem> items);
        void Error(List<ILoggableItem> items);

        void Debug(params ILoggableItem[] items);
        void Information(params ILoggableItem[] items);
        void Warning(params ILoggableItem[] items);
        void Error(params ILoggableItem[] items);
    }
}
