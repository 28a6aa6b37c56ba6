/*
 * Binary layouts for device command headers and payloads. Explicit byte offsets and Pack = 1 tie
 * each field to a fixed wire position. Where offsets jump past the previous field's end, the bytes
 * between belong to no field. ByValArray fields marshal inline as fixed-size arrays, so an array
 * of another length fails when marshalled from managed to unmanaged.
 */
using
    System;
using RenriFen.Enums;
using System.Runtime.InteropServices;

namespace RenriFen.Structures
{
    //Status Command

    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct CommandHeader
    {
        [FieldOffset(0)]
        public uint flag;

        [FieldOffset(4)]
        public uint userid;

        [FieldOffset(8)]
        public ushort cmd;

        [FieldOffset(10)]
        public ushort len;

        /// <summary>
        /// StatusCode is backed by ushort, so result fills bytes 12 and 13.
        /// </summary>
        [FieldOffset(12)]
        public StatusCode result;

        [FieldOffset(14)]
        public u u;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct MD5IDAnswerCommandData
    {
        /// <summary>
        /// The whole payload is these 4 inline bytes.
        /// </summary>
        [FieldOffset(0), MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U1)]
        public byte[] data;
    }

    #region Common answer and question commands

    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct CloseLiveVideoQuestionCommandData
    {
        [FieldOffset(0)]
        public byte byChannel;

        [FieldOffset(1)]
        public byte byLinkMode;

        /// <summary>
        /// The payload is 4 bytes: one each for channel and link mode, then a 2-byte port.
        /// </summary>
        [FieldOffset(2)]
        public ushort wPort;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct AlarmActiveUploadQuestionCommandData
    {
        [FieldOffset(0)]
        public AlarmStatus byAlarmStat;

        /// <summary>
        /// Bytes 1 to 7 belong to no field, and the 3 reserved bytes fill 8 to 10, leaving 11 to 15
        /// unmapped before the alarm type.
        /// </summary>
        [FieldOffset(8), MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] reserve;

        /// <summary>
        /// The uint-backed enum fills bytes 16 to 19, so the time starts right after it.
        /// </summary>
        [FieldOffset(16)]
        public AlarmType dwAlarmType;

        [FieldOffset(20)]
        public MFS_Time dwAlarmTime;

        [FieldOffset(24)]
        public Sdvr_Alarm_Stat stat;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct AlarmActiveUploadRecDaysQuestionCommandData
    {
        [FieldOffset(0)]
        public AlarmStatus byAlarmStat;

        /// <summary>
        /// Same layout as the active upload payload up to offset 24, where a record-days structure
        /// follows in place of the status.
        /// </summary>
        [FieldOffset(8), MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        public byte[] reserve;

        [FieldOffset(16)]
        public AlarmType dwAlarmType;

        [FieldOffset(20)]
        public MFS_Time dwAlarmTime;

        [FieldOffset(24)]
        public Sdvr_Record_Alarm rec;
    }
    #endregion

    #region Playback commands

    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct DailyRecordingDataInqureAnswerCommandData
    {
        /// <summary>
        /// Bytes 4 to 7 are unmapped. The 100 segment entries are laid out inline from offset 8.
        /// </summary>
        [FieldOffset(0)]
        public uint Totalnum;

        [FieldOffset(8), MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public Mfs_RecSeg_Info[] recdata;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct MonthRecordingDataInqureAnswerCommandData
    {
        /// <summary>
        /// The 31 bytes fill offsets 0 to 30, so byte 31 is unmapped. Bytes 33 to 39 are skipped
        /// before Reserve at 40.
        /// </summary>
        [FieldOffset(0), MarshalAs(UnmanagedType.ByValArray, SizeConst = 31, ArraySubType = UnmanagedType.U1)]
        public byte[] byDate;

        [FieldOffset(32)]
        public byte streamtype;

        [FieldOffset(40), MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserve;
    }

    #endregion

    #region Playback and download commands

    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct NetcomBackupEndAnswerCommandData
    {
        /// <summary>
        /// Nine reserved bytes are the whole payload.
        /// </summary>
        [FieldOffset(0), MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.U1)]
        public byte[] Reserve;
    }

    #endregion

    #region Live commands

    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct OpenLiveVideoAnswerCommandData
    {
        [FieldOffset(0)]
        public byte byChannel;

        [FieldOffset(1)]
        public byte byLinkMode;

        [FieldOffset(2)]
        public byte byMultiCast;

        /// <summary>
        /// Starts at byte 3, so this uint is not 4-byte aligned; Pack = 1 with explicit offsets
        /// allows that and it ends at byte 6.
        /// </summary>
        [FieldOffset(3)]
        public uint sMultiCastIP;

        [FieldOffset(7)]
        public byte OSDCharEncodingScheme;

        /// <summary>
        /// The 11 bytes cover offsets 8 to 18, leaving 19 to 23 unmapped before the port at 24.
        /// </summary>
        [FieldOffset(8), MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] reserve;

        [FieldOffset(24)]
        public ushort wPort;
    }


    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct LiveVideoHeaderAnswerCommandData
    {
        /// <summary>
        /// The header is carried as 64 opaque inline bytes.
        /// </summary>
        [FieldOffset(0), MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U1)]
        public byte[] data;
    }

    /// <summary>
    /// Sequential layout with one byte gives a 1-byte payload.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FullFrameQuestionCommandData
    {
        public byte byChannel;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct HeartbeatAnswerCommandData
    {
        /// <summary>
        /// The alarm structure is the only field, placed at offset 0.
        /// </summary>
        [FieldOffset(0)]
        public Sdvr_Alarm sdvrAlarm;
    }

    #endregion
}
