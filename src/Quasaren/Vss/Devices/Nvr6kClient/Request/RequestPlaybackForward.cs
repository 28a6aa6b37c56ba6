/*
 * Requests playback from timeStart until 22 hours after the current clock time, not after
 * timeStart.
 */
using System;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request;

internal class RequestPlaybackForward : RequestPlaybackSelectTime
{
    public RequestPlaybackForward(
        INvr6kLiveStreamCore liveStream,
        DateTime timeStart, 
        System.Guid routeGuid) 
        : base(liveStream, timeStart, DateTime.Now.AddHours(22), routeGuid)
    {
    }
}
