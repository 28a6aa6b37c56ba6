namespace Quasaren.QuasarenVssCommon.Client.Messages
{
    /// <summary>
    /// Picture size of a video stream, as read from a key frame or from the frame parser.
    /// </summary>
    public class VideoInfo
    {
        public int Width { get; }
        public int Height { get; }

        public VideoInfo(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }
}
