/*
 * Reads and writes a 32-byte header made of four 32-bit integers at offsets 0, 4, 8 and 12,
 * followed by 16 opaque bytes. All integers are read with BitConverter, so they use the machine's
 * byte order. FromBinary returns the offset plus the header's own Nsize, and TotalSize also
 * reports Nsize, so callers advance by the size the header declares rather than by a fixed 32.
 */
using System;
using Quasaren.Net.TorreTo;
using Quasaren.Common.Enums;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;
using Quasaren.Devices.Welnolio;

namespace Quasaren.Devices.Welnolio.Events
{
    public class CustomMetaHdr : MetaHdr
    {
        /// <summary>
        /// Declared header size in bytes; FromBinary adds it to the offset it returns, and
        /// EventFrame only accepts a header when this is 32.
        /// </summary>
        int nsize;
        int customid;
        int moduleidx;
        int datalen;

        /// <summary>
        /// Kept verbatim from FromBinary and written back unchanged by ToBinary, so these bytes
        /// survive a read and write round trip.
        /// </summary>
        byte[] reserved = new byte[16];

        public CustomMetaHdr() { }

        public CustomMetaHdr(byte[] data, int offset)
        {
            FromBinary(data, offset);
        }

        public int Nsize { get { return this.nsize; } set { this.nsize = value; } }
        public int CustomId { get { return this.customid; } set { this.customid = value; } }
        public int ModuleIdx { get { return this.moduleidx; } set { this.moduleidx = value; } }
        public int DataLen { get { return this.datalen; } set { this.datalen = value; } }

        public override int FromBinary(byte[] data, int offset)
        {
            // At least 32 bytes must remain after offset; otherwise no field is touched and offset
            // comes back unchanged. For example, a 40-byte array read at offset 10 leaves 30 bytes
            // and is rejected.
            if (offset >= 0 && data.Length > offset && data.Length - offset >= 32)
            {
                this.nsize = BitConverter.ToInt32(data, offset);
                this.customid = BitConverter.ToInt32(data, offset + 4);
                this.moduleidx = BitConverter.ToInt32(data, offset + 8);
                this.datalen = BitConverter.ToInt32(data, offset + 12);
                this.reserved = new byte[16];
                Array.Copy(data, offset + 16, this.reserved, 0, 16);
                // A header that declares Nsize 0 returns the same offset, so a caller sees no
                // progress.
                return offset + this.nsize;
            }
            return offset;
        }

        public override byte[] ToBinary()
        {
            // Always 32 bytes whatever Nsize says, with the fields at the same offsets FromBinary
            // reads them from.
            Byte[] data = new Byte[32];
            SetBytes(nsize, ref data, 0);
            SetBytes(customid, ref data, 4);
            SetBytes(moduleidx, ref data, 8);
            SetBytes(datalen, ref data, 12);
            Array.Copy(this.reserved, 0, data, 16, 16);
            return data;
        }

        public override int TotalSize
        {
            get
            {
                return this.nsize;
            }
        }
    }
}
