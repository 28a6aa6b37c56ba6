namespace Quasaren.Common.Base.Devices;

public enum DetectigState
{
    /// <summary>
    /// Detected is 0, so an unset state reads as Detected.
    /// </summary>
    Detected,
    Failed,
    Exist,
    AddressToCheck,
    Connecting,
    Success,
    Unsupported,

    // The states the device searches of the drivers and the search engine report.
    CHECK_PING,
    CHECK_UPNP,
    CHECK_VERIFED,
    Checking,
    DETECTING_STATE_OK,
    DEV_UPDATE,
    DOWN_ERROR,
    DOWN_PING,
    DetectingNow,
    DeviceReady,
    Done,
    IdentificationOK,
    Identified,
    Known,
    Liveness,
    Non_Detected,
    NotFound,
    NotSupported,
    OK,
    Ready,
    Ready_DeviceWasAdded,
    Ready_Unknown,
    State_3,
    Supported,
    Unknown,
    UpdateInfo
}
