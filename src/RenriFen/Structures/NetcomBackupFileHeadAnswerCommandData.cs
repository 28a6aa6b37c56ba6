/*
 * Lays out a download file header at fixed byte offsets for marshalling, keeps the raw times
 * private, and exposes them only as DateTime through MFS_Time conversions.
 */
using System;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    /// <summary>
    /// File header for a backup download: 20 bytes. Times are packed 4-byte MFS_Time values.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct NetcomBackupFileHeadAnswerCommandData
    {
        [FieldOffset(0)]
        public UInt32 port;
        [FieldOffset(4)]
        public UInt32 filelen;
        [FieldOffset(8)]
        private MFS_Time filestarttime;
        [FieldOffset(12)]
        private MFS_Time fileendtime;
        /// <summary>
        /// totalFileLen fills bytes 16–19 and ends the 20-byte layout, so any added field must
        /// start at offset 20 or later.
        /// </summary>
        [FieldOffset(16)]
        public UInt32 totalFileLen;


        public DateTime FileStartTime { get { return MFS_Time.ToDateTime(filestarttime); } set { filestarttime = MFS_Time.FromDateTime(value); } }
        public DateTime FileEndTime { get { return MFS_Time.ToDateTime(fileendtime); } set { fileendtime = MFS_Time.FromDateTime(value); } }
    }
}
