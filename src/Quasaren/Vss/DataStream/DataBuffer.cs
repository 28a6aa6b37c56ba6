using Quasaren.Common.Interfaces.NBuffer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Utilities.Tools;

namespace Quasaren.Vss.DataStream
{
    /// <summary>
    /// Class <c>DataBuffer</c> represents collection of frame like DataFrame,...
    /// </summary>
    ///<see cref="Quasaren.Common.Base.DataStream.DataFrame"/>
    ///<see cref="Quasaren.Common.Base.DataStream.DataFramePart"/>
    public class DataBuffer<T> : IDisposable where T : IDataItem
    {
        //PLAY + REC
        public const int BUFF_SIZE = 50;// 50 po 130ms  7s  iframe co 1s
        /// <summary>
        /// Keeps the last 100 added items for inspection.
        /// </summary>
        DebugCollection _frameTimeLine = new DebugCollection(100, false);

        protected AutoResetEvent reset;
        /// <summary>
        /// -1 before anything is added; Clear and ClearData set it to 0, which AddFrame also treats
        /// as empty.
        /// </summary>
        private int firstFrame = -1;

        private int bufforSize;
        private T[] buffor;

        private T itemFirst;
        private T itemLast;

        /// <summary>
        /// Starts at -1 so the first AddFrame stores frame number 0 in slot 0.
        /// </summary>
        private int lastAddFrame = -1;
        private int lastAddFullFrame;

        private int lastGetFrame;
        private long lastGetStamp;
        private DateTime dt = DateTime.MinValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataBuffer"/> class.
        /// </summary>
        public DataBuffer() : this(BUFF_SIZE)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataBuffer"/> class.
        /// <param name="size">Size of the buffor</param>
        /// </summary>
        public DataBuffer(int size)
        {
            BufforSize = size;
            reset = new AutoResetEvent(false);
        }

        /// <summary>
        /// Gets or sets the size of the buffor.
        /// </summary>
        /// <value>
        /// Size of the buffor.
        /// </value>
        public int BufforSize
        {
            get
            {
                return bufforSize;
            }
            // Changing the size drops all stored frames, because a new array replaces the old one.
            set
            {
                // Same-size assignment is a no-op and keeps the content.
                lock (this)
                {
                    if (bufforSize == value)
                        return;

                    bufforSize = value;
                    buffor = new T[bufforSize];
                }
            }
        }

        /// <summary>
        /// Gets or sets the buffor.
        /// </summary>
        /// <value>
        /// The buffor.
        /// </value>
        public T[] Buffor
        {
            get { return buffor; }
            set { buffor = value; }
        }

        /// <summary>
        /// Gets the number of first frame.
        /// </summary>
        /// <value>
        /// The number of first frame.
        /// </value>
        public int FirstFrame
        {
            get { return firstFrame; }
        }

        /// <summary>
        /// Gets the last add frame.
        /// </summary>
        /// <value>
        /// The last add frame.
        /// </value>
        public int LastAddFrame
        {
            get
            {
                lock (this)
                {
                    return lastAddFrame;
                }
            }
        }

        /// <summary>
        /// Gets the last add full frame.
        /// </summary>
        /// <value>
        /// The last add full frame.
        /// </value>
        public int LastAddFullFrame
        {
            get { return lastAddFullFrame; }
        }

        /// <summary>
        /// Gets or sets the last get stamp.
        /// </summary>
        /// <value>
        /// The last get stamp.
        /// </value>
        public long LastGetStamp
        {
            get { return lastGetStamp; }
            set { lastGetStamp = value; }
        }

        /// <summary>
        /// Gets the size of the total.
        /// </summary>
        /// <value>
        /// The size of the total.
        /// </value>
        public int TotalSize
        {
            get
            {
                int size = 0;
                for (int i = 0; i < bufforSize; i++)
                    size += this.buffor[i] != null ? this.buffor[i].Size : 0;
                return size;
            }
        }

        /// <summary>
        /// Gets the size of the buffer.
        /// </summary>
        /// <value>
        /// The size of the total buffer.
        /// </value>
        public int TotalBuffSize
        {
            get
            {
                int size = 0;
                for (int i = 0; i < bufforSize; i++)
                    size += this.buffor[i] != null ? this.buffor[i].BuffSize : 0;
                return size;
            }
        }

