/*
 * Base for frame sources. Subclasses supply GetNextFrame and readiness, while NextFrame adds
 * bookkeeping around each delivered frame. Non-null frames go into a DebugCollection created with
 * 500 and add to the byte and frame counters. Assigning StreamInfo raises StreamChanged, which
 * stays set until something assigns false.
 */
using System;

using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Interfaces.Devices;

using Quasaren.Net.TorreTo.Rtp;
using Utilities.Tools;

namespace DorteZa
{
    public abstract class StreamSource
    {
        private StreamDescribe streamInfo = null;
        long dataCounter = 0;
        int frameCounter = 0;
        DebugCollection _framesOut;
        public abstract bool IsReady { get; }

        /// <summary>
        /// Time of the last client request or keep-alive. Subclasses measure their timeouts against
        /// it.
        /// </summary>
        public DateTime TimestampDataRequest { get; protected set; } = System.DateTime.Now; 

        public StreamSource(ICamera cam)
        {
            Camera = cam;
            bool saveBlackList = false;
            _framesOut = new DebugCollection(500, saveBlackList);
        }

        protected IRtpMediaSource RtpStream
        {
            get
            {
                return Camera as IRtpMediaSource;
            }
        }

        bool streamChanged = false;
        public bool StreamChanged { get { return streamChanged; } set { streamChanged = value; } }
        public virtual StreamDescribe StreamInfo
        {
            get
            {
                return streamInfo;
            }
            protected set
            {
                streamInfo = value;
                streamChanged = true;
            }
        }

        public int FrameCounter { get => frameCounter; }

        public long DataRead { get => dataCounter; }

        public ICamera Camera { get; private set; }
        public virtual string PathId { get; protected set; }
        public bool IsClosed { get; private set; }
        protected abstract DataFrame GetNextFrame();
        /// <summary>
        /// Null results are passed through without being counted.
        /// </summary>
        public DataFrame NextFrame()
        {
            var df = GetNextFrame();
            if(df != null)
            {
                _framesOut.AddItem(df);
                dataCounter += df.Size;
                frameCounter++;
            }
            return df;
        }
        
        public void Alive()
        {
            TimestampDataRequest = System.DateTime.Now;
        }
        public abstract Command.Command CreateDataMessage(string path, DataFrame df);

        public virtual void Close()
        {
            IsClosed = true;
        }
    }

}
