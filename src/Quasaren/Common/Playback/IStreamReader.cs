/*
 * Joins the IReader and IPlaybackReader contracts and exposes the live channel as an ICamera.
 */
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces;

namespace Quasaren.Common.Playback;

public interface IStreamReader : IReader, IPlaybackReader
{
    public ICamera ChannelLive { get; }
}
