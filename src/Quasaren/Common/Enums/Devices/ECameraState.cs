/*
 * Adds grouping checks to ECameraState so callers can test the live, stopped and playback families
 * with one call.
 */
namespace Quasaren.Common.Enums.Devices
{
    // The enum ECameraState itself stands in CameraEnums.cs; this file held a second copy of it.

    public static class ECameraStateExtensions
    {
        /// <summary>
        /// Initialize and GoToLive count as live too.
        /// </summary>
        public static bool IsLiveOrStarting(this ECameraState state)
        {
            return state == ECameraState.Live || state == ECameraState.Initialize || state == ECameraState.GoToLive;
        }

        public static bool IsStoppedOrLoast(this ECameraState state)
        {
            return state == ECameraState.Stopped || state == ECameraState.LiveLost;
        }

        public static bool IsPlaybackRun(this ECameraState state)
        {
            return state == ECameraState.Playback || state == ECameraState.PlaybackReverse;
        }
    }
}
