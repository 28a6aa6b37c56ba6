/*
 * A settable stamp of the last successful connection and the result flag of the last attempt.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IStatusConnectReport
    {
        DateTime lastDateSuccesedConnection { get; set; }
        bool lastTryConnectStateRaport { get; set; }
    }
}
