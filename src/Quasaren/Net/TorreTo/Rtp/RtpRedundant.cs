/*
 * Reads and writes one redundant-block header. The first byte holds a flag bit and a 7-bit payload
 * type. Only when the flag is set, three more bytes follow, packing a 14-bit timestamp and a
 * 10-bit length, so Parse and CreateRedundant advance the offset by 1 or 4 bytes.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtp
{
    public class RtpRedundant
    {
        protected bool f;
        protected byte payloadType;
        protected uint timestamp;
        protected byte[] data;
        protected int length;

        public RtpRedundant()
        {
        }

        public bool F
        {
            get { return f; }
            set { f = value; }
        }

        public byte PayloadType
        {
            get { return payloadType; }
            set { payloadType = value; }
        }

        public uint Timestamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }

        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }

        public int Length
        {
            get { return length; }
            set { length = value; }
        }

        public virtual int Parse(byte[] buff, int offset)
        {
            f = Convert.ToBoolean(buff[offset] >> 7 & 0x01);
            payloadType = (byte)(buff[offset++] & 0x7F);

            if (f)
            {
                // Example: following bytes 0x05 0x00 0xC8 give timestamp 5<<6 | 0>>2 = 320 and
                // length (0&3)<<8 | 200 = 200.
                timestamp = (uint)buff[offset++] << 6;
                timestamp |= (uint)(buff[offset]) >> 2;
                length = (buff[offset++] & 3) << 8;
                length |= buff[offset++];
            }

            return offset;
        }

        public virtual void ToByteArray(byte[] buff, ref int offset)
        {
            // Assigning rather than OR-ing clears old contents of the first byte before the
            // payload type is merged in.
            buff[offset] = (byte)(Convert.ToByte(f) << 7);
            buff[offset++] |= (byte)((payloadType & 0x7F) << 0);

            if (f)
            {
                // Only the low 14 bits of timestamp and the low 10 bits of length survive the
                // shifts, masks and byte casts.
                buff[offset++] = (byte)(timestamp >> 6);
                buff[offset] = (byte)((timestamp & 0x3F) << 2);
                buff[offset++] |= (byte)((length >> 8) & 3);
                buff[offset++] = (byte)(length & 0xFF);
            }
        }

        public static RtpRedundant CreateRedundant(byte[] buff, ref int offset)
        {
            var rtpRedundant = new RtpRedundant();
            offset = rtpRedundant.Parse(buff, offset);
            return rtpRedundant;
        }
    }
}
