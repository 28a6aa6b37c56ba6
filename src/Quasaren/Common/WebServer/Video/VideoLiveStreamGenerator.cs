using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Vss.Server;
using WebServer.Common.Infrastructure.Abstractions;

namespace Quasaren.Common.WebServer.Video
{
    /// <summary>
    /// A web client's live video: the channel's stream as the remote-client server gives it to the
    /// operator (with its rights check), written frame after frame as the camera sends them.
    /// </summary>
    public class VideoLiveStreamGenerator : IVideoLiveStreamGenerator
    {
        public async Task<bool> Generate(long operatorId, long channelId, bool preview, Stream output, CancellationToken token)
        {
            ILiveSource source;
            try
            {
                ILiveStream live = (Root.QuasarenServer as ILiveStreamProvider)?.GetLiveStream(channelId, preview, operatorId);
                if (live == null)
                    return false;
                source = ((ILiveSourceProvider)Root.QuasarenServer).CreateLiveSource(live);
            }
            catch (Exception)
            {
                // Unknown operator or channel.
                return false;
            }

            try
            {
                await FrameWriter.Write(source, output, token);
            }
            finally
            {
                (source as DorteZa.StreamSource)?.Close();
            }
            return true;
        }
    }

    /// <summary>
    /// Writes a source's frames to a web client until it is cancelled or the client goes.
    /// </summary>
    internal static class FrameWriter
    {
        public static async Task Write(IStreamSource source, Stream output, CancellationToken token)
        {
            try
            {
                while (!token.IsCancellationRequested)
                {
                    source.Alive();
                    DataFrame frame = source.NextFrame();
                    if (frame?.data == null || frame.data.Length == 0)
                    {
                        await Task.Delay(20, token);
                        continue;
                    }
                    await output.WriteAsync(frame.data, 0, frame.data.Length, token);
                    await output.FlushAsync(token);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (IOException)
            {
                // The client went.
            }
        }
    }
}
