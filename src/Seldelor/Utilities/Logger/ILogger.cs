using System;
using System.Runtime.CompilerServices;

namespace Seldelor.Utilities.Logger
{
    /// <summary>
    /// A logger that also takes exceptions. It is a Seldelor.Utilities.Interfaces.Logging.ILogger,
    /// so it can be handed to code that only writes text.
    /// </summary>
    public interface ILogger : Seldelor.Utilities.Interfaces.Logging.ILogger
    {
        /// <summary>
        /// The caller attributes name the file and member that logged the exception.
        /// </summary>
        void Error(Exception ex, [CallerFilePath] string sourceFilePath = "", [CallerMemberName] string memberName = "");

        void Debug(string text, Exception ex);
        void Information(string text, Exception ex);
        void Warning(string text, Exception ex);
        void Error(string text, Exception ex);
    }
}
