/*
 * Declares the handler for control adjustment events and, in the outer namespace, the enums for
 * playback setup fields and for log entries. PlaybackSetupField gives a second name to each of its
 * first five fields. An alias holds the same value as its field, so Range and MaxSpeed compare
 * equal, and the two cannot label separate cases of one switch.
 */
namespace Quasaren.Common.CtrlsProperty
{
    public delegate void AdjustCtrlEventHandler(object sender, AdjustCtrlEventArgs e);
}

namespace Quasaren.Common
{
    #region QUASAREN 5 logs

    public enum PlaybackSetupField
    {
        MaxSpeed,
        FullStreamForSpeed,
        FullStreamForCount,
        MaxCountForFastPlayback,
        MaxPlaybackCount,
        AvailableSpeeds,

        // Names the player and the playback cameras use for the same fields.
        Range = MaxSpeed,
        NeedFullVideoFrameSpeed = FullStreamForSpeed,
        NeedFullVideoFrameRunningPlaybacks = FullStreamForCount,
        SpeedLimit = MaxCountForFastPlayback,
        MaxVirtualCameras = MaxPlaybackCount
    }

    public enum ELogValidity
    {
        Information,
        Warning,
        Important
    }

    public enum ELogValue
    {
        DeviceConnected,
        DeviceDisconnected,
        CameraOn,
        CameraOff,
        MoveDetection,
        AlarmOn,
        AlarmOff,
        ClientConnected,
        ClientDisconnected,
        Alarm1,
        Alarm2,
        Alarm3,
        NewClient
    }

    #endregion
}
