/*
 * Request to start remote playback of one channel's recording over a time range. The range is
 * stored as packed MFS_Time words at bytes 4 and 8 and exposed as StartTime and StopTime.
 */
using RenriFen.Constants;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct RemoteRecordingPlaybackStartQuestionCommandData
    {
        [FieldOffset(0)]
        public byte Channel;
        [FieldOffset(1)]
        public byte dwType;
        [FieldOffset(4)]
        public MFS_Time dwtime_start;
        [FieldOffset(8)]
        public MFS_Time dwtime_end;
        [FieldOffset(12)]
        public byte streamtype;
        [FieldOffset(13)]
        public byte btRes2;

        public System.DateTime StartTime { get { return MFS_Time.ToDateTime(dwtime_start); } set { dwtime_start = MFS_Time.FromDateTime(value); } }
        public System.DateTime StopTime { get { return MFS_Time.ToDateTime(dwtime_end); } set { dwtime_end = MFS_Time.FromDateTime(value); } }
    }
}
