using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using AudioInfo = Quasaren.Net.TorreTo.Common.AudioInfo;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.QuasarenVssCommon.Client.Messages;
using RenriFen.Messages;
using RenriFen.Clients;
using RenriFen.Interfaces;

namespace RenriFen.Tracks
{
    public class FrameMaker : IDisposable
    {
        #region Fields

        public ConcurrentQueue<DataFrame> FrameBuffer { get => frameBuffer; }

        private FrameDLL.FrameDLL.FCN_ANALY_OUT_CALLBACK AddFrameDelegate;
        private DateTime lastVideoTimestamp;
        protected VideoInfo videoInf;
        protected AudioInfo audioInfo = new AudioInfo();
        private IntPtr analyID = IntPtr.Zero; 
        private IntPtr Contex = IntPtr.Zero; 
        private object lockObject = new object();
        private uint videoFrameId = 0;
        private uint audioFrameId = 0;
        private bool disposed = false;
        protected ConcurrentQueue<DataFrame> frameBuffer = new ConcurrentQueue<DataFrame>();
        private FPS fps = new FPS();
        [NonSerialized]
        protected int frameNumberD = 0;
        [NonSerialized]
        protected int frameNumberE = 0;
        [NonSerialized]
        private byte[] tmpFrame = null;
        private int tmpOffset;
        private FrameDLL.FrameDLL.FrameHeader tmpHeader;

        private VideoInfo videoRes;

        #endregion

        #region Constructors

        public FrameMaker()
        {
            if (!Environment.Is64BitProcess)
            {
                analyID = FrameDLL.FrameDLL.analy_create();
                if (analyID != IntPtr.Zero)
                {
                    AddFrameDelegate = new FrameDLL.FrameDLL.FCN_ANALY_OUT_CALLBACK(AddFrameCallback);
                    FrameDLL.FrameDLL.analy_set_callback(analyID, AddFrameDelegate, Contex);
                }
            }
        }
        #endregion
        #region Methods - Private

        private VideoInfo GetResolution(byte[] data, VideoCodecType codec)
        {
            Size s;
            switch (codec)
            {
                case VideoCodecType.H264:
                    s = H264Frame.ReadResolution(data, -1);
                    break;
                case VideoCodecType.H265:
                    s = HevcFrame.ReadResolution(data);
                    break;
                default:
                    s = new Size();
                    break;
            }
            if (!s.IsEmpty)
                return new VideoInfo(s.Width, s.Height);
            return null;
        }
        private VideoInfo GetResolution(IntPtr analy_id)
        {
            int width = 0;
            int height = 0;
            if (analyID != IntPtr.Zero)
                FrameDLL.FrameDLL.get_video_format(analy_id, ref width, ref height);
            var res = new VideoInfo(width, height);
            return res;
        }

        private AudioInfo GetAudioInfo(int audioAlgorithm)
        {

            var res = new AudioInfo();
            res.Bits = 8;
            res.Channels = 1;
            res.SamplingFrequency = 8000;
            FrameDLL.FrameDLL.AudioCodingAlgorithm algorithm = (FrameDLL.FrameDLL.AudioCodingAlgorithm)audioAlgorithm;
            if (algorithm == FrameDLL.FrameDLL.AudioCodingAlgorithm.ALGORITHM_AUDIO_PCM16)
            {
                res.Bits = 16;
            }
            else
            if (algorithm == FrameDLL.FrameDLL.AudioCodingAlgorithm.ALGORITHM_AUDIO_PCM8_16)
            {
                res.Bits = 8;
                res.SamplingFrequency = 16000;
            }
            return res;
        }

