/*
 * Binary layout of a backup-file request with channel and type in bytes 0 and 1, bytes 2 and 3
 * unused, then start and end times as packed 4-byte MFS_Time values exposed as DateTime.
 */
using System;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct BackupRecfileQuestionCommandData
    {
        [FieldOffset(0)]
        public Byte byChannel;
        [FieldOffset(1)]
        public Byte type;

        [FieldOffset(4)]
        private MFS_Time starttime;
        [FieldOffset(8)]
        private MFS_Time endtime;


        public DateTime StartTime { get { return MFS_Time.ToDateTime(starttime); } set { starttime = MFS_Time.FromDateTime(value); } }
        public DateTime EndTime { get { return MFS_Time.ToDateTime(endtime); } set { endtime = MFS_Time.FromDateTime(value); } }
    }
}
