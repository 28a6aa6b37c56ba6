using BelvoRix.Enums;
using BelvoRix.Logger;
using System;

namespace BelvoRix
{
    /// <summary>
    /// The short forms of ILoggerRs.Log the recorder driver calls: a message alone is
    /// information, a message with an exception is an error.
    /// </summary>
    public static class LoggerRsExtensions
    {
        public static void Log(this ILoggerRs logger, string message)
            => logger.Log(message, null, RsLogCategory.Info);

        public static void Log(this ILoggerRs logger, string message, Exception ex)
            => logger.Log(message, ex, RsLogCategory.Exceptions);
    }
}
