using System.Linq;

namespace Quasaren.Common.Enums.Devices
{
    /// <summary>
    /// Specify the mode of the main stream from camera. 
    /// </summary>
    public enum DeviceStreamMode // only for AXIS
    {
        /// <summary> Video taken from only one source</summary>
        MainStream,
        /// <summary>used for Axis device</summary>
        MainStream_DivisionScreenStream,
        /// <summary>used for Axis device</summary>
        MainStream_SecondaryStream,
        /// <summary>multi stream </summary>
        MultiStream,

        // Other spellings used by callers, then further modes
        Main = MainStream,
        MainPlusDivision = MainStream_DivisionScreenStream,
        Division = 4,
        MainOnly,

        // Modes the device models and the configuration use, then their other spellings
        Auto = 6,
        CameraBased,
        DirectAndMainstream,
        Dual,
        Dynamic,
        EventBased,
        GroupStreams,
        LiveAndRecorder,
        MJPEG,
        MainAndSub,
        MainStreamOnly,
        MultiCast,
        One,
        OneVideoAudio,
        PsiaAndOnvif,
        RTSP,
        RTSP_RTP,
        Reservation,
        RtpMulticast,
        SecondaryStreamOnly,
        SeparateAudio,
        Single,
        Stream0,
        StreamModeRtsp,
        XStream,
        fullMode,
        main = MainStream,
        mainSplitStream = MainStream_DivisionScreenStream,
        mainSecondaryStream = MainStream_SecondaryStream,
        MultipleStreams = MultiStream,
        Multicast = MultiCast,
        ALL = MainOnly
    }

    /// <summary>
    /// Specifies the mode of the camera stream is related to main stream (<see cref="DeviceStreamMode"/>) stream. 
    /// </summary>
    public enum CameraStreamMode
    {
        /// <summary>
        /// Stream role relative to the main device stream.
        /// </summary>
        MainStream,
        SecondaryStream,
        DivisionStream,
        NotUsedStream,

        // Other spellings used by callers, then further modes
        Main = MainStream,
        MainMode = MainStream,
        Division = DivisionStream,
        DivisionMode = DivisionStream,
        DisabledMode = NotUsedStream,
        Locale,
        AloneMode,
        MainPlusDivision,
        onlyPrimary,
        Stream,
        LIVE_VIDEO_AUDIO,
        StreamMainOnly,
        RTextOnMain,

        // Modes further callers use, then their other spellings
        Archive = 13,
        AudioOnly,
        Div12,
        HostStreaming,
        MainAudio,
        Multicast,
        NoStream,
        None,
        Normal,
        PreviewStream,
        SecondaryStreamOnly,
        SingleStream,
        Mainstream = MainStream,
        Substream = SecondaryStream,
        Disabled = NotUsedStream
    }

    /// <summary>
    /// Defines the camera states
    /// </summary>
    public enum ECameraState
    {
        /// <summary> Camera is in stopped state</summary>
        Stopped,
        /// <summary>  Camera is in starting state and waiting for regular stream data</summary>
        GoToLive,
        /// <summary> Camera is in live state  </summary>
        Live,
        /// <summary> Camera is in lost connection state, reconnecting</summary>
        LiveLost,

        /// <summary> Camera is started to playback mode</summary>
        Playback,
        /// <summary> Camera is in stopped state</summary>
        PlaybackStopped,
        /// <summary> PLayback is in pause state</summary>
        PlaybackPause,
        /// <summary> Camera is in intializinf state</summary>
        Initialize,
        /// <summary> Playback in reverse</summary>
        PlaybackReverse,
        /// <summary> Stream not found</summary>
        StreamNotFound,
        /// <summary>Maximum camera connections limit was exceeded. </summary>
        ConnectionLimitExceed,
        /// <summary> Camera not created yet (the other copy of this enum started with it)</summary>
        None,

        // Other spellings used by callers, then further states
        PlayLive = Live,
        live = Live,
        Stop = Stopped,
        PlayRecord = Playback,
        PlayForward1 = Playback,
        PlayBack = PlaybackBackward,
        PlaybackRewind = PlaybackReverse,
        PlayPause = PlaybackPause,
        PlaybackPaused = PlaybackPause,
        PlayAttempt = GoToLive,
        Initializing = Initialize,
        CamGotLostConnection = LiveLost,
        CamStreamNotFound = StreamNotFound,
        CamConnectionsLimitExceess = ConnectionLimitExceed,
        Unknown = None,
        PlayStep = 12,
        Idle,
        Offline,
        corrupted,
        Connection,
        DisplayLive,
        Encoder,
        NotConnected,
        SetLastFrame,
        Streaming,

        // States the drivers and players use (PlaybackBackward is its own state: PlayerCell draws it apart from PlaybackReverse), then their other spellings
        // (the players' and readers' names of forward play, reverse play and pause are those of Playback, PlaybackBackward and PlaybackPause)
        ACQUISITION = 22,
        Begin,
        Busy,
        CLOSED,
        CONNECTION_ENDED,
        Classic,
        Classic2,
        Close,
        Connected,
        Disabled,
        Disconnected,
        ECameraStateAuthorizationFailed,
        ECameraState_FailedToConnect,
        Empty,
        Error,
        FileConnected,
        LOCKED,
        LimitExceed,
        LiveUnsupportable,
        Loading,
        MultiFocal,
        NextFrame,
        NoRecord,
        NotInited,
        OPENED,
        Off,
        Online,
        Open,
        PlaybackBackward,
        Preview,
        READY,
        Recording,
        Run,
        STARTED,
        Synchronizing,
        Terminating,
        Thermal,
        Unreachable,
        VODComplete,
        VODPause,
        VSS_LOCKED,
        Wait,
        WaitingForAnswer,
        errorPlaybackLimitExceeded,
        playLv,
        Stoped = Stopped,
        PlayBackward = PlaybackBackward,
        BackwardPlay = PlaybackBackward,
        ConnectionsLimitExceeded = ConnectionLimitExceed,
        ERROR_LIMIT_CONNECTIONS_EXCEEDED = ConnectionLimitExceed,
        ECameraStateLive = Live,
        ECameraStateNoStream = StreamNotFound,
        ERROR = Error,
        ready = READY,
        idle = Idle,
        closed = CLOSED,
        PLAY = Play,
        Play = Playback,
        Playing = Playback,
        PlayForward = Playback,
        ForwardPlay = Playback,
        Forward = Playback,
        FastBack = PlaybackBackward,
        Back = PlaybackBackward,
        Backward = PlaybackBackward,
        Pause = PlaybackPause,
        Paused = PlaybackPause,
        PlayingPause = PlaybackPause
    }

    /// <summary>
    /// Connection type to camera stream
    /// <list type="bullet">
    /// <item>
    /// <term>TCP</term>
    /// <description>Connection type TCP</description>
    /// </item>
    /// <item>
    /// <term>UDP</term>
    /// <description>Connection type UDP</description>
    /// </item>
    /// <item>
    /// <term>Multicast</term>
    /// <description>Connection type Multicast</description>
    /// </item>
    /// </list>
    /// </summary>
    public enum ConnectionType
    {
        /// <summary>
        /// Starts at 1, so zero is not a valid connection type.
        /// </summary>
        TCP = 1,
        UDP = 2,
        Multicast = 3,

        Unknown = 0,
        TCPDataPort = 4,

        Tcp = TCP,
        tcp = TCP,
        Udp = UDP,
        udp = UDP,
        HTTP = 5,
        HttpTunneling = 6,
        QuasarenServer = 7
    }
}
