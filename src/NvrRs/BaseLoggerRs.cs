/*
 * Builds one-line log entries from the category name, the current long time string, the device IP
 * and the message. Each entry goes to the subclass's produceLog and then to the optional OnLog
 * callback.
 */
using static Quasaren.Common.Root;
using BelvoRix.Enums;
using BelvoRix.Logger;
using System;

namespace NvrRs
{
    public abstract class BaseLoggerRs : ILoggerRs
    {
        internal abstract void produceLog(string log);

        public Action<string> OnLog { get; set; }

        private string ipAddress = "";
        public BaseLoggerRs(string ip)
        {
            this.ipAddress = ip;
        }

        public virtual void Log(String message, Exception ex, RsLogCategory level)
        {
            try
            {
                string l = Enum.GetName(typeof(RsLogCategory), level);

                // A null message produces no output, even when an exception is passed.
                if (message != null)
                {
                    string EXCEPTION = "-------";
                    if (ex != null) EXCEPTION = ex.ToString();

                    string log = "";
                    // Only the error category appends the exception text, or seven dashes when ex
                    // is null. For example, an error entry looks like "[ERROR] --- 10:15:30
                    // IP:<ip>   MESSAGE: <msg>" followed by a tabbed EXCEPTION line.
                    if (level == RsLogCategory.error)
                        log = "[" + l.ToUpper() + "] --- " + DateTime.Now.ToLongTimeString() + " IP:" + ipAddress + "   MESSAGE: " + message + "\n\t\t EXCEPTION: " + EXCEPTION;
                    else
                        log = "[" + l.ToUpper() + "] --- " + DateTime.Now.ToLongTimeString() + " IP:" + ipAddress + "   MESSAGE: " + message;

                    produceLog(log);
                    // Exceptions thrown by an OnLog subscriber are swallowed here, so they never
                    // reach the outer catch and never trigger a second produceLog call.
                    try { OnLog?.Invoke(log); } catch { }
                }
            }
            catch (Exception ex1)
            {
                // If formatting itself throws, the raw exception text is logged in place of the
                // entry.
                produceLog(ex1.ToString());
            }
        }
    }
}
