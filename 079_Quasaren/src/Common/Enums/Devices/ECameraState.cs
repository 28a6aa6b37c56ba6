namespace Quasaren.Common.Enums.Devices
{
    public enum ECameraState
    {
        None,//камера еще не создана		
        Initialize,//инциализация, прогрузка камеры из данных эл
        Live,
        InitLive,
        GoToLive,
        LiveLost,
        Success,
        ErrorConnect,
        ErrorRequest,
        Disable,

        PlaybackInitialize,
        PlaybackStarting,
        PlaybackRun,     
        PlaybackStop,
        Playback,
        PlaybackReverse,
        PlaybackEnd,
        PlaybackError,
        Reinit
    }

    public static class ECameraStateExtensions
    {
        public static bool IsLiveOrStarting(this ECameraState state)
        {
            return state == ECameraState.Live || state == ECameraState.Initialize || state == ECameraState.GoToLive;
        }

        public static bool IsStoppedOrLoast(this ECameraState state)
        {
            return state == ECameraState.Live || state == ECameraState.LiveLost;
        }

        public static bool IsPlaybackRun(this ECameraState state)
        {
            return state == ECameraState.Playback || state == ECameraState.PlaybackReverse;
        }
    }
}
