using System.Net.Sockets;

namespace Quasaren.Common.Base.DataStream
{
    /// <summary>
    /// Buffers commands in memory. Reads pull exactly the missing bytes from the network, and
    /// writes go out only on Flush.
    /// </summary>
    public class CommandStream : MemoryStream
    {
        private const int BUFFER_SIZE = 1024;

        public NetworkStream StreamSource
        {
            get; private set;
        }

        public long DataLength { get; private set; }

        public long TotalDataRead { get; private set; }
        public long TotalDataWrited { get; private set; }

        private byte[] buff = new byte[BUFFER_SIZE];

        /// <summary>
        /// The length is set to the buffer size at once, so the base stream's own length is never
        /// the data length; DataLength is.
        /// </summary>
        public CommandStream(NetworkStream streamSource) : base(BUFFER_SIZE)
        {
            this.StreamSource = streamSource;
            SetLength(BUFFER_SIZE);
        }

        public void Clear()
        {
            Position = 0;
            DataLength = 0;
        }

        #region System.Net.Sockets.NetworkStream properties

        public override int WriteTimeout { get=> StreamSource.WriteTimeout; set => StreamSource.WriteTimeout = value; }
        public override int ReadTimeout { get => StreamSource.ReadTimeout; set => StreamSource.ReadTimeout = value; }

        #endregion

        #region System.IO.MemoryStream Methods

        public override int ReadByte()
        {
            if(Position == DataLength)
            {
                LoadBuffer(1);
            }
            return base.ReadByte();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            long position = Position;
            // Only the shortfall beyond DataLength is fetched; base.Read then returns as many
            // bytes as are present.
            if(DataLength - position < count)
            {
                int delta = (int)(count - (DataLength - position));
                LoadBuffer(delta);
            }

            return base.Read(buffer, offset, count);
        }

        public override void WriteByte(byte value)
        {
            UpdateBufferSize(1);
            base.WriteByte(value);
            DataLength++;
            TotalDataWrited++;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            UpdateBufferSize(count);
            base.Write(buffer, offset, count);
            DataLength += count;
            TotalDataWrited += count;
        }

        /// <summary>
        /// Sends the bytes from 0 up to DataLength, then rewinds to empty, so unread loaded data is
        /// dropped.
        /// </summary>
        public override void Flush()
        {
            byte[] datab = GetBuffer();
            StreamSource.Write(datab, 0, (int)DataLength);
            StreamSource.Flush();
            Clear();
        }

        #endregion

        #region Private Methods

        private void LoadBuffer(int count)
        {
            int currentPosition = UpdateBufferSize(count);

            // Load data into buffer using the linked networkstream
            int bufferCount = 0;
            do
            {
                // A read that returns 0 on the first pass ends the load with nothing added; a
                // later 0 keeps looping until count is reached.
                bufferCount += StreamSource.Read(buff, bufferCount, count - bufferCount);
                if(bufferCount < 1)
                {
                    return;
                }
            }
            while(bufferCount < count);
            // Copy from buffer to local stream
            Write(buff, 0, count);
            DataLength = Position;
            Position = currentPosition;
            TotalDataRead += count;
        }

        private int CalculateNewSize(int req)
        {
            int size = BUFFER_SIZE;
            // Rounds up to the next whole kilobyte with a kilobyte of headroom: 1500 becomes 2048
            // and 1024 becomes 2048.
            return ((req / size) * size) + size;
        }

        private void SetBufferSize(int len)
        {
            base.Capacity = len;
            // The network staging buffer grows along with the stream so that a single load always
            // fits.
            Array.Resize(ref buff, len);
        }

        private int UpdateBufferSize(int count)
        {
            int currentPosition = (int)Position;
            if(currentPosition + count > Capacity)
            {
                int newSize = CalculateNewSize(currentPosition + count);
                SetBufferSize(newSize);
            }
            return currentPosition;
        }

        #endregion
    }
}
