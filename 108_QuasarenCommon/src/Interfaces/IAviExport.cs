using System;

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
    }
}
