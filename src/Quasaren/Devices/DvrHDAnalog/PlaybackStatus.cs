/*
 * Lists playback states as an enum with implicit values starting at 0.
 */
namespace Quasaren.Devices.DvrHDAnalog
{
    public enum PlaybackStatus
    {
        Played,
        Stopped,
        Paused,
        /// <summary>
        /// NotSet equals 3, so an unassigned PlaybackStatus defaults to Played.
        /// </summary>
        NotSet,
        Processing
    }
}
