/*
 * Reads a 6-byte event record: a 16-bit number at offset, a marker byte, a 16-bit state at
 * offset+3 and a second marker byte. FromBinary reports false if the buffer is short or either
 * marker's low bit is 0, and Create then returns null.
 */
using System;

namespace Quasaren.Devices.Hunt.HuntIP.Headers
{
    public class EventHeader
    {
        public const int SIZE = 6;

        private short number;
        private short state;        

        public EventHeader()
        {
        }

        /// <summary>
        /// Ignores FromBinary's result. A short buffer leaves Number and State at 0, and a bad
        /// marker still leaves them set.
        /// </summary>
        public EventHeader(byte[] data, int offset)
        {
            this.FromBinary(data, offset);
        }

        public short Number
        {
            set { this.number = value; }
            get { return this.number; }
        }

        public short State
        {
            set { this.state = value; }
            get { return this.state; }
        }

        public static EventHeader Create(byte[] data, int offset)
        {
            EventHeader header = new EventHeader();

            if (header.FromBinary(data, offset))
            {
                return header;
            }
            else
            {
                Console.WriteLine("Failed to create DataHeader. Data corrupted!");
                return null;
            }

        }

        public bool FromBinary(byte[] data, int offset)
        {
            bool ret = true;


            // Check for minimal buffer size
            if (data.Length < (offset + SIZE))
            {
                return false;
            }

            int i = offset;

            this.number = BitConverter.ToInt16(data, i);
            i += 2;

            // Only bit 0 of each marker byte is tested; the other seven bits are ignored.
            int b = data[i++];

            ret &= Convert.ToBoolean(b & 0x01);

            this.state = BitConverter.ToInt16(data, i);
            i += 2;

            b = data[i++];

            ret &= Convert.ToBoolean(b & 0x01);

            return ret;
        }
    }
}
