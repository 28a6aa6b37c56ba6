using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request;

/// <summary>
/// A playback task request that starts from a point in time.
/// </summary>
internal abstract class RequestCommonPlaybackTime : RequestCommonPlayback
{
    protected RequestCommonPlaybackTime(
        INvr6kLiveStreamCore liveStream,
        System.DateTime timeStart,
        System.Guid playbackTask,
        System.Guid routeGuid)
        : base(liveStream, playbackTask, routeGuid)
    {
        TimeStart = timeStart;
    }

    public System.DateTime TimeStart { get; }
}
