/*
 * Video frame contract that adds codec and frame rate to the payload and timestamp.
 */
using VideoExportEngine.Enums;

namespace VideoExportEngine.Interfaces
{
    public interface IVideoExportFrame : IExportFrame
    {
        VideoCodec VideoCodec { get; set; }
        int FrameRate { get; set; }
    }
}
