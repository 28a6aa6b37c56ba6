namespace Quasaren.Vss.Devices.Nvr6kClient.Common
{
    /// <summary>
    /// The result of Connect. The numeric values are fixed, so existing values must not change.
    /// </summary>
    public enum ConnectionState
    {
        Disconnected = 0,
        Connected = 1,
        AuthorizationFail = 2,
        /// <summary>
        /// The device refused login for a time. DeviceLoginLocked reports how long.
        /// </summary>
        DeviceLocked = 3,
        /// <summary>
        /// The driver sets its device to ChangesPending on this result; Connect does not give it.
        /// </summary>
        WaitingConfirmation = 4
    }
}
