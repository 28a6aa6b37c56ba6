/*
 * Requests playback for the 22 hours ending at timeStart, passing that span to
 * RequestPlaybackSelectTime.
 */
using System;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request;

internal class RequestPlaybackBackward : RequestPlaybackSelectTime
{
    public RequestPlaybackBackward(
        INvr6kLiveStreamCore liveStream,
        DateTime timeStart, 
        System.Guid routeGuid) 
        : base(liveStream, timeStart.AddHours(-22), timeStart, routeGuid)
    {
    }
}
