namespace Quasaren.Common.Enums.Devices
{
    /// <summary>
    /// Defines states basic connection with device.
    /// </summary>
    public enum DeviceIPState 
    {
        /// <summary>
        /// Negative means the connection is not retried; Disconnected is the default zero value.
        /// </summary>
        PermanentDisconnected = -1,
        Disconnected = 0,
        Disconnecting = 1,
        /// <summary>
        /// Connecting to device, trying to create socket and connect it with
        /// device.
        /// </summary>
        Connecting = 2,
        /// <summary>
        /// Camera/device connected.
        /// </summary>
        Connected = 3,
        /// <summary>
        /// Lost connection and trying to reconnect.
        /// </summary>
        ConnectionLost = 4,
        /// <summary>
        /// Trying to create socket, reconnect with camera.
        /// </summary>
        Reconnect = 5,
        /// <summary>
        /// Authentication failed. User name or/and password are bad.
        /// </summary>
        AuthenticationFailed = 6,

        // Other spellings used by callers, then further states
        disconnected = Disconnected,
        disconnecting = Disconnecting,
        connecting = Connecting,
        connected = Connected,
        reconnecting = Reconnect,
        authentificationFailed = AuthenticationFailed,
        disabled = 7,
        loginBlocked,
        RecognizedIP,
        RedefinedBy_ONVIF,
        Closed,
        NewUnknown,
        NoPermission,
        No_connect,
        None,
        NotFound,
        Opened,
        SearchingDevice,

        // States further drivers use, then their other spellings
        CONNECTINGERROR = 19,
        ConnectionError,
        ConnectionRequestFailed,
        Failure,
        Hibernated,
        Init,
        Initialized,
        NotAvailable,
        OpenedNotConfigured,
        Ready,
        Unknow,
        ChangesPending,
        AuthorizationFailed = AuthenticationFailed,
        BadLoginOrPassword = AuthenticationFailed,
        Unauthorized = AuthenticationFailed,
        DISCONNECTED = Disconnected,
        Disabled = disabled
    }

}
