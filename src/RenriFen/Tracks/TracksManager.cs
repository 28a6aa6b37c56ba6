using System;
using System.Collections.Concurrent;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.QuasarenVssCommon.Client.Messages;
using RenriFen.Clients;
using RenriFen.Constants;

namespace RenriFen.Tracks
{
    public class BelleMexTrack : IDisposable
    {
        #region Fields
        protected BelleMexClient owner;
        protected TrackType trackType;
        protected Quasaren.Net.TorreTo.Common.Codec codecType;
        protected DateTime beginTime;

        public ConcurrentQueue<DataFrame> FrameBuffer { get => frameBuffer; }
        public bool Disposed { get { return disposed; } }

        protected ConcurrentQueue<DataFrame> frameBuffer = new ConcurrentQueue<DataFrame>();
        protected uint frameId = 0;
        protected int channelId = -1;
        protected bool disposed = false;
        #endregion
        #region Constructors
        public BelleMexTrack(BelleMexClient owner, int channelId)
        {
            this.owner = owner;
            this.codecType = Quasaren.Net.TorreTo.Common.Codec.UNKNOWN;
            this.channelId = channelId;
        }
        ~BelleMexTrack()
        {
            Dispose(false);
        }
        #endregion
        #region Methods
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {

        }

        public void ClearFrameBuffer()
        {
            DataFrame frame = null;
            do
            {
                frameBuffer.TryDequeue(out frame);
            }
            while (frameBuffer.Count != 0);
        }

        public virtual void Prepare(DateTime beginTime = default)
        {
            this.beginTime = beginTime;
            this.ClearFrameBuffer();
            frameId = 0;
        }


        public virtual DataFrame GetNextFrame()
        {
            DataFrame df = null;
            frameBuffer.TryDequeue(out df);
            return df;
        }
        public virtual DataFrame GetCurrentFrame()
        {
            DataFrame df = null;
            frameBuffer.TryPeek(out df);
            return df;
        }
        public virtual void AddFrame(DataFrame df)
        {
            FrameBuffer.Enqueue(df);
        }
        public virtual void Close()
        {
            if (!disposed)
            {
                this.ClearFrameBuffer();
                Dispose();
            }
        }
        #endregion
    }

    public class BelleMexVideoTrack : BelleMexTrack
    {
        public BelleMexVideoTrack(BelleMexClient owner, int channelId) : base(owner, channelId)
        {
            this.trackType = TrackType.Video;
        }
    }

    public class BelleMexAudioTrack : BelleMexTrack
    {
        private DateTime lastTime = DateTime.Now;
        public BelleMexAudioTrack(BelleMexClient owner, int channelId, bool isDownloading = false) : base(owner, channelId)
        {
            this.trackType = TrackType.Audio;
        }

        public override void Prepare(DateTime beginTime = default)
        {
            base.Prepare(beginTime);
        }
    }
}
