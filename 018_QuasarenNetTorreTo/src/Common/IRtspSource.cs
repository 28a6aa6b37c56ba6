using Quasaren.Net.TorreTo.Rtp;

namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// Source of the streams an RTSP server serves: finds the media source of a request path.
    /// </summary>
    public interface IRtspSource
    {
        IRtpMediaSource GetRtpMediaSource(string path);
    }
}
