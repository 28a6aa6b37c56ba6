namespace Quasaren.Devices.Nvr5k.Messages
{
    public enum StreamingMode
    {
        MainStream = 0,
        /// <summary>
        /// The top bit selects the sub stream; unchecked is needed because 0x80000000 overflows
        /// int.
        /// </summary>
        SubStream = unchecked((int)0x80000000),
        /// <summary>
        /// Bit 30 selects the third stream, so modes can be OR-ed onto a channel number.
        /// </summary>
        ThirdStream = 0x40000000
    }

    /// <summary>
    /// Codes are grouped by high nibble: 0x1 session and media, 0x2 PTZ, 0x3 queries and status,
    /// 0x4 channel data.
    /// </summary>
    public enum HeaderType
    {
        Unknown = 0,
        HeartbeatDetection      = 0x1002,   // server heartbeat
        UserRegistration        = 0x1000,   // user registration
        UserLogoff              = 0x1001,   // user logoff
        LivePreview             = 0x1003,   // live preview
        LivePreviewClose        = 0x1004,   // stop live preview
        Playback                = 0x1005,   // playback
        PlaybackControl         = 0x1006,   // playback control
        PlaybackClose           = 0x1007,   // playback close
        PlaybackDownload        = 0x1008,   // download playback file
        PlaybackDownloadClose   = 0x1009,   // close downloading
        Search                  = 0x1015,   // device search
        PtzControl              = 0x2001,
        PtzPreset               = 0x2003,
        PtzCruise               = 0x2004,
        PtzTrack                = 0x2005,
        PlaybackQuery           = 0x3000,   // playback query
        PlaybackQueryCancel     = 0x3002,   // playback query cancel
        PlaybackRecordDays      = 0x3025,   // records days query
        WorkingStatus           = 0x302E,   // get working status
        ArmingPolice            = 0x3018,   // arming
        ChannelInfo             = 0x4080,   // channel information
    }
}
