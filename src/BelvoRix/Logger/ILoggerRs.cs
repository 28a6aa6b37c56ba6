using BelvoRix.Enums;
using System;

namespace BelvoRix.Logger
{
    /// <summary>
    /// Logging sink used by the helpers; callers always check it for null before use.
    /// </summary>
    public interface ILoggerRs
    {
        Action<string> OnLog{get;set;}
        /// <summary>
        /// ex may be null for plain information messages.
        /// </summary>
        void Log(string message, Exception ex, RsLogCategory level);
    }
}