        protected virtual FrameType GetQuasarenFrameType(FrameDLL.FrameDLL.FrameType frameType, int nAlgorithm)
        {
            FrameType quasaren_frameType = FrameType.Unknown;

            if (frameType == FrameDLL.FrameDLL.FrameType.FRAME_VIDEO_I || frameType == FrameDLL.FrameDLL.FrameType.FRAME_VIDEO_P || frameType == FrameDLL.FrameDLL.FrameType.FRAME_VIDEO_B)
            {
                FrameDLL.FrameDLL.VideoCodingAlgorithm eAlgorithm = (FrameDLL.FrameDLL.VideoCodingAlgorithm)nAlgorithm;
                switch (eAlgorithm)
                {
                    case FrameDLL.FrameDLL.VideoCodingAlgorithm.ALGORITHM_VIDEO_H264_HISILICON:
                    case FrameDLL.FrameDLL.VideoCodingAlgorithm.ALGORITHM_VIDEO_H264_AMBARELLA:
                    case FrameDLL.FrameDLL.VideoCodingAlgorithm.ALGORITHM_VIDEO_H264_TECHWELL:
                    case FrameDLL.FrameDLL.VideoCodingAlgorithm.ALGORITHM_VIDEO_H264_GENERAL:
                    case FrameDLL.FrameDLL.VideoCodingAlgorithm.ALGORITHM_VIDEO_H264_2X:
                    case FrameDLL.FrameDLL.VideoCodingAlgorithm.ALGORITHM_VIDEO_H264_4X:
                        if (frameType == FrameDLL.FrameDLL.FrameType.FRAME_VIDEO_I)
                        {
                            quasaren_frameType = FrameType.H264KeyFrame;
                        }
                        else if (frameType == FrameDLL.FrameDLL.FrameType.FRAME_VIDEO_P)
                        {
                            quasaren_frameType = FrameType.H264PredictFrame;
                        }
                        else if (frameType == FrameDLL.FrameDLL.FrameType.FRAME_VIDEO_B)
                        {
                            quasaren_frameType = FrameType.H264BidFrame;
                        }
                        break;
                    case FrameDLL.FrameDLL.VideoCodingAlgorithm.ALGORITHM_VIDEO_H265_HISILICON:
                    case FrameDLL.FrameDLL.VideoCodingAlgorithm.ALGORITHM_VIDEO_H265_GENERAL:
                        if (frameType == FrameDLL.FrameDLL.FrameType.FRAME_VIDEO_I)
                        {
                            quasaren_frameType = FrameType.H265KeyFrame;
                        }
                        else if (frameType == FrameDLL.FrameDLL.FrameType.FRAME_VIDEO_P)
                        {
                            quasaren_frameType = FrameType.H265PredictFrame;
                        }
                        else if (frameType == FrameDLL.FrameDLL.FrameType.FRAME_VIDEO_B)
                        {
                            quasaren_frameType = FrameType.H265BidFrame;
                        }
                        break;

                    case FrameDLL.FrameDLL.VideoCodingAlgorithm.ALGORITHM_VIDEO_MPEG4:
                    case FrameDLL.FrameDLL.VideoCodingAlgorithm.ALGORITHM_VIDEO_MPEG4_ISO:
                        if (frameType == FrameDLL.FrameDLL.FrameType.FRAME_VIDEO_I)
                        {
                            quasaren_frameType = FrameType.MPEG4KeyFrame;
                        }
                        else if (frameType == FrameDLL.FrameDLL.FrameType.FRAME_VIDEO_P)
                        {
                            quasaren_frameType = FrameType.MPEG4PredictFrame;
                        }
                        else if (frameType == FrameDLL.FrameDLL.FrameType.FRAME_VIDEO_B)
                        {
                            quasaren_frameType = FrameType.MPEG4BidFrame;
                        }
                        break;
                    case FrameDLL.FrameDLL.VideoCodingAlgorithm.ALGORITHM_VIDEO_JPEG:
                        quasaren_frameType = FrameType.JpegFrame;
                        break;
                }
            }
            else if (frameType == FrameDLL.FrameDLL.FrameType.FRAME_AUDIO)
            {
                FrameDLL.FrameDLL.AudioCodingAlgorithm eAlgorithm = (FrameDLL.FrameDLL.AudioCodingAlgorithm)nAlgorithm;
                switch (eAlgorithm)
                {
                    case FrameDLL.FrameDLL.AudioCodingAlgorithm.ALGORITHM_AUDIO_G711A:
                        quasaren_frameType = FrameType.AudioG711A;
                        break;
                    case FrameDLL.FrameDLL.AudioCodingAlgorithm.ALGORITHM_AUDIO_G711U:
                        quasaren_frameType = FrameType.AudioG711;
                        break;
                    case FrameDLL.FrameDLL.AudioCodingAlgorithm.ALGORITHM_AUDIO_G722:
                        quasaren_frameType = FrameType.AudioG722;
                        break;
                    case FrameDLL.FrameDLL.AudioCodingAlgorithm.ALGORITHM_AUDIO_G726:
                        quasaren_frameType = FrameType.AudioG726;
                        break;
                    case FrameDLL.FrameDLL.AudioCodingAlgorithm.ALGORITHM_AUDIO_G728:
                        quasaren_frameType = FrameType.AudioG722;
                        break;
                    case FrameDLL.FrameDLL.AudioCodingAlgorithm.ALGORITHM_AUDIO_G729:
                        quasaren_frameType = FrameType.AudioG722;
                        break;
                    case FrameDLL.FrameDLL.AudioCodingAlgorithm.ALGORITHM_AUDIO_PCM16:
                        quasaren_frameType = FrameType.AudioLpcm;
                        break;
                    case FrameDLL.FrameDLL.AudioCodingAlgorithm.ALGORITHM_AUDIO_PCM8_16:
                        quasaren_frameType = FrameType.AudioLpcm;
                        break;
                }

            }
            else
            {
                quasaren_frameType = FrameType.Unknown;
            }
            return quasaren_frameType;
        }

