/*
 * Holds the codec, sampling rate and channel count that describe an audio input.
 */
using VideoExportEngine.Enums;

namespace VideoExportEngine
{
    public class AudioInputConfiguration
    {
        public AudioCodec AudioCodec { get; set; }
        public int SamplingRate { get; set; }
        public int Channels { get; set; }
    }
}
