/*
 * Describes the export target: container, codecs, output folder and file name, plus per-file
 * length and size limits where zero means no limit.
 */
using VideoExportEngine.Enums;

namespace VideoExportEngine
{
    public class OutputConfiguration
    {
        public Container Container { get; set; }
        public VideoCodec VideoCodec { get; set; }
        public AudioCodec AudioCodec { get; set; }
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public int MaxSingleFileLengthInMinutes { get; set; }
        public long MaxSingleFileSizeInMB { get; set; }
    }
}
