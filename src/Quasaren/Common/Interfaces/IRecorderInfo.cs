/*
 * Read-only summary of a recorder: open state, recorded range and usage percent.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IRecorderInfo
    {
        bool IsOpen { get; }

        DateTime RecordFrom { get; }

        DateTime RecordTo { get; }

        double UsagePercent { get; }
    }
}
