// Stands in for the stream generator interfaces of the maker's web application server library
// (WebServer.Common.Infrastructure), which is not in the tree; the program's own generators
// (WebServer/Video) implement them and the web server stand-in calls them.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace WebServer.Common.Infrastructure.Abstractions
{
    /// <summary>
    /// Writes a channel's live video, frame after frame, to a web client.
    /// </summary>
    public interface IVideoLiveStreamGenerator
    {
        /// <summary>
        /// Writes until the token is cancelled or the client goes; false when the operator may not
        /// see the channel or it has no stream.
        /// </summary>
        Task<bool> Generate(long operatorId, long channelId, bool preview, Stream output, CancellationToken token);
    }

    /// <summary>
    /// Writes a channel's recordings from a time on, frame after frame, to a web client.
    /// </summary>
    public interface IVideoPlaybackStreamGenerator
    {
        Task<bool> Generate(long operatorId, long channelId, DateTime from, Stream output, CancellationToken token);
    }
}
