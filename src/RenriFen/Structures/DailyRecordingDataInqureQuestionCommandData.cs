/*
 * Binary request for recordings of one channel and record type within a time range, followed by
 * two 16-bit counters at offsets 12 and 14. Unlike the backup request layouts, its time words are
 * public as well as wrapped by DateTime properties.
 */
using RenriFen.Utils;
using System;
using System.Runtime.InteropServices;
using RecordsType = Quasaren.Devices.Nvr5k.RecordsType;

namespace RenriFen.Structures
{
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct DailyRecordingDataInqureQuestionCommandData
    {
        [FieldOffset(0)]
        public Byte byChannel;
        [FieldOffset(1)]
        public RecordsType dwType;
        [FieldOffset(4)]
        public MFS_Time starttime;
        [FieldOffset(8)]
        public MFS_Time endtime;
        [FieldOffset(12)]
        public UInt16 dwStart;
        [FieldOffset(14)]
        public UInt16 dwNum;

        public DateTime StartTime { get { return MFS_Time.ToDateTime(starttime); } set { starttime = MFS_Time.FromDateTime(value); } }
        public DateTime EndTime { get { return MFS_Time.ToDateTime(endtime); } set { endtime = MFS_Time.FromDateTime(value); } }
    }
}
