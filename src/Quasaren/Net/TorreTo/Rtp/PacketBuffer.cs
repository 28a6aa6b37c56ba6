using System;

namespace Quasaren.Net.TorreTo.Rtp
{
    /// <summary>
    /// Ring of the last packetized frames of one track. Frames are numbered in the order they
    /// were added; LastAddFrame is the number the next frame gets. Each reader keeps its own
    /// position and moves it with GetFrame, so one track serves many clients. A reader that falls
    /// more than the buffer size behind jumps to the oldest frame still held.
    /// </summary>
    public class PacketBuffer
    {
        private RtpPacketizedFrame[] frames;
        private int lastAddFrame = 0;
        private DateTime timestampLastAddFrame = DateTime.MinValue;
        private readonly object sync = new object();

        public PacketBuffer(int size)
        {
            frames = new RtpPacketizedFrame[Math.Max(1, size)];
        }

        public int BufforSize => frames.Length;

        public int LastAddFrame
        {
            get
            {
                lock (sync)
                    return lastAddFrame;
            }
        }

        /// <summary>
        /// MinValue until the first frame comes in.
        /// </summary>
        public DateTime TimestampLastAddFrame => timestampLastAddFrame;

        public void AddFrame(RtpPacketizedFrame frame)
        {
            lock (sync)
            {
                frames[lastAddFrame % frames.Length] = frame;
                lastAddFrame++;
                timestampLastAddFrame = DateTime.Now;
            }
        }

        /// <summary>
        /// Returns the frame at position and moves position to the next one; null when the reader
        /// has caught up (or position is below 0 and nothing was added yet).
        /// </summary>
        public RtpPacketizedFrame GetFrame(ref int position)
        {
            lock (sync)
            {
                int oldest = Math.Max(0, lastAddFrame - frames.Length);
                if (position < oldest)
                    position = oldest;
                if (position >= lastAddFrame)
                    return null;
                var frame = frames[position % frames.Length];
                position++;
                return frame;
            }
        }

        /// <summary>
        /// Percent of the buffer that lies ahead of a reader at position and is still free for it:
        /// 100 when it has read everything, 0 when a whole buffer of frames waits.
        /// </summary>
        public double IsFreeProcent(int position)
        {
            lock (sync)
            {
                int waiting = Math.Min(frames.Length, Math.Max(0, lastAddFrame - position));
                return 100d * (frames.Length - waiting) / frames.Length;
            }
        }

        /// <summary>
        /// Drops the held frames; frame numbering goes on, so readers wait for the next new frame.
        /// </summary>
        public void Clear()
        {
            lock (sync)
                Array.Clear(frames, 0, frames.Length);
        }

        /// <summary>
        /// Keeps the newest frames that fit the new size.
        /// </summary>
        public void Resize(int size)
        {
            lock (sync)
            {
                size = Math.Max(1, size);
                if (size == frames.Length)
                    return;
                var resized = new RtpPacketizedFrame[size];
                for (int n = Math.Max(0, lastAddFrame - Math.Min(size, frames.Length)); n < lastAddFrame; n++)
                    resized[n % size] = frames[n % frames.Length];
                frames = resized;
            }
        }
    }
}
