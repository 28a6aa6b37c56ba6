using RenriFen.Constants;

namespace RenriFen.Enums
{
    /// <summary>
    /// Command ids written into CommandHeader.cmd, one per request kind; the values are the
    /// BelleMexConstants command codes.
    /// </summary>
    public enum CommandType : ushort
    {
        Login = BelleMexConstants.LoginCmdId,
        Logout = BelleMexConstants.LogoutCmdId,
        OpenLiveVideo = BelleMexConstants.OpenLiveVideoCmdId,
        CloseLiveVideo = BelleMexConstants.CloseLiveVideoCmdId,
        FullFrameData = BelleMexConstants.FullFrameDataCmdId,
        PtzControl = BelleMexConstants.PtzControlCmdId,
        MD5ID = BelleMexConstants.MD5IDCmdId,
        DailyRecordingDataInqure = BelleMexConstants.DailyRecordingDataInqureCmdId,
        MonthRecordingDataInqure = BelleMexConstants.MonthRecordingDataInqureCmdId,
        RemoteRecordingPlaybackStart = BelleMexConstants.RemoteRecordingPlaybackStartCmdId,
        RemoteRecordingPlaybackControl = BelleMexConstants.RemoteRecordingPlaybackControlCmdId,
        RemoteRecordingPlaybackEnd = BelleMexConstants.RemoteRecordingPlaybackEndCmdId,
        BackupRecfile = BelleMexConstants.BackupRecfileCmdId,
        BackupRecfileEx = BelleMexConstants.BackupRecfileExCmdId,
        VodStart = BelleMexConstants.NETVOD_START,
        VodData = BelleMexConstants.NETVOD_DATA,
        VodEnd = BelleMexConstants.NETVOD_STOP,
        Heartbeat = BelleMexConstants.HeartbeatCmdId
    }
}
