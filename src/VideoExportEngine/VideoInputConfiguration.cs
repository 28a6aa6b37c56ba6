/*
 * Input video codec and frame rate, estimated from buffered frames before FFmpeg starts.
 */
using VideoExportEngine.Enums;

namespace VideoExportEngine
{
    public class VideoInputConfiguration
    {
        public VideoCodec VideoCodec { get; set; }
        public short FrameRate { get; set; }
    }
}
