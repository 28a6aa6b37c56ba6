using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// Reads bits most-significant first from a byte array. It skips H.264/HEVC
    /// emulation-prevention bytes as it crosses byte boundaries.
    /// </summary>
    public class BitStream
    {
        /// <summary>
        /// 7 is the most significant bit. The index counts down to 0 and then moves to the next
        /// byte.
        /// </summary>
        int bitIndex = 7;
        int byteIndex = 0;
        byte[] buffer = null;

        /// <summary>
        /// Creates a Bitsream which contains methods for extracting values and flags from a byte array buffer
        /// </summary>
        /// <param name="buff">Byte array buffer in which binary data exists</param>
        /// <param name="bitStart">Bits to skip in byte array buffer before starting bitstream processing</param>
        public BitStream(byte[] buff, int bitStart)
        {
            buffer = buff;
            SetPosition(bitStart);
        }

        /// <summary>
        /// Sets the current bit stream location to a specific bit in the buffer
        /// </summary>
        /// <param name="bitPosition"></param>
        /// <returns></returns>
        public bool SetPosition(int bitPosition)
        {
            // A position exactly at the end is accepted, and the next read then throws. Positions
            // beyond the end return false and leave the position unchanged.
            if (bitPosition > buffer.Length * 8)
                return false;
            else
            {
                byteIndex = bitPosition / 8;
                // For example, bit position 10 gives byte 1 and bitIndex 5, the third bit from the
                // top.
                bitIndex = 7 - (bitPosition % 8);
                return true;
            }
        }

        /// <summary>
        /// Reads the specified number of bits from the bitstream from the current location
        /// </summary>
        /// <param name="bitsCount">number of bits to read</param>
        /// <param name="result">Value of specified bits</param>
        /// <returns>true if bits were read properly, false otherwise</returns>

        public bool Read(int bitsCount, out int result)
        {
            try
            {
                // Exceptions from running out of data are caught, so failure is reported as false
                // with result 0.
                result = ReadBits(bitsCount);
                return true;
            }
            catch (Exception)
            {
                result = 0;
                return false;
            }
        }

        /// <summary>
        /// Reads the next bit in the bit stream and advances to the next position
        /// </summary>
        /// <returns>bit in the current position</returns>
        public bool ReadBit()
        {
            // Throws instead of returning a value. Callers that need a bool result must go through
            // Read or the non-throwing Exp-Golomb overloads.
            if (byteIndex >= buffer.Length) throw new Exception("BitStream: not enought data");

            bool result = (buffer[byteIndex] & (1 << bitIndex)) > 0;
            bitIndex--;
            if (bitIndex < 0)
            {
                bitIndex = 7;
                byteIndex++;
                // After 00 00, a 03 byte is an emulation-prevention byte. It is skipped so the
                // value bits stay contiguous, which is why raw NAL data can be parsed directly.
                if (byteIndex >= 2)
                {
                    if ((buffer[byteIndex - 2] == 0x00) && (buffer[byteIndex - 1] == 0x00) && (buffer[byteIndex] == 0x03))
                        byteIndex++;
                }
            }

            return result;
        }

        private int ReadBits(int count)
        {
            int result = 0;
            for (int i = 0; i < count; i++)
                if (ReadBit()) result |= (1 << (count - i - 1));
            return result;
        }

        /// <summary>
        /// Reads a value from the bitstream
        /// </summary>
        /// <param name="bitsCount">number of bits to include in returned value</param>
        /// <returns>Value in current bit position</returns>
        public int ReadValue(int bitsCount)
        {
            return ReadBits(bitsCount);
        }

        /// <summary>
        /// Reads a group of boolean values from the bitstream
        /// </summary>
        /// <param name="bitsCount">number of bits to include in the returned value</param>
        /// <returns>Value of booleans in the current bit positions</returns>
        public bool[] ReadBoolArray(int bitsCount)
        {
            List<bool> values = new List<bool>();
            while (bitsCount > 0)
            {
                values.Add(ReadBit());
                bitsCount -= 1;
            }
            return values.ToArray();
        }

        /// <summary>
        /// Reads a group of bytes from the bitstream
        /// </summary>
        /// <param name="bitsCount">number of bits to include in the returned value</param>
        /// <returns>Bytes read from the current bit positions</returns>
        public byte[] ReadByteArray(int bitsCount)
        {
            // For example, 44 bits give 5 whole bytes and a 4-bit remainder, so 6 bytes are
            // returned.
            int bytecount = bitsCount / 8;
            int bitcount = bitsCount % 8;

            List<byte> values = new List<byte>();
            while (bytecount > 0)
            {
                values.Add(ReadByte8());
                bytecount -= 1;
            }
            if (bitcount > 0)
            {
                // The leftover bits are right-aligned in the last byte.
                values.Add(((byte)ReadValue(bitcount)));
            }
            return values.ToArray();
        }

        public byte ReadByte8()
        {
            int val = 0;
            // The Read result is ignored, so a failed read gives 0.
            Read(8, out val);
            return (byte)val;
        }
        public short ReadShort16()
        {
            int val = 0;
            Read(16, out val);
            // Swaps the two bytes read. For example, 0x1234 becomes 0x3412.
            short result = (short)((val) & 0xFF);
            val = (val >> 8);
            result = (short)(result << 8);
            result = (short)(result | ((val) & 0xFF));
            val = (val >> 8);
            return result;
        }
        public int ReadInt32()
        {
            int val = 0;
            Read(32, out val);

            
            // Reverses the four bytes read. For example, 0x11223344 becomes 0x44332211. A failed
            // read gives 0.
            int result = (val) & 0xFF;
            val = (val >> 8);
            result = result << 8;
            result = result | ((val) & 0xFF);
            val = (val >> 8);
            result = result << 8;
            result = result | ((val) & 0xFF);
            val = (val >> 8);
            result = result << 8;
            result = result | ((val) & 0xFF);
            val = (val >> 8);
            return result;
        }





        public int BitPosition
        {
            // Inverse of SetPosition, giving bits consumed from the start of the buffer. Skipped
            // emulation-prevention bytes are counted in it.
            get { return byteIndex * 8 + 7 - bitIndex; }
        }

        public int IndexCurrentByte
        {
            get { return byteIndex; }
        }

        public int IndexBitInByte
        {
            get { return bitIndex; }
        }




        /// <summary>
        /// Locates a specific pattern of bytes within a byte array and returns the index of the first byte in the pattern
        /// </summary>
        /// <param name="buffer">Byte array in which to search for the specified pattern</param>
        /// <param name="indexStart">Byte offset in buffer at which to start searching</param>
        /// <param name="range">Number of bytes in buffer in which to include in the search</param>
        /// <param name="bytesSearch">Series of bytes which to search for</param>
        /// <param name="position">If pattern found, position within buffer at which the first byte of the pattern begins</param>
        /// <returns>True if pattern found, false otherwise</returns>
        public static bool FindBytes(byte[] buffer, int indexStart, int range, byte[] bytesSearch, out int position)
        {

            // On a miss, position is set to 0, so callers must check the return value instead of
            // the position.
            bool match = false;
            int indexBuffer = indexStart;
            // The search end is exclusive: only start offsets below indexStart + range - pattern
            // length are tried.
            int rangeend = indexStart + range - bytesSearch.Length;
            while ((!match) && (indexBuffer < rangeend))
            {

                // Stops before indexing past the buffer when the range reaches beyond its end.
                if (buffer.Length < indexBuffer + bytesSearch.Length)
                {
                    break;
                }

                for (int i = 0; i < bytesSearch.Length; i++)
                {
                    match = buffer[indexBuffer + i] == bytesSearch[i];
                    if (!match) { break; }
                }
                if (match)
                {
                    position = indexBuffer;
                    return true;
                }
                indexBuffer++;
            }
            
            position = 0;
            return false;

        }



        /// <summary>
        /// Same search as FindBytes but returns -1 on a miss. It has no end-of-buffer check, so
        /// range must stay within the buffer.
        /// </summary>
        public static int IndexOfBytes(byte[] buffer, int indexStart, int range, byte[] bytesSearch)
        {
            bool match = false;
            int position = -1;

            int indexBuffer = indexStart;
            int rangeend = indexStart + range - bytesSearch.Length;
            while ((!match) && (indexBuffer < rangeend))
            {

                for (int i = 0; i < bytesSearch.Length; i++)
                {
                    match = buffer[indexBuffer + i] == bytesSearch[i];
                    if (!match) { break; }
                }
                if (match)
                {
                    position = indexBuffer;
                    return position;
                }
                indexBuffer++;
            }
            
            return -1;
        }

        /// <summary>
        /// Writes the lowest `bytes` bytes of val most-significant first and returns the offset
        /// just past them. For example, val 0x0102 with 2 bytes writes 01 02.
        /// </summary>
        public static int WriteValue(byte[] data, int offset, int val, int bytes)
        {
            while (bytes > 0)
            {
                data[offset++] = (byte)(val >> ((bytes - 1) * 8));
                bytes--;
            }
            return offset;
        }
    }
}
