using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request;

/// <summary>
/// Base of the requests on one playback task of a channel: the channel of the live stream, the
/// client session whose login gives the source and destination nodes, the task and the route.
/// </summary>
internal abstract class RequestCommonPlayback : Request
{
    protected RequestCommonPlayback(
        INvr6kLiveStreamCore liveStream,
        System.Guid playbackTask,
        System.Guid routeGuid)
    {
        LiveStream = liveStream;
        TaskGuid = playbackTask;
        RouteGuid = routeGuid;
    }

    public INvr6kLiveStreamCore LiveStream { get; }

    public INvr6kClientCore Device => LiveStream.ClientSession;

    public ChannelList Channel => LiveStream.ChannelDetails;

    public System.Guid TaskGuid { get; }

    public System.Guid RouteGuid { get; }

    /// <summary>
    /// A preview task asks for the plain records only.
    /// </summary>
    public bool IsPreviewStream { get; set; }
}
