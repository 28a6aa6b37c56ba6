/*
 * Fixed binary layout of a backup-file request: channel, type, file index and offset, a time range
 * and a stream type. The two times are stored as packed MFS_Time words and reached only through
 * the DateTime properties, which convert on every get and set.
 */
using System;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct BackupRecfileExQuestionCommandData
    {
        [FieldOffset(0)]
        public Byte byChannel;
        [FieldOffset(1)]
        public Byte type;
        [FieldOffset(2)]
        public UInt16 file_index;
        [FieldOffset(4)]
        public UInt32 file_offset;
        [FieldOffset(8)]
        private MFS_Time starttime;
        [FieldOffset(12)]
        private MFS_Time endtime;
        [FieldOffset(16)]
        public Byte streamtype;

        [FieldOffset(24)]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 - 1, ArraySubType = UnmanagedType.U1)]
        private Byte[] reserve;

        /// <summary>
        /// Only whole seconds survive the conversion; milliseconds are dropped by
        /// MFS_Time.FromDateTime.
        /// </summary>
        public DateTime StartTime { get { return MFS_Time.ToDateTime(starttime); } set { starttime = MFS_Time.FromDateTime(value); } }
        public DateTime EndTime { get { return MFS_Time.ToDateTime(endtime); } set { endtime = MFS_Time.FromDateTime(value); } }
    }
}
