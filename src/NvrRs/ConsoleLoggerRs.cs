/*
 * Hands each formatted entry to LogSystemObject.AddLogException, but only while
 * Setup.LogDiagnosticToErrorLog is on; otherwise entries are discarded.
 */
using static Quasaren.Common.Root;
using BelvoRix.Logger;

namespace NvrRs
{
    public class ConsoleLoggerRs : BaseLoggerRs
    {
        public ConsoleLoggerRs(string ip) : base(ip) { }

        internal override void produceLog(string log)
        {
            if (Setup.LogDiagnosticToErrorLog)
                LogSystemObject.AddLogException( log );
        }
    }
}
