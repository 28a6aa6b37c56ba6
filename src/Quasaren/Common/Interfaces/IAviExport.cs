using System;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces
{
    /// <summary>
    /// An export engine (AVI or PAK) that the root keeps as its export management.
    /// </summary>
    public interface IAviExport
    {
        /// <summary>
        /// Starts the export; the handle is the parent window for the disk-full message.
        /// </summary>
        bool StartExport(IntPtr WindowsHandle);

        bool StopExport();

        /// <summary>
        /// Progress of the running export in percent.
        /// </summary>
        double Procent { get; }

        /// <summary>
        /// The size at which the export starts its next file.
        /// </summary>
        int MaxBytesSize { get; set; }

        /// <summary>
        /// The files written so far.
        /// </summary>
        List<string> FileList { get; }

        /// <summary>
        /// Why the export stopped, when it failed.
        /// </summary>
        string Message { get; }
    }
}
