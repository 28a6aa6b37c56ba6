using System;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// Numbers in byte arrays, big-endian as in the frame headers, and the recorder's checksum.
    /// </summary>
    public static class ArrayFunctions
    {
        public static void WriteValue(byte[] buff, int offset, long value, int length)
        {
            for (int i = offset + length - 1; i >= offset; i--)
            {
                buff[i] = (byte)(value & 0xFF);
                value >>= 8;
            }
        }

        public static long ReadValue(byte[] buff, int offset, int length)
        {
            long value = 0;
            for (int i = offset; i < offset + length; i++)
            {
                value = (value << 8) | buff[i];
            }
            return value;
        }

        public static void WriteValueInt16(byte[] buff, int offset, short value)
        {
            WriteValue(buff, offset, value, 2);
        }

        public static short ReadValueInt16(byte[] buff, int offset)
        {
            return (short)ReadValue(buff, offset, 2);
        }

        /// <summary>
        /// Adds the bytes to the running sum. The sum does not depend on the order of the bytes,
        /// so a file can be summed in any order and in pieces of any size; null adds nothing.
        /// </summary>
        public static int RecorderCheckSum(int checkSum, byte[] data)
        {
            if (data == null)
                return checkSum;

            unchecked
            {
                foreach (byte b in data)
                    checkSum += b;
            }
            return checkSum;
        }
    }
}
