/*
 * Serves a camera's live frames to one client request by reading them out of the camera's shared
 * data buffer. RequestData arms the source with a timeout, an optional frame-rate cap and an audio
 * flag, and registers an active connection on the RTP source. The client then pulls frames through
 * NextFrame, which calls GetNextFrame to move a cursor forward over the buffer. Reading IsReady
 * closes the source once no request has refreshed TimestampDataRequest within the timeout, and
 * Close gives back the connection count that RequestData took.
 */
using System;

using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Static;

using Quasaren.Net.TorreTo.Rtp;

using Quasaren.Vss.Server;
using DorteZa.Command;
using Seldelor.Utilities.Date;

namespace DorteZa
{
    public class LiveSource : StreamSource, ILiveSource
    {
        /// <summary>
        /// Request timeout in milliseconds. IsReady multiplies it by 0.001, so the default 3000
        /// becomes 3.0 seconds.
        /// </summary>
        int timeoutRequest = 3000;
        /// <summary>
        /// Cursor into the camera's data buffer, holding the frame ID to read next. RequestData
        /// resets it to 0 when the source is not ready.
        /// </summary>
        int nextID = 0;
        /// <summary>
        /// Frame-rate cap set by RequestData. At 0 every frame is delivered; above 0 only full
        /// frames are delivered, spaced at least 1/fps seconds apart.
        /// </summary>
        int fpsRequest = 0;
        bool audioRequest = false;
        bool isPlay = false;
        /// <summary>
        /// The last video frame handed out. It is used for fps spacing and to check that a delta
        /// frame directly follows it.
        /// </summary>
        DataFrame lastVideoFrame = null;
        bool _keepAlive = false;
        /// <summary>
        /// While true, every frame is dropped until a full video frame arrives, so a client never
        /// starts on a delta frame.
        /// </summary>
        bool WaitForFirstFrame { get; set; } = true;

        public LiveSource(ILiveStream cam, bool keepAlive = false, bool enableAudio = false) : base(cam as ICamera)
        {
            cam.LoadFreshVideoKeyFrame();
            // Assigning through the setter also raises StreamChanged.
            StreamInfo = cam.StreamInfo;
            _keepAlive = keepAlive;
            audioRequest = enableAudio;
        }
        public override string PathId { get => RtpStream.Path; }
        /// <summary>
        /// StreamChanged is raised only when the value actually changes.
        /// </summary>
        public bool EnableAudio { get => audioRequest; set { if (audioRequest != value) { audioRequest = value; StreamChanged = true; } } }

        /// <summary>
        /// Reading this property has a side effect. When the camera is connected but no request has
        /// arrived within timeoutRequest, it calls OnStopLive, which closes the source and gives
        /// back the connection count.
        /// </summary>
        public override bool IsReady
        {
            get
            {
                bool res = false;
                if (this.Camera.State == ECameraState.Connected)
                    res = true;
                if (res)
                {
                    if (Time.IsTimeout(timeoutRequest * 0.001, TimestampDataRequest))
                    {
                        res = false;
                        OnStopLive();
                    }
                }
                return res;
            }
        }
        public override StreamDescribe StreamInfo
        {
            get
            {
                var res = base.StreamInfo;
                // If the camera's current video or audio codec differs from the cached
                // description, the whole description is refreshed from the camera and
                // StreamChanged is raised. Codec changes therefore show up through this getter
                // without a separate poll.
                if (res.VideoCodec != LiveStream.StreamInfo.VideoCodec)
                {
                    res.CopyFrom(LiveStream.StreamInfo);
                    StreamChanged = true;
                }
                else if (res.AudioCodec != LiveStream.StreamInfo.AudioCodec)
                {
                    res.CopyFrom(LiveStream.StreamInfo);
                    StreamChanged = true;
                }
                return res;
            }
            protected set => base.StreamInfo = value;
        }
        public ILiveStream LiveStream { get => Camera as ILiveStream; }
        public ICameraStream Stream { get => Camera; }
        protected override DataFrame GetNextFrame()
        {
            // With keep-alive on, a request for which TimestampDataRequest.IsTimeout(1000) reports
            // true is renewed here. This keeps IsReady from timing out while frames are still
            // being pulled.
            if (_keepAlive)
            {
                if (TimestampDataRequest.IsTimeout(1000))
                {
                    this.Stream.IsWatching = true;
                    Alive();
                }
            }

            // When the buffer's free share, measured from the cursor, drops below 50 percent, the
            // cursor jumps to the newest frame and skips the backlog.
            if (Stream.DataBuffer.IsFreeProcent(nextID) < 50)
                nextID = Stream.DataBuffer.LastAddFrame;

            int lastID = 0;
            int index = nextID;
            // GetFrame reports through lastID where reading should continue. Only a positive value
            // moves the cursor.
            DataFrame df = Stream.DataBuffer.GetFrame(index, ref lastID, false) as DataFrame;
            if (lastID > 0)
                nextID = lastID;

            if (df != null)
            {
                // While resynchronising, a frame that is not a full video frame becomes null here
                // and falls through to return null.
                if (WaitForFirstFrame)
                {
                    if (df.IsVideoFrame && df.IsFullFrame)
                        WaitForFirstFrame = false;
                    else
                        df = null;
                }
                switch (df?.head.StreamType)
                {
                    case Quasaren.Common.Enums.StreamType.Video:
                        // Throttled mode passes only full frames. With fps 5 the spacing is 1.0/5
                        // = 0.2 s, so a full frame stamped 0.15 s after the last delivered one is
                        // dropped, and one at 0.25 s is sent.
                        if (fpsRequest > 0)
                        {
                            if (df.IsFullFrame)
                            {
                                UpdateStreamInfo(df);
                                bool isNext = true;
                                if (lastVideoFrame != null)
                                {
                                    isNext = Time.IsTimeout(1.0d / fpsRequest, lastVideoFrame.DataTimeStamp, df.DataTimeStamp);
                                }
                                if (isNext)
                                {
                                    lastVideoFrame = df;
                                    return df;
                                }
                            }
                        }
                        else
                        {
                            // A delta frame is sent only if its FrameId is exactly one past the
                            // last delivered video frame. For example, last 41 and current 43
                            // means a frame was missed, so the source goes back to waiting for a
                            // full frame.
                            if (!df.IsFullFrame)
                            {
                                if (lastVideoFrame == null || (lastVideoFrame.FrameId + 1) != df.FrameId)
                                {
                                    WaitForFirstFrame = true;
                                    return null;
                                }
                            }
                            lastVideoFrame = df;
                            return df;
                        }
                        break;
                    case StreamType.Audio:
                        // Audio frames are delivered only when requested. Otherwise they are
                        // skipped without touching the video state.
                        if (audioRequest)
                        {
                            UpdateStreamInfo(df);
                            return df;
                        }
                        break;
                }
            }
            return null;
        }

