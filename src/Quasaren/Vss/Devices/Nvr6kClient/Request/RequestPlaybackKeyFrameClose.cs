/*
 * Key-frame packet carrying ECMS_CMD_REQUEST_REC_CLOSE_ONLY_KEY_FRAME. The header, the extension
 * routing and the start-time payload all come unchanged from RequestPlaybackKeyFrame, with the
 * caller's task guid.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request;

internal class RequestPlaybackKeyFrameClose : RequestPlaybackKeyFrame
{
    public RequestPlaybackKeyFrameClose(
        INvr6kLiveStreamCore liveStream,
        System.DateTime selectDay,
        System.Guid playbackTask,
        System.Guid routeGuid)
        : base(liveStream, 
            NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_REC_CLOSE_ONLY_KEY_FRAME,
               selectDay, 
               playbackTask,
               routeGuid)
    {
    }
}