        /// <summary>
        /// Gets the time range between the first and the last stored frame.
        /// </summary>
        /// <value>
        /// Time range of stored frames.
        /// </value>
        public TimeSpan TimeRange
        {
            get
            {
                lock (this)
                {
                    // A range is only reported when timestamps increase; equal or reversed stamps
                    // give zero.
                    if (itemFirst != null && itemLast != null && itemLast.DataTimeStamp > itemFirst.DataTimeStamp)
                        return itemLast.DataTimeStamp - itemFirst.DataTimeStamp;
                    else return new TimeSpan();
                }
            }
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            lock (this)
            {
                for (int i = 0; i < Buffor.Length; i++)
                    Buffor[i] = default(T);

                // After Clear the next AddFrame writes frame 1, not 0, so GetFirstFrame finds
                // nothing until the counter wraps.
                lastAddFrame = 0;
                lastGetFrame = 0;
                lastGetStamp = 0;
                firstFrame = 0;
                itemFirst = default(T);
                itemLast = default(T);
            }
        }

        /// <summary>
        /// A zero stamp makes GetFrame treat the slot as unavailable, so this hides all frames
        /// without removing them.
        /// </summary>
        public void ClearStamp()
        {
            foreach (T item in this.buffor)
            {
                if (item != null)
                {
                    T d = item;
                    d.Stamp = 0;
                }
            }
        }

        /// <summary>
        /// Clears the data.
        /// </summary>
        public virtual void ClearData()
        {
            lock (this)
            {
                for (int i = 0; i < Buffor.Length; i++)
                    Buffor[i] = default(T);

                firstFrame = 0;
                itemFirst = default(T);
                itemLast = default(T);
            }
        }

        /// <summary>
        /// Waits for frame.
        /// </summary>
        /// <param name="nrFrame">The nr frame.</param>
        public void WaitForFrame(uint nrFrame)
        {
            // Blocks until the reset event is signalled; AddFrame never signals it, so another
            // caller must Set it.
            if (lastAddFrame <= nrFrame)
                reset.WaitOne();
        }

        /// <summary>
        /// Adds the frame.
        /// </summary>
        /// <param name="fram">The fram.</param>
        public virtual void AddFrame(T fram)
        {
            lock (this)
            {
                // The number is incremented before storing, so the stored frame gets the new
                // number.
                lastAddFrame++;
                AddFrameNoIncrement(fram);

                // FirstFrame jumps to the newest frame whenever a full buffer length has passed,
                // e.g. size 50, first 1, frame 51 makes first 51.
                if (firstFrame < 1)
                {
                    firstFrame = lastAddFrame;
                }
                else if (lastAddFrame - firstFrame >= bufforSize)
                {
                    firstFrame = lastAddFrame;
                }

                _frameTimeLine.AddItem(fram);              
            }
        }

        /// <summary>
        /// Writes into slot lastAddFrame % size, overwriting the oldest entry; the caller holds the
        /// lock when it comes from AddFrame.
        /// </summary>
        public void AddFrameNoIncrement(T fram)
        {
            int currFrame = lastAddFrame;
            int index = currFrame % bufforSize;

            buffor[index] = fram;
            // The buffer assigns the frame number, overwriting any number the item carried.
            buffor[index].NrFrame = currFrame;
            if (buffor[index].IsFullFrame)
                lastAddFullFrame = currFrame;

            itemLast = fram;

            // The slot after the newest holds the oldest surviving frame once the ring is full.
            T fFrame = buffor[(currFrame + 1) % bufforSize];
            if (fFrame != null)
                itemFirst = fFrame;
            else if (itemFirst == null)
                itemFirst = fram;
        }

        /// <summary>
        /// Gets the frame.
        /// </summary>
        /// <param name="nrFrame">The nr frame.</param>
        /// <param name="NextFrame">The next frame.</param>
        /// <param name="test">if set to <c>true</c> [test].</param>
        /// <returns></returns>
        public T GetFrame(int nrFrame, ref int NextFrame, bool test)
        {
            int lastAdd = 0;
            lock (this)
            {
                lastAdd = lastAddFrame;
            }

            // Any miss returns default and tells the caller via NextFrame where to continue
            // reading.
            if (nrFrame < 0)
            {
                NextFrame = lastAdd;
                return default(T);
            }
            else if (Math.Abs(nrFrame - lastAdd) >= bufforSize)
            {
                //buufor contains out of data range
                NextFrame = lastAdd;
                return default(T);
            }
            else if (nrFrame > lastAdd)
            {
                //we are in the future
                NextFrame = nrFrame;
                return default(T);
            }

            lastGetFrame = nrFrame;
            // Slot index; e.g. size 50, frame 123 reads slot 23, which is valid only while 123 is
            // within 50 of the newest.
            int index = nrFrame % bufforSize;

            T fram = buffor[index];
            if (fram == null)
            {
                //buffor[index+1] is not saved yet
                NextFrame = lastAdd;
                return default(T);
            }
            else if (fram.Stamp == 0) //outof index
            {
                NextFrame = lastAdd;
                return default(T);
            }

            NextFrame = nrFrame + 1;

            return fram;
        }

