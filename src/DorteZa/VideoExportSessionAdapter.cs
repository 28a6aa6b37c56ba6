using Quasaren.Common.Interfaces;
using Quasaren.Net.QuasarenServer.QuasarenServer_Engine;

namespace DorteZa
{
    /// <summary>
    /// A playback source opened for a video export. The playback server admits export sessions
    /// beyond its playback limit and leaves them out of the count.
    /// </summary>
    public class VideoExportSessionAdapter : PlaybackSessionAdapter, IVideoExportSession
    {
        public VideoExportSessionAdapter(PlaybackSource ps, QuasarenDeviceSession owner) : base(ps, owner)
        {
        }
    }
}
