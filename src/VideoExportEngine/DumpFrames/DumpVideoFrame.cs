/*
 * Video frame with an encoded payload, codec, frame rate and timestamp; the engine buffers these
 * frames as video.
 */
using System;
using VideoExportEngine.Enums;
using VideoExportEngine.Interfaces;

namespace VideoExportEngine.DumpFrames
{
    public class DumpVideoFrame : DumpFrame, IVideoExportFrame
    {
        public VideoCodec VideoCodec { get; set; }
        public int FrameRate { get; set; }
        public byte[] Payload { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