        /// <summary>
        /// Gets the first frame.
        /// </summary>
        /// <returns>Returns first stored frame, or default if no frame found</returns>
        public T GetFirstFrame()
        {
            // Only returns the slot-0 frame while it is still frame number 0, i.e. before the
            // first wrap.
            int index = 0 % bufforSize;
            lastGetFrame = 0;
            T fram = buffor[index];
            if (fram != null && fram.NrFrame == 0)
                return fram;
            return default(T);
        }

        /// <summary>
        /// Gets the last frame.
        /// </summary>
        /// <returns>Returns last stored frame, or default if no frames found</returns>
        public T GetLastFrame()
        {
            if (lastAddFrame < 0)
                return default(T);
            int index = lastAddFrame % bufforSize;
            lastGetFrame = lastAddFrame;
            return buffor[index];
        }

        /// <summary>
        /// Gets the last full frame from bufffer.
        /// </summary>
        /// <returns></returns>
        public T GetLastFullFrame(int nrFrame)
        {
            // Returns nothing when the newest full frame is older than the requested number.
            if (lastAddFullFrame < nrFrame)
                return default(T);

            int index = lastAddFullFrame % bufforSize;
            lastGetFrame = lastAddFullFrame;
            return buffor[index];
        }

        /// <summary>
        /// Percentages of area where no video frame is recorded.
        /// </summary>
        /// <returns>Percentage value from 0 to 100</returns>
        public double IsFreeProcent()
        {
            // Distance between the read and write slots as a percentage, e.g. size 50, read slot
            // 10, write slot 20 gives -20, shown as 80.
            int addFrame = this.lastAddFrame % bufforSize;
            double dif = lastGetFrame % bufforSize - addFrame;
            int buff = this.bufforSize;
            double dataInBuffer = dif * 100 / buff;
            if (dataInBuffer <= 0)
                dataInBuffer = 100 + dataInBuffer;

            return dataInBuffer;
        }

        /// <summary>
        /// Percentages of area where no video frame is recorded.
        /// </summary>
        /// <returns>Percentage value from 0 to 100</returns>
        public double IsFreeProcent(int nrFrame)
        {
            // Share of buffer not yet consumed by a reader at nrFrame, e.g. size 50, 10 frames
            // behind gives 80.
            int dif = lastAddFrame - nrFrame;

            if (dif < 0)
            {
                return 100;
            }
            else if (dif > bufforSize)
            {
                return 0;
            }

            double procent = 100 - (dif * 100.0 / bufforSize);

            return procent;
        }

        /// <summary>
        /// Gets the frames from buffer.
        /// </summary>
        /// <returns></returns>
        public List<T> ToList()
        {
            List<T> list = new List<T>();

            lock (this)
            {
                // Walks backwards from the newest frame and stops at the first gap, so the list
                // holds only the unbroken recent run, oldest first.
                int Nr = LastAddFrame;
                int Next = 0;
                for (int i = BufforSize; i > 0; i--)
                {
                    var item = GetFrame(Nr, ref Next, false);
                    if (item == null)
                        break;

                    list.Add(item);

                    Nr--;
                }
            }//lock

            list.Reverse();
            return list;
        }

        /// <summary>
        /// Gets the frames from buffer.
        /// </summary>
        /// <returns></returns>
        public List<T> ToListVideoOnly()
        {
            return ToList().Where(x => x.IsVideoFrame == true).ToList();
        }


        #region IDispouse

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposes every stored item that implements IDisposable; the array itself is not cleared.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (disposing)
                {
                    foreach (T fram in this.buffor)
                    {
                        var dis = fram as IDisposable;
                        if (dis != null)
                        {
                            dis.Dispose();
                        }
                    }
                    GC.SuppressFinalize(this);
                }
            }
        }
        #endregion

    }
}
