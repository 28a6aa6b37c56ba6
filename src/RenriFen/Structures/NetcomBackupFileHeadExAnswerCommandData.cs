/*
 * Reply header for a backup file transfer: port, file length, the file's time range, total length,
 * then a 16-bit index and a 32-bit offset. The offset sits unaligned at byte 22, which Pack = 1
 * with explicit offsets permits, making the struct 26 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct NetcomBackupFileHeadExAnswerCommandData
    {
        [FieldOffset(0)]
        public UInt32 port;
        [FieldOffset(4)]
        public UInt32 filelen;
        [FieldOffset(8)]
        private MFS_Time filestarttime;
        [FieldOffset(12)]
        private MFS_Time fileendtime;
        [FieldOffset(16)]
        public UInt32 totalFileLen;
        [FieldOffset(20)]
        public UInt16 file_index;
        [FieldOffset(22)]
        public UInt32 file_offset;

        public DateTime FileStartTime { get { return MFS_Time.ToDateTime(filestarttime); } set { filestarttime = MFS_Time.FromDateTime(value); } }
        public DateTime FileEndTime { get { return MFS_Time.ToDateTime(fileendtime); } set { fileendtime = MFS_Time.FromDateTime(value); } }
    }
}
