using System.Net.Sockets;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.DataStream
{
    /// <summary>
    /// Header shared by all events: the two bytes 'D''E', a one-byte version and a two-byte
    /// big-endian payload length, five bytes in all.
    /// </summary>
    [Serializable]
    public class DataEvent
    {
        protected int version;
        public const byte VERSION = 1;

        protected int dataLength;

        public const int HEADER_INDEX = 0;
        public const int VERSION_INDEX = 2;
        public const int DATALEN_INDEX = 3;

        public const int HEADER_SIZE = 2;
        public const int VERSION_SIZE = 1;
        public const int DATALEN_SIZE = 2;

        public const int DATA_EVENT_LENGTH = 5;

        public static short DATA_EVENT_HEADER = (short)((System.Convert.ToByte('D') << 8) | System.Convert.ToByte('E'));
        
        /// <summary>
        /// Big-endian, so {0x01, 0x02} gives 258. The caller has to make sure pos + len is inside
        /// the buffer.
        /// </summary>
        protected int ReadIntValue(ref byte[] buff, int pos, int len)
        {
            int value = 0;
            for(int i = pos; i < pos + len; i++)
            {
                value <<= 8;
                value |= buff[i];
            }
            return value;
        }

        protected bool WriteIntValue(ref byte[] buff, int pos, int len, int value)
        {
            for(int i = 0; i < len; i++)
            {
                // Writes the low len bytes big-endian; higher bits are dropped, so 0x12345 with
                // len 2 becomes 0x23 0x45.
                buff[pos + len - i - 1] = (byte)(value >> (8*i));
            }
            return true;
        }

        public virtual ReturnCode FromBinary(byte[] data, int offset = 0)
        {
            if((data.Length - offset) < DATA_EVENT_LENGTH)
                return ReturnCode.error;

            short header ;
            header = (short)((data[offset] << 8) | data[offset + 1]);
            // The version and the length are stored but not checked against VERSION or the real
            // size.
            if(header != DATA_EVENT_HEADER)
                return ReturnCode.DataInvalidFrame;
            version = ReadIntValue(ref data, offset + VERSION_INDEX, VERSION_SIZE);
            dataLength = ReadIntValue(ref data, offset + DATALEN_INDEX, DATALEN_SIZE);
            return ReturnCode.OK;
        }

        public ReturnCode ToBinary(ref byte[] dataOut)
        {
            dataOut = ToArray();
            if(dataOut == null)
                return ReturnCode.error;
            return ReturnCode.OK;
        }

        public virtual byte[] ToArray()
        {
            byte[] data = new byte[DATA_EVENT_LENGTH];
            WriteIntValue(ref data, 0, HEADER_SIZE, DATA_EVENT_HEADER);
            WriteIntValue(ref data, VERSION_INDEX, VERSION_SIZE, VERSION);
            WriteIntValue(ref data, DATALEN_INDEX, DATALEN_SIZE, dataLength);
            return data;
        }

        public virtual int GetDataSize()
        {
            return DATA_EVENT_LENGTH;
        }
    }
}
