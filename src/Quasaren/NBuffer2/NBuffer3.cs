/*
 * Keeps DataFrames in a synchronized first-in, first-out queue. Producers add frames either
 * already built or as bytes parsed by DataFrame.FromBinary. Consumers take them with GetFrame, or
 * with GetFullFrame, which skips frames until one has IsFullFrame set. The last dequeued frame is
 * kept so its timestamp can be read later, and ClearAll resets both the queue and that frame.
 * While EndOfStream is set, reads return null and leave queued frames in place.
 */
using System;
using System.IO.Compression;
using System.Collections;
using Seldelor.Utilities;
using Quasaren.Common.Base.DataStream;

namespace Quasaren.NBuffer2
{
	public class NBuffer3 : IDisposable
	{
		#region --- Variable

		private Quasaren.Common.Base.DataStream.DataFrame lastFrame;
        public int BufferCount
        {
            get { return buffer.Count; }
        }
        /// <summary>
        /// Peeks at the oldest queued frame without removing it; DateTime.MinValue means the queue
        /// is empty.
        /// </summary>
        public DateTime GetSharedItemStamp()
        {
            if (buffer.Count > 0)
            {
                DataFrame d = (DataFrame)buffer.Peek();
                return d.DataTimeStamp;
            }
            else
                return DateTime.MinValue;
        }
        /// <summary>
        /// Returns false when parsing throws or gives null; the exception is swallowed, so callers
        /// only see the flag.
        /// </summary>
        public bool AddFrame(byte[] frame)
        {
            try
            {
                DataFrame df = DataFrame.FromBinary(frame);
                if (df != null)
                {
                    buffer.Enqueue(df);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
        public bool AddFrame(DataFrame df)
        {
            
            try
            {
                buffer.Enqueue(df);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public bool EndOfStream
		{
			get	{ return endOfStream; }			
			set { endOfStream = value; }
		}
			
		public void ClearAll()
		{
			buffer.Clear();
            lastFrame = null;
		}
        int index = 0;
        public int bufferArchiveCapacity = 100;
        public bool useArchiveBuffer = false;
        private Queue buffer = Queue.Synchronized(new Queue());
        private bool endOfStream = false;

		#endregion 
		
		#region --- Constructors / Dispose
        public NBuffer3()
		{
		}
		#endregion

		#region --- Public member functions		

		int delayFrame = 100;
		public int DelayFrame
		{
			get { return delayFrame; }
			set { delayFrame = value; }
		}
		public Quasaren.Common.Base.DataStream.DataFrame GetFrame()
		{
			try
			{
				// Nothing is dequeued while the flag is set, so frames wait until it is cleared or
				// ClearAll runs.
				if(endOfStream)
				{
					return null;
				}
				Quasaren.Common.Base.DataStream.DataFrame frame = null;
				if(buffer.Count > 0)
				{			
					frame = (DataFrame)buffer.Dequeue();
					lastFrame = frame;
				}
				if(frame == null)
					return null;
				return frame;
			}
			catch
			{
				return null;
			}
		}
        public DateTime GetLastStamp()
        {
            if(lastFrame != null)
                return lastFrame.DataTimeStamp;
            else return DateTime.FromBinary(0);
        }
		public Quasaren.Common.Base.DataStream.DataFrame GetFullFrame()
		{
			try
			{
				Quasaren.Common.Base.DataStream.DataFrame frame;
				// Frames that are not full are discarded here; null ends the loop once the queue
				// is empty or the stream has ended.
				do
				{
					frame = GetFrame();
				}while(frame != null && !frame.IsFullFrame);
				return frame;
			}
			catch
			{
				return null;
			}
		}
		#endregion

		void IDisposable.Dispose()
		{
			buffer.Clear();
		}
	}
}
