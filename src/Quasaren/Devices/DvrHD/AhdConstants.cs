/*
 * Two small state enums: one for updating record information, one for playback.
 */
namespace Quasaren.Devices.DvrHD
{
    public enum UpdatingRecInfoStatus
    {
        readyToRun,
        inProgress
    }
    public enum PlaybackStatus
    {
        Played,
        Stopped,
        Processing
    }
}
