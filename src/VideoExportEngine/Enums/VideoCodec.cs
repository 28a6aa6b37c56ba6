/*
 * Video codec choices; the engine passes the names to FFmpeg as the input format.
 */
namespace VideoExportEngine.Enums
{
    public enum VideoCodec
    {
        h264,
        hevc,
        mjpeg,
        copy
    }
}