        public int AddFrameCallback(IntPtr analy_id, byte[] frame_buf, int len, FrameDLL.FrameDLL.FrameType nFrameType, int nAlgorithm, FrameDLL.FrameDLL.Frametime frametime, IntPtr contex)
        {
            if (analy_id!= this.analyID)
                return 0;
            TimeSpan ts = TimeSpan.FromSeconds(frametime.time_sec) + TimeSpan.FromMilliseconds(frametime.time_msec);
            var datetime = new DateTime(1970, 1, 1) + ts;
            var dataFrame = CreateFrame(frame_buf, nFrameType, nAlgorithm, datetime);
            if (dataFrame == null)
                return 0;
            frameBuffer.Enqueue(dataFrame);
            return 0;
        }
        private DataFrame CreateFrame(byte[] data, FrameDLL.FrameDLL.FrameType nFrameType, int nAlgorithm, DateTime frametime)
        {
            DataFrame dataFrame = null;

            var frameType = GetQuasarenFrameType(nFrameType, nAlgorithm);
            StreamType stmType = frameType.GetStreamType();
            switch (stmType)
            {
                case StreamType.Video:
                    if (frameType.IsKeyFrame())
                    {
                        var res = GetResolution(data, frameType.GetVideoCodecType());
                        if (res != null)
                            this.videoRes = res;
                    }

                    dataFrame = CreateVideoFrame(data, nFrameType, frameType, frametime, videoRes);
                    break;

                case StreamType.Audio:
                    dataFrame = CreateAudioFrame(data, nFrameType, frameType, frametime, GetAudioInfo(nAlgorithm));
                    break;
            }
            return dataFrame;

        }
        public DataFrame CreateVideoFrame(byte[] data, FrameDLL.FrameDLL.FrameType videoAudioFrameType, FrameType frameType, DateTime frametime, VideoInfo resolution)
        {
            DataFrame dataFrame = null;
            if ((resolution == null)|| (data == null) || (videoAudioFrameType == FrameDLL.FrameDLL.FrameType.FRAME_AUDIO))
                return dataFrame;

            var headerFrame = new HeadFrameVideo();
            headerFrame.Id = videoFrameId++;
            headerFrame.DataLength = data.Length;
            headerFrame.FrameType = frameType;
            headerFrame.StreamType = StreamType.Video;
            headerFrame.FPS = 25;
            headerFrame.Resolution = new Size(resolution.Width, resolution.Height);
            headerFrame.TimeStamp = frametime;
            lastVideoTimestamp = headerFrame.TimeStamp;
            dataFrame = new DataFrame(headerFrame, data);
            dataFrame.DataTimeStamp = dataFrame.head.TimeStamp;
            return dataFrame;
        }
        public DataFrame CreateAudioFrame(byte[] data, FrameDLL.FrameDLL.FrameType videoAudioFrameType, FrameType frameType, DateTime frametime, AudioInfo audioInfo)
        {
            DataFrame dataFrame = null;

            if (data == null )
            {
                return dataFrame;
            }
            var headerFrame = new HeadFrameAudio();

            headerFrame.Id = audioFrameId++;
            headerFrame.DataLength = data.Length;
            headerFrame.FrameType = frameType;
            headerFrame.StreamType = StreamType.Audio;
            headerFrame.FPS = 25;
            headerFrame.BitsPerSample = (byte)audioInfo.Bits;
            headerFrame.Channel = (byte)audioInfo.Channels;
            headerFrame.SamplingFrequency = (ushort)audioInfo.SamplingFrequency;
            headerFrame.TimeStamp = frametime;
            dataFrame = new DataFrame(headerFrame, data);
            dataFrame.DataTimeStamp = dataFrame.head.TimeStamp;
            dataFrame.DataTimeStamp = dataFrame.DataTimeStamp.AddMilliseconds(700);
            return dataFrame;
        }

