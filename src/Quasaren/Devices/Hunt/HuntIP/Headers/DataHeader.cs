/*
 * Parses the fixed 20-byte header that starts each frame in a byte stream. FindFramePosition
 * locates the four-byte magic. FromBinary, reached through the constructors or Create, checks the
 * size and the magic, then unpacks bit fields from 32-bit and 16-bit words into the properties.
 * Marker bits spread through the layout are folded into FromBinary's result, but parsing carries
 * on, so the fields are set even when the result is false. Create turns a false result into null,
 * while the constructors ignore it.
 */
using Quasaren.Devices.Hunt.HuntIP.Enums;
using System;

namespace Quasaren.Devices.Hunt.HuntIP.Headers
{
    public class DataHeader
    {
        /// <summary>
        /// Byte length of the header; FromBinary reads exactly the bytes from offset through
        /// offset+19.
        /// </summary>
        public const int SIZE = 20;

        private int headerLength;
        private int dataTypeLength;
        private int headersCount;
        private int encodersCount;
        private DataType dataType;
        private uint milisecond;
        private uint second;

        /// <summary>
        /// Used only by Create, so a failed parse can yield null instead of a half-filled object.
        /// </summary>
        private DataHeader() {
        }

        public DataHeader(byte[] data)
            : this(data, 0)
        {
        }

        /// <summary>
        /// The result of FromBinary is discarded here. A short buffer or a bad magic leaves the
        /// fields at their defaults with no error, so use Create to detect failure.
        /// </summary>
        public DataHeader(byte[] data, int offset)
        {
            this.FromBinary(data, offset);
        }

        public int HeaderLength
        {
            set { this.headerLength = value; }
            get { return this.headerLength; }
        }

        public int DataTypeLength
        {
            set { this.dataTypeLength = value; }
            get { return this.dataTypeLength; }
        }

        public int HeadersCount
        {
            set { this.headersCount = value; }
            get { return this.headersCount; }
        }

        public int EncodersCount
        {
            set { this.encodersCount = value; }
            get { return this.encodersCount; }
        }

        public DataType DataType
        {
            set { this.dataType = value; }
            get { return this.dataType; }
        }

        public uint Milisecond
        {
            set { this.milisecond = value; }
            get { return this.milisecond; }
        }

        public uint Second
        {
            set { this.second = value; }
            get { return this.second; }
        }

        public bool FromBinary(byte[] data, int offset)
        {
            bool ret = true;

            // Check for minimal buffer size
            if (data.Length < (offset + SIZE))
            {
                // Returns before any field is assigned, so nothing changes on a short buffer.
                return false;
            }

            int i = offset;

            // Bytes offset through offset+3 must be 0x33 0x32 0x39 0x37, the same magic
            // FindFramePosition scans for; any mismatch stops parsing at once.
            if (data[i++] != 0x33)
            {
                return false;
            }

            if (data[i++] != 0x32)
            {
                return false;
            }

            if (data[i++] != 0x39)
            {
                return false;
            }

            if (data[i++] != 0x37)
            {
                return false;
            }

            this.headerLength = data[i++];

            // Video Type
            this.dataType = (DataType)data[i++];

            // Bytes offset+6 to offset+9 are read as one word in the machine's byte order: bit 0
            // is a marker, bits 1-10 are milliseconds, bits 11-13 are reserved, bit 14 is a
            // marker, bits 15-30 are the upper half of the seconds and bit 31 is a marker. For
            // example, low bits 0x321 give a marker of 1 and milliseconds 0x190 = 400.
            int b = BitConverter.ToInt32(data, i);

            i += 4;

            // 100% verify
            ret &= Convert.ToBoolean(b & 0x01);
            b >>= 1;

            // 10 bits milliseconds
            this.milisecond = (uint)(b & 0x3FF);

            b >>= 10;

            // 3 bits reserved
            b >>= 3;

            // 100% verify
            ret &= Convert.ToBoolean(b & 0x01);
            b >>= 1;

            // Second, high 16 bits
            this.second = (uint)((b & 0xFFFF) << 16);

            b >>= 16;

            // 100% verify
            ret &= Convert.ToBoolean(b & 0x01);
            b >>= 1;

            // Second, low 16 bits
            b = BitConverter.ToInt16(data, i);
            i += 2;

            // ToInt16 sign-extends, so the mask keeps only the 16 raw bits. An upper half of
            // 0x0001 and a lower half of 0x0002 combine to 65538 seconds.
            this.second |= (uint)(b & 0xFFFF);

            b >>= 16;

            // Bytes offset+12 to offset+15: bit 0 is a marker, bits 1-24 are the data type length,
            // bits 25-30 are reserved and bit 31 is a marker.
            b = BitConverter.ToInt32(data, i);
            i += 4;

            // 100% verify
            ret &= Convert.ToBoolean(b & 0x01);
            b >>= 1;

            // Data type length, 24 bits
            this.dataTypeLength = (b & 0xFFFFFF);
            b >>= 24;

            // 6 bits reserved
            b >>= 6;

            // 100% verify
            ret &= Convert.ToBoolean(b & 0x01);
            b >>= 1;

            // Headers count, 15 bits
            b = BitConverter.ToInt16(data, i);
            i += 2;

            // Each of the last two 16-bit words holds a 15-bit count with its marker in bit 15.
            // After them i equals offset+20, matching SIZE.
            this.headersCount = (b & 0x7FFF);
            b >>= 15;

            // 100% verify
            ret &= Convert.ToBoolean(b & 0x01);
            b >>= 1;

            // Encoders count, 15 bits
            b = BitConverter.ToInt16(data, i);
            i += 2;

            this.encodersCount = (b & 0x7FFF);
            b >>= 15;

            // 100% verify
            ret &= Convert.ToBoolean(b & 0x01);
            b >>= 1;

            // True only if all seven marker bits were 1; the fields above are assigned either way.
            return ret;
        }

        public static  DataHeader Create(byte[] data, int offset)
        {
            DataHeader header = new DataHeader();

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

        /// <summary>
        /// Returns the index of the first magic sequence at or after offset, or -1 if there is
        /// none. It does not check that SIZE bytes follow, so FromBinary's size check still
        /// applies. The loop stops once fewer than four bytes remain.
        /// </summary>
        public static int FindFramePosition(byte[] data, int offset)
        {
            int ret = -1;

            for (; offset + 3 < data.Length; offset++)
            {
                int i = offset;

                // Magic (0x33 0x32 0x39 0x37)
                if (data[i++] == 0x33 && data[i++] == 0x32 && data[i++] == 0x39 && data[i++] == 0x37)
                {
                    ret = offset;
                    break;
                }
            }

            return ret;
        }
    }
}
