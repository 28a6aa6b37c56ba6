/*
 * Export job over the ExportFrom to ExportTo range: Start, Stop and Pause each report success,
 * Percent gives progress, and Start has a second overload that takes a window handle.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IDatExport
    {
        DateTime ExportFrom { get; set; }
        DateTime ExportTo { get; set; }
        int Percent { get; }
        bool Start();
        bool Start(IntPtr handle);
        bool Stop();
        bool Pause();
    }
}