        #endregion
        #region Methods - public

        public void ProcessFrameResponse(BelleMexResponse response)
        {
            if ((response is IFrameResponse frameResponse) && (!disposed))
            {
                lock (lockObject)
                {


                    if (Environment.Is64BitProcess)
                        ProcessData(frameResponse.EncodedFrameData);
                    else
                        FrameDLL.FrameDLL.analy_input(analyID, frameResponse.EncodedFrameData, frameResponse.EncodedFrameData.Length, disposed);
                }
            }
        }
        private void ProcessData(byte[] data)
        {
            var frame = MakeFrames(data);
            if (frame != null)
            {
                frame.ForEach(f =>
                {
                    frameBuffer.Enqueue(f);
                });
            }

        }
        private List<DataFrame> MakeFrames(byte[] data)
        {
            int offset = 0;
            List<DataFrame> frames = new List<DataFrame>();
            do
            {
                if (this.tmpFrame == null)
                {
                    this.tmpOffset = 0;
                    this.tmpHeader = FrameDLL.FrameDLL.FindHeader(data, ref offset);
                    if (tmpHeader.IsCorrect)
                    {
                        tmpFrame = new byte[tmpHeader.FrameLen];
                    }
                }
                else
                {
                    int leftBytesInTempFrame = this.tmpFrame.Length - this.tmpOffset;
                    int bytesOnData = data.Length - offset;
                    int bytesToCopy = 0;
                    if (bytesOnData < leftBytesInTempFrame)
                        bytesToCopy = bytesOnData;
                    else
                        bytesToCopy = leftBytesInTempFrame;
                    Array.Copy(data, offset, tmpFrame, this.tmpOffset, bytesToCopy);
                    offset += bytesToCopy;
                    this.tmpOffset += bytesToCopy;
                    leftBytesInTempFrame -= bytesToCopy;
                    if (leftBytesInTempFrame < 1)
                    {

                        DateTime frameDatetime = tmpHeader.Time;

                        var frame = CreateFrame(tmpFrame, tmpHeader.FrameType, tmpHeader.Algorithm, frameDatetime);
                        if (frame != null)
                        {
                            if (frame.IsAudioFrame)
                                frame.head.TimeStamp = lastVideoTimestamp;
                            frames.Add(frame);
                        }
                        tmpFrame = null;
                    }
                }
            }
            while (offset < data.Length - 1 || (tmpFrame != null && offset < data.Length));
            return frames;
        }

        private void SaveFrame(byte[] data, string mark, int nb)
        {
            string basepath = Path.Combine("c:\\tmp\\", $"nvr7k_{ToString()}{mark}");
            string nbpath = basepath + "\\" + nb.ToString() + ".bin";
            if (!Directory.Exists(basepath))
                Directory.CreateDirectory(basepath);
            using (var fileStream = new FileStream(nbpath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
            {
                fileStream.Write(data, 0, data.Length);
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                }
                lock (lockObject)
                {
                    if (analyID != IntPtr.Zero)
                    {
                        FrameDLL.FrameDLL.analy_destroy(analyID);
                    }
                    analyID = IntPtr.Zero;

                }
                disposed = true;
            }
        }
        public void Close()
        {
            if (!disposed)
            {
                Dispose();
            }
        }
        #endregion
    }
}
