// Stands in for the recorder vendor's wire structures of the "7K" NVR protocol (the C structs of its
// SDK header: the header union u, Sdvr_Alarm*, the *CommandData payloads missing from RenriFen
// RenriFen/Structures, and the VOD_* playback-download structs). The vendor's header is not in the
// tree and the device is not rebuilt, so each struct holds only the fields that the messages read
// or write, in the order they set them; the array sizes below are placeholders, not the vendor's.
using System.Runtime.InteropServices;
using RenriFen.Enums;

namespace RenriFen.Structures
{
    /// <summary>Header union at offset 14 of CommandHeader: the error code of a reply.</summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct u
    {
        [FieldOffset(0)]
        public ErrorCode nErrorCode;
    }

    /// <summary>Heartbeat reply: one status byte per alarm input and per channel's motion.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Sdvr_Alarm
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U1)]
        public byte[] alarmin_status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U1)]
        public byte[] motion_status;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Sdvr_Alarm_Stat
    {
        public byte byChannel;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Sdvr_Record_Alarm
    {
        public uint dwAlarmDayNum;
        public uint dwCurDayNum;
    }

    // Payloads that are sent or received as the header alone, or whose fields nothing reads.
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct MD5IDQuestionCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct LogoutQuestionCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct HeartbeatQuestionCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct UndefinedQuestionCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct UndefinedAnswerCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct LogoutAnswerCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct FullFrameAnswerCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct CloseLiveVideoAnswerCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct AlarmActiveUploadAnswerCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct PtzControlAnswerCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct RemoteRecordingPlaybackControlAnswerCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct RemoteRecordingPlaybackEndAnswerCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct NetcomBackupRecfileAnswerCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct NetcomBackupRecfileExAnswerCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct NetcomBackupRecfileOkAnswerCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct NetcomBackupRecfileNoOkAnswerCommandData { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct VOD_END_ANS { }
    [StructLayout(LayoutKind.Sequential, Pack = 1)] public struct VOD_GETDATA_ANS { }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PTZControlQuestionCommandData
    {
        public byte byPort;
        public PtzCommand dwPTZCommand;
        public uint dwStop;
        public uint dwIndex;
        public uint dwSpeed;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RemoteRecordingPlaybackControlQuestionCommandData
    {
        public uint ID;
        public byte ctrl;
        public byte speed;
        public byte seekflag;
        public byte percent;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RemoteRecordingPlaybackStartAnswerCommandData
    {
        public uint dwVodID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RemoteRecordingPlaybackEndQuestionCommandData
    {
        public uint dwVodID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VOD_TIME
    {
        public MFS_Time struStartTime;
        public MFS_Time struStopTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VOD_MODE
    {
        public VOD_TIME byTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VOD_PARAM
    {
        public byte byChannel;
        public byte byType;
        public ushort wLoadMode;
        public VOD_MODE mode;
        public byte streamtype;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VOD_GETDATA
    {
        public uint dwVodID;
        public MFS_Time struStartTime;
        public uint dwFrameType;
        public uint dwCon;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VOD_END
    {
        public uint dwVodID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VOD_ANS
    {
        public uint dwVodID;
    }
}

namespace RenriFen.Utils
{
    /// <summary>Backup file kind sent in the backup requests' type byte; only All is used, and it is
    /// 0xFF like the protocol's other "all" selectors (PlaybackRecordType.All, dwType = 0xFF).</summary>
    public enum BackupType : byte
    {
        All = 0xFF
    }
}
