using System.Drawing;

namespace Quasaren.Net.RtspClient
{
    /// <summary>
    /// Picture size of a video track, read from the SDP (SPS, VOL, cliprect) and corrected from
    /// the key frames received.
    /// </summary>
    public class VideoInfo
    {
        public int Width { get; set; }
        public int Height { get; set; }

        public Size Resolution
        {
            get { return new Size(Width, Height); }
        }
    }
}
