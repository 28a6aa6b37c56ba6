/*
 * Enum whose single member POST has the default value zero.
 */
namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling
{
    public enum MessageType
    {
        POST
    }
}
