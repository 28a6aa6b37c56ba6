/*
 * Base class for the fixed binary records in event packets. Each subclass reports its byte size,
 * parses itself from an array at an offset and returns the end offset, and serializes back to
 * bytes. SetBytes is the shared helper that MD_MetaHdr and ZoneInfo use to place each 32-bit
 * field.
 */
using System;
using System.Text;

namespace Quasaren.Devices.Welnolio.Events
{
    /// <summary>
    /// Parent class for all meta data headers in ONVIF event packets.
    /// </summary>
    public abstract class MetaHdr
    {
        public abstract int TotalSize { get; }

        /// <summary>
        /// Construct structure from byte array.
        /// </summary>
        /// <param name="data">data array starting with the header</param>
        /// <param name="offset">beginning of the header within the data array.</param>
        /// <returns>offset+Nsize, if successful, original offset in case of error.</returns>
        public abstract int FromBinary(byte[] data, int offset);
        /// <summary>
        /// Convert structure to a byte array
        /// </summary>
        /// <returns>byte array with the meta header</returns>
        public abstract byte[] ToBinary();

        protected void SetBytes(int value, ref byte[] data, int pos)
        {
            // Writes four bytes in BitConverter's machine byte order starting at pos. Array.Copy
            // throws if pos + 4 runs past the end of data.
            byte[] local = BitConverter.GetBytes(value);
            Array.Copy(local, 0, data, pos, local.Length);
        }
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
