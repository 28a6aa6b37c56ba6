/*
 * Lays out a recording segment record at fixed byte offsets for marshalling, and converts its two
 * stored times to and from DateTime through MFS_Time.
 */
using System;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    /// <summary>
    /// One recording segment entry, 16 bytes: two packed times, a length, then four single-byte
    /// fields.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct Mfs_RecSeg_Info
    {
        [FieldOffset(0)]
        public MFS_Time begin_time;
        /// <summary>
        /// end_time starts at offset 4, so MFS_Time must stay 4 bytes wide or the two times would
        /// overlap.
        /// </summary>
        [FieldOffset(4)]
        public MFS_Time end_time;
        [FieldOffset(8)]
        public UInt32 lenght;
        [FieldOffset(12)]
        public Byte ch;
        [FieldOffset(13)]
        public Byte type;
        [FieldOffset(14)]
        public Byte streamtype;
        [FieldOffset(15)]
        public Byte cRes2;

        /// <summary>
        /// The value is converted again on every read, and no DateTime is cached.
        /// </summary>
        public DateTime BeginTime { get { return MFS_Time.ToDateTime(begin_time); } set { begin_time = MFS_Time.FromDateTime(value); } }
        public DateTime EndTime { get { return MFS_Time.ToDateTime(end_time); } set { end_time = MFS_Time.FromDateTime(value); } }
    }
}
