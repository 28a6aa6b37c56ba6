/*
 * Audio frame contract that adds codec, sampling rate and channel count to the shared payload and
 * timestamp.
 */
using VideoExportEngine.Enums;

namespace VideoExportEngine.Interfaces
{
    public interface IAudioExportFrame : IExportFrame
    {
        AudioCodec AudioCodec { get; set; }
        int SamplingRate { get; set; }
        int Channels { get; set; }
    }
}
