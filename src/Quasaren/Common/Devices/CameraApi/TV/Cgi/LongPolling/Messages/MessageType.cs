/*
 * Unknown is zero, so unset values of this enum read as Unknown.
 */
namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages
{
    public enum MessageType
    {
        Unknown,
        Status,
        SubscriptionTerminationInfo,
        AlarmStatus,
        Detection
    }
}
