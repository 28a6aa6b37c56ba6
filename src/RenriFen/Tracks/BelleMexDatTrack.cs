/*
 * Collects a downloaded file into a DatFile buffer instead of producing frames. SignalNewFile
 * sizes the buffer once, and ProcessFrameResponse appends each DAT payload. When the buffer fills,
 * or SignalEndOfFileStream is called, the buffer is marked finished and a static event is set so a
 * waiting thread can continue. GetNextFrame and GetCurrentFrame throw NotSupportedException.
 */
using RenriFen.Clients;
using RenriFen.Constants;
using RenriFen.Interfaces;
using RenriFen.Messages;
using RenriFen.Utils;
using Quasaren.Common.Base.DataStream;
using Quasaren.QuasarenVssCommon.Client.Messages;
using System;
using System.Threading;

namespace RenriFen.Tracks
{

    public class BelleMexDatTrack : BelleMexTrack, IDisposable
    {
        /// <summary>
        /// The event is static and auto-reset, so it is shared by every instance and each Set
        /// releases a single waiting thread.
        /// </summary>
        public static AutoResetEvent FileDownloadedEvent = new AutoResetEvent(false);
        private DatFile dataBuffer;        
        public DatFile DataBuffer { get { return dataBuffer;} set { dataBuffer = value; } }
        private string filePathAndName;

        public BelleMexDatTrack(BelleMexClient owner, int channelId, string filePathAndName) : base(owner, channelId)
        {
            trackType = TrackType.Dat;            
            this.filePathAndName = filePathAndName;
        }

        public void InitObject()
        {            
        }

        public override void Prepare(DateTime beginTime = new DateTime())
        {
            this.beginTime = beginTime;
            frameId = 0;
        }

        public void SignalNewFile(uint newFileSize)
        {            
            // A zero size is ignored. The buffer is initialised only while it holds no data, so
            // repeated signals do not reset a download already in progress.
            if (newFileSize == 0) return;
            if (DataBuffer.Data == null) DataBuffer.Init(newFileSize);
        }
        public void SignalEndOfFileStream()
        {
            DataBuffer.Finished = true;
            FileDownloadedEvent.Set();
        }
        public void ProcessFrameResponse(BelleMexResponse response)
        {
            // Only responses implementing IDatResponse with a non-null payload are appended;
            // everything else is ignored.
            if (response is not IDatResponse datResp) return;
            if (DataBuffer != null && datResp.DatData != null)
            {
                DataBuffer.AddData(datResp.DatData);
                // A full buffer completes the download without waiting for an explicit
                // end-of-stream signal.
                if (DataBuffer.IsFull) SignalEndOfFileStream();
            }
        }


        #region IDisposable implementation
        protected override void Dispose(bool disposing)
        {
            // Only the disposed flag is set; the DatFile buffer and the static event are left as
            // they are.
            if (!disposed)
            {
                disposed = true;
            }
        }
        public override void Close()
        {
            if (!disposed)
            {
                Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Data is delivered whole through DataBuffer, so frame-by-frame access is not available on
        /// this track.
        /// </summary>
        public override DataFrame GetNextFrame()
        {
            throw new NotSupportedException();
        }

        public override DataFrame GetCurrentFrame()
        {
            throw new NotSupportedException();
        }
    }
}
