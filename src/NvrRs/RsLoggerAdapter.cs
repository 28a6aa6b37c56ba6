/*
 * Adapts an ILoggerRs to the IApiLogger interface; every message and exception is forwarded at the
 * info category, whatever LogType is passed.
 */
using System;

namespace NvrRs
{
    public class RsLoggerAdapter : RsApi.Core.Abstractions.IApiLogger
    {

        BelvoRix.Logger.ILoggerRs _logger;

        public RsLoggerAdapter(BelvoRix.Logger.ILoggerRs logger)
        {
            _logger = logger;
        }

        public void Log(string message, Exception ex, RsApi.Core.Enums.LogType level)
        {
            _logger.Log(message, ex, BelvoRix.Enums.RsLogCategory.info);
        }
    }
}
