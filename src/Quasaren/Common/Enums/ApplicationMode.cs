using Quasaren.Common.Base.Accounts;

namespace Quasaren.Common.Enums;

/// <summary>
/// Unspecified is 0, so a field that was never set reads as Unspecified.
/// </summary>
public enum ApplicationMode
{
    Unspecified,
    Client,
    Server,
    Standalone,
    IPTool,
    All,
    Archive,
    Basic,
    Builder,
    CentralArchiver,
    ConfigApp,
    Configurator,
    Demo,
    Design,
    DineroExe,
    IPCam,
    Live,
    MODE_BALANCE_SERVER,
    MODE_CLIENT,
    MODE_SERVER,
    ModeAllInOne,
    ModeClient,
    ModeServer,
    ModeServerClient,
    Monitoring,
    Playback,
    Player,
    PointOfSale,
    Premium,
    Primary,
    Replicator,
    Rtsp,
    Vss4,
    VssOne,
    VssProfessional,
    VssTrial,

    // The licence checks ask for the client and the server under these names too.
    NotSpecified = Unspecified,
    Viewer = Client,
    Service = Server
}

/// <summary>
/// Represents a state of any application.
/// </summary>
public enum AppState
{
    /// <summary>
    /// Invalid value.
    /// </summary>
    Undefined,
    /// <summary>
    /// Application is starting.
    /// </summary>
    Starting,
    /// <summary>
    /// Application is running properly.
    /// </summary>
    RunningOK,
    /// <summary>
    /// Application is not responding.
    /// </summary>
    NoResponse,
    /// <summary>
    /// Application is not responding but the watchdog have to wait additional time before making internal decision.
    /// </summary>
    PendingNoResponse,
    /// <summary>
    /// Application is stopping.
    /// </summary>
    Stopping,
    /// <summary>
    /// Application was stopped by watchdog or a user.
    /// </summary>
    StoppedOK,

    // Names NWatch uses for these states
    Started = RunningOK,
    Stopped = StoppedOK,
    Pending = PendingNoResponse
}

/// <summary>
/// Any unowned (issued by standalone application) application related notifications.
/// </summary>
public enum AppNotification
{
    /// <summary>
    /// Values are explicit, so reordering members does not change them. A new entry needs its own
    /// unused number.
    /// </summary>
    APPUndefined = 0,
    APPOK = 1,
    APPStarting = 2,
    APPStarted = 3,
    APPStopping = 4,
    APPStopped = 5,
    APPError = 6,
    APPLogin = 7,
    APPLogOut = 8,
    APPResetRequest = 9,
    APPCloseRequest = 10,
    UsersConfigChanged = 11,
    APPRestartRequest = 12,

    // Names NWatch decodes these messages under (FormInterprocessCom sends them under the names above)
    AppAlive = APPOK,
    AppStarting = APPStarting,
    AppStarted = APPStarted,
    AppStopped = APPStopped,
    AppStopping = APPStopping,
    AppUserLoggededIn = APPLogin,
    AppUserLoggededOut = APPLogOut,
    RequestDestApp = APPResetRequest,
    RequestRestart = APPRestartRequest
}
