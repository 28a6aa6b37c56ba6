using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Vss.Server;
using WebServer.Common.Infrastructure.Abstractions;

namespace Quasaren.Common.WebServer.Video
{
    /// <summary>
    /// A web client's playback: the channel's recordings from a time on, through the remote-client
    /// server's playback source and its player, played forward and written frame after frame.
    /// </summary>
    public class VideoPlaybackStreamGenerator : IVideoPlaybackStreamGenerator
    {
        public async Task<bool> Generate(long operatorId, long channelId, DateTime from, Stream output, CancellationToken token)
        {
            IPlaybackSource source;
            try
            {
                ILiveStream live = (Root.QuasarenServer as ILiveStreamProvider)?.GetLiveStream(channelId, false, operatorId);
                if (live == null)
                    return false;
                source = ((IPlaybackSourceProvider)Root.QuasarenServer).CreatePlaybackSource(live);
            }
            catch (Exception)
            {
                // Unknown operator or channel.
                return false;
            }
            if (source?.PlaybackStream?.Player == null)
                return false;

            try
            {
                source.PlaybackStream.Player.Initialize(from);
                source.PlaybackStream.Player.PlayForward();
                await FrameWriter.Write(source, output, token);
            }
            finally
            {
                source.PlaybackStream.Player?.Pause();
                (source as DorteZa.StreamSource)?.Close();
            }
            return true;
        }
    }
}
