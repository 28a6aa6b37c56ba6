using RenriFen;
using RenriFen.Clients;
using RenriFen.Messages;
using RenriFen.Tracks;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace RenriFen
{
    public class TracksContainer
    {
        #region Fields
        private BelleMexVideoTrack VideoTrack;
        private BelleMexAudioTrack AudioTrack;
        private FrameMaker maker = new FrameMaker();
        private bool videoAudioSwitch = true;
        #endregion

        #region Constructors
        public TracksContainer()
        {

        }
        #endregion

        #region Methods - public

        public void CloseTracks()
        {
            maker?.Dispose();
            if (VideoTrack != null && !VideoTrack.Disposed)
                VideoTrack.Close();
            if (AudioTrack != null && !AudioTrack.Disposed)
                AudioTrack.Close();
        }

        public void ProcessFrameResponse(BelleMexResponse response)
        {
            maker.ProcessFrameResponse(response);
            while (maker.FrameBuffer.TryDequeue(out DataFrame frame))
                switch (frame.head.StreamType)
                {
                    case StreamType.Video:
                        VideoTrack?.AddFrame(frame);
                        break;
                    case StreamType.Audio:
                        AudioTrack?.AddFrame(frame);
                        break;
                }
        }

        public void PrepareTracks(BelleMexClient ownerClient, int channelId)
        {
            maker?.Close();
            maker = new FrameMaker();
            VideoTrack?.Close();
            VideoTrack = new BelleMexVideoTrack(ownerClient, channelId);
            VideoTrack.Prepare();
            AudioTrack?.Close();
            AudioTrack = new BelleMexAudioTrack(ownerClient, channelId);
            AudioTrack.Prepare();
        }

        public DataFrame GetNextFrame()
        {
            if ((VideoTrack == null) && (AudioTrack == null))
                return null;
            return NextFrame(false);
        }
        private bool VideoAudioSwitch
        {
            get => videoAudioSwitch;
            set
            {
                if (this.videoAudioSwitch != value)
                {
                    this.videoAudioSwitch = value;
                }
            }
        }
        public DataFrame GetCurrentFrame()
        {
            return NextFrame(true);
        }
        private DataFrame NextFrame(bool peek = true)
        {
            DataFrame videoFrame = null;
            DataFrame audioFrame = null;
            bool? takeVideo = null;
            if (VideoTrack != null)
            {
                videoFrame = VideoTrack.GetCurrentFrame();
            }
            if (AudioTrack != null)
            {
                audioFrame = AudioTrack.GetCurrentFrame();
            }
            if ((videoFrame != null) && (audioFrame != null))
            {
                if (audioFrame.DataTimeStamp < videoFrame.DataTimeStamp)
                    takeVideo = false;
                else
                    takeVideo = true;
            }
            else
            if (videoFrame != null)
                takeVideo = true;
            else
            if (audioFrame != null)
                takeVideo = false;
            if (takeVideo == null)
                return null;
            if ((bool)takeVideo)
                return peek ? VideoTrack.GetCurrentFrame() : VideoTrack.GetNextFrame();
            return peek ? AudioTrack.GetCurrentFrame() : AudioTrack.GetNextFrame();
        }

        public int FrameBufferCount
        {
            get
            {
                if (VideoTrack != null)
                    return VideoTrack.FrameBuffer.Count;
                return 0;
            }
        }
        public void ClearFrameBuffer()
        {
            if (VideoTrack != null)
            {
                VideoTrack.ClearFrameBuffer();
            }
            if (AudioTrack != null)
            {
                AudioTrack.ClearFrameBuffer();
            }
        }
        private ConcurrentQueue<DataFrame> GetFrameBuffer()
        {
            if ((VideoTrack == null) && (AudioTrack == null))
                return null;
            var frameBuffer = new ConcurrentQueue<DataFrame>(Combine(VideoTrack.FrameBuffer, AudioTrack.FrameBuffer));
            return frameBuffer;
        }
        private ConcurrentQueue<DataFrame> GetVideoFrameBuffer()
        {
            if (VideoTrack == null)
                return null;
            return VideoTrack.FrameBuffer;
        }
        private ConcurrentQueue<DataFrame> GetAudioFrameBuffer()
        {
            if (AudioTrack == null)
                return null;
            return AudioTrack.FrameBuffer;
        }
        private IEnumerable<DataFrame> Combine(IEnumerable<DataFrame> col1, IEnumerable<DataFrame> col2)
        {
            if (col1 != null)
                foreach (var item in col1)
                    yield return item;
            if (col2 != null)
                foreach (var item in col2)
                    yield return item;
        }
        #endregion
    }
}
