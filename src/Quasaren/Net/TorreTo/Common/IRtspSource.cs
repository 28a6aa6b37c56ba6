using Quasaren.Net.TorreTo.Rtp;

namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// Whatever holds the live sources the RTSP server publishes (the root): it finds the source
    /// registered under a path.
    /// </summary>
    public interface IRtspSource
    {
        IRtpMediaSource GetRtpMediaSource(string path);
    }
}
