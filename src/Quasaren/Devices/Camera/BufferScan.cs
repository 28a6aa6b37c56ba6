/*
 * Walks a DataItemBuffer frame by frame, starting two positions before its LastAddFrame, and
 * reports each frame's stream type. Next advances only when an item is found, and it keeps the
 * last item and its DataFrame for the Current properties. When no item is found and the buffer's
 * next position is further ahead than BufforSize, the scan restarts by the same starting rule.
 */
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Vss.DataStream;

namespace Quasaren.Devices.Camera
{
    public class BufferScan : System.IDisposable
    {
        public BufferScan(DataItemBuffer buff)
        {
            this.SetSource(buff);
        }

        public void SetSource(DataItemBuffer buff)
        {
            this.buffer = buff;
            this.posInBuff = this.buffer.LastAddFrame - 2;
        }

        /// <summary>
        /// Returns StreamType.Invalid for a missing item or one that is not a DataFrame; a
        /// non-frame item still advances the position.
        /// </summary>
        public StreamType Next()
        {
            this.df = null;
            int nextPosInBuff = 0;

            this.currentItem = this.buffer.GetFrame(this.posInBuff, ref nextPosInBuff, false);

            if (this.currentItem != null)
            {
                this.posInBuff++;

                if (this.currentItem is DataFrame dataFrame)
                {
                    this.df = dataFrame;

                    return this.df.head.StreamType;
                }
            }
            else if (this.posInBuff >= 0 && nextPosInBuff >= this.posInBuff && nextPosInBuff - this.posInBuff > this.buffer.BufforSize)
            {
                // For example, at position 10 with a next position of 150 and a BufforSize of 100,
                // the gap of 140 triggers the restart.
                this.SetSource(this.buffer);
            }

            return StreamType.Invalid;
        }

        public IDataItem CurrentItem
        {
            get { return this.currentItem; }
        }

        public HeadFrame CurrentHeadFrame
        {
            get { return this.df == null ? null : this.df.head; }
        }

        public DataFrame CurrentDataFrame
        {
            get { return this.currentItem as DataFrame; }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.buffer = null;
                this.currentItem = null;
                this.df = null;
                System.GC.SuppressFinalize(this);
            }
        }

        private int posInBuff;
        private DataItemBuffer buffer;
        private IDataItem currentItem;
        private DataFrame df;
    }
}