        public override Command.Command CreateDataMessage(string path, DataFrame df)
        {
            var pkg = LiveDataPackage.Create(df);
            pkg.StreamPath = path;
            return Command.Command.CreateAnswer(CommandParameters.LiveData, pkg);
        }
        /// <summary>
        /// Compares the frame's format with the current description. On a difference, or when no
        /// description exists yet, it rewrites the video or audio fields, and the reassignment at
        /// the end raises StreamChanged through the base setter.
        /// </summary>
        private void UpdateStreamInfo(DataFrame df)
        {
            bool needChange = false;
            if (StreamInfo != null)
            {
                if (df.IsVideoFrame)
                {
                    if ((df.VideoHeader.Resolution.Width != StreamInfo.VideoWidth ||
                        df.VideoHeader.Resolution.Height != StreamInfo.VideoHeight) ||
                        df.VideoHeader.Codec != StreamInfo.VideoCodec)
                        needChange = true;
                }
                else if (df.head.StreamType == Quasaren.Common.Enums.StreamType.Audio)
                {
                    if (df.AudioHeader.BitsPerSample != StreamInfo.AudioBits || df.AudioHeader.Codec != StreamInfo.AudioCodec ||
                        df.AudioHeader.SamplingFrequency !=  StreamInfo.AudioSampling ||
                        df.AudioHeader.Channel != StreamInfo.AudioChannels)
                    {
                        needChange = true;
                    }
                }
            }
            else
                needChange = true;
            if (needChange)
            {
                var osi = StreamInfo;
                if (osi == null)
                    osi = new StreamDescribe();
                if (df.IsVideoFrame)
                {
                    osi.Path = PathId;
                    osi.VideoCodec = df.VideoHeader.Codec;
                    osi.VideoWidth = df.VideoHeader.Resolution.Width;
                    osi.VideoHeight = df.VideoHeader.Resolution.Height;
                }
                else if (df.head.StreamType == Quasaren.Common.Enums.StreamType.Audio)
                {
                    osi.AudioBits = df.AudioHeader.BitsPerSample;
                    osi.AudioCodec = df.AudioHeader.Codec;
                    osi.AudioChannels = df.AudioHeader.Channel;
                    osi.AudioSampling = df.AudioHeader.SamplingFrequency;
                }
                StreamInfo = osi;
            }
        }
        public void RequestData(int timeout, int fps, bool enableAudio)
        {
            // A source that is not ready restarts its cursor at 0. This includes a source that the
            // IsReady check on this line has just closed for timeout.
            if (!IsReady)
                nextID = 0;
            timeoutRequest = timeout;
            fpsRequest = fps;
            audioRequest = enableAudio;
            TimestampDataRequest = DateTime.Now;
            // The connection count is raised once per play period. Close lowers it and clears
            // isPlay, so a later request counts again.
            if (!isPlay)
            {
                isPlay = true;
                RtpStream?.ActiveConnectionCountIncrease();
            }
        }
        void OnStopLive()
        {
            Close();
        }

        public override void Close()
        {
            if (isPlay)
            {
                isPlay = false;
                RtpStream?.ActiveConnectionCountDecrease();
            }
            base.Close();
        }

    }


}
