/*
 * Key-frame packet carrying ECMS_CMD_REQUEST_REC_REWIND. The header, the extension routing and the
 * start-time payload all come unchanged from RequestPlaybackKeyFrame, using the task guid supplied
 * by the caller.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request;

internal class RequestPlaybackKeyFrameRewindOpen : RequestPlaybackKeyFrame
{
    public RequestPlaybackKeyFrameRewindOpen(
        INvr6kLiveStreamCore liveStream,
        System.DateTime selectDay,
        System.Guid playbackTask,
        System.Guid routeGuid)
        : base(liveStream,
            NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_REC_REWIND,
            selectDay: selectDay,
            playbackTask: playbackTask,
            routeGuid)
    {
    }
}
