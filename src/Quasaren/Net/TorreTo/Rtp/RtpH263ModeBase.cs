/*
 * Reads and writes the first two bytes of an H.263 RTP payload header. The first byte holds the F
 * flag, the PB flag, a 3-bit SBit and a 3-bit EBit, and the top three bits of the second byte hold
 * Src. ParseData and ToByteArray mirror each other on the same properties. Both advance offset by
 * only one, so the caller's offset ends on the second byte, not past it.
 */
using System;

namespace Quasaren.Net.TorreTo.Rtp
{
    public class RtpH263ModeBase
    {
        private int eBit;
        private bool f;
        private bool pb;
        private int sBit;
        private int src;

        public RtpH263ModeBase()
        { }

        public int EBit
        {
            get { return this.eBit; }
            set { this.eBit = value; }
        }

        public bool F
        {
            get { return this.f; }
            set { this.f = value; }
        }

        public bool PB
        {
            get { return this.pb; }
            set { this.pb = value; }
        }

        public int SBit
        {
            get { return this.sBit; }
            set { this.sBit = value; }
        }

        public int Src
        {
            get { return this.src; }
            set { this.src = value; }
        }

        /// <summary>
        /// Example: a first byte of 0xC9 (11001001) gives F true, PB true, SBit 1 and EBit 1.
        /// buffer[offset + 1] must exist.
        /// </summary>
        public virtual void ParseData(byte[] buffer,ref int offset)
        {
            F = (buffer[offset] >> 7 & 0x01) == 1 ? true : false;
            PB = (buffer[offset] >> 6 & 0x01) == 1 ? true : false;
            SBit = (buffer[offset] >> 3 & 0x07);
            EBit = buffer[offset] & 0x07;

            offset = offset + 1;

            Src = buffer[offset] >> 5 & 0x07;
        }

        /// <summary>
        /// Values are masked to three bits before packing, so SBit 9 is written as 1. The low five
        /// bits of the second byte are overwritten with zeros.
        /// </summary>
        public virtual void ToByteArray(byte[] buffer, ref uint offset)
        {
            buffer[offset] = (byte)( (Convert.ToByte(F) << 7) | (Convert.ToByte(PB) << 6) | ((SBit & 0x07) << 3) | (EBit & 0x07));
            offset = offset + 1;
            buffer[offset] = (byte)( (Src & 0x07) << 5 );
        }
    }
}
