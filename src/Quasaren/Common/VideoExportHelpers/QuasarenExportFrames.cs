using System;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using VideoExportEngine.Enums;
using VideoExportEngine.Interfaces;

namespace Quasaren.Common.VideoExportHelpers
{
    /// <summary>
    /// A recorded video frame handed to the export engine: its payload, time stamp, the
    /// frame rate of its header and its codec in the engine's (FFmpeg's) names.
    /// </summary>
    public class QuasarenVideoExportFrame : IVideoExportFrame
    {
        public QuasarenVideoExportFrame(DataFrame frame)
        {
            Payload = frame.data;
            TimeStamp = frame.DataTimeStamp;
            FrameRate = frame.head.FPS;
            switch (frame.head.FrameType.GetVideoCodecType())
            {
                case VideoCodecType.H264: VideoCodec = VideoCodec.h264; break;
                case VideoCodecType.H265: VideoCodec = VideoCodec.hevc; break;
                case VideoCodecType.MJPEG: VideoCodec = VideoCodec.mjpeg; break;
                default: VideoCodec = VideoCodec.copy; break;
            }
        }

        public VideoCodec VideoCodec { get; set; }
        public int FrameRate { get; set; }
        public byte[] Payload { get; set; }
        public DateTime TimeStamp { get; set; }
    }

    /// <summary>
    /// A recorded audio frame handed to the export engine: its payload, time stamp, sampling
    /// rate and channels of its header, and its codec in the engine's names (none when the engine
    /// has no name for it, so the audio track is left out).
    /// </summary>
    public class QuasarenAudioExportFrame : IAudioExportFrame
    {
        public QuasarenAudioExportFrame(DataFrame frame)
        {
            Payload = frame.data;
            TimeStamp = frame.DataTimeStamp;
            HeadFrameAudio head = frame.AudioHeader ?? new HeadFrameAudio(frame.head);
            SamplingRate = head.SamplingFrequency;
            Channels = head.Channel;
            switch (FrameTypeConst.GetAudioCodecType(frame.head.FrameType))
            {
                case AudioCodecType.ALAW: AudioCodec = AudioCodec.alaw; break;
                case AudioCodecType.ULAW: AudioCodec = AudioCodec.mulaw; break;
                case AudioCodecType.G726: AudioCodec = AudioCodec.g726; break;
                case AudioCodecType.AAC: AudioCodec = AudioCodec.aac; break;
                default: AudioCodec = AudioCodec.none; break;
            }
        }

        public AudioCodec AudioCodec { get; set; }
        public int SamplingRate { get; set; }
        public int Channels { get; set; }
        public byte[] Payload { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
