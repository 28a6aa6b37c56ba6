/*
 * Audio frame with an encoded payload, codec, sampling rate, channel count and timestamp; the
 * engine puts frames that are not video into its audio list.
 */
using System;
using VideoExportEngine.Enums;
using VideoExportEngine.Interfaces;

namespace VideoExportEngine.DumpFrames
{
    public class DumpAudioFrame : DumpFrame, IAudioExportFrame
    {
        public AudioCodec AudioCodec { get; set; }
        public int SamplingRate { get; set; }
        public int Channels { get; set; }
        public byte[] Payload { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
