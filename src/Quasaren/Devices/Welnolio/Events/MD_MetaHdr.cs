/*
 * Reads and writes a fixed 32-byte header made of five 32-bit integers and 12 reserved bytes,
 * using BitConverter's machine byte order. FromBinary accepts a header only when its first integer
 * is 32 and returns the offset just past it. Create turns that result into either a header or
 * null. MD_Packet reads TotalSize to step from the header to the payload, and ToBinary writes the
 * same layout back.
 */
using System;
using System.Drawing;

namespace Quasaren.Devices.Welnolio.Events
{
    /// <summary>
    /// Information to be associated with event packet.
    /// </summary>
    public class MD_MetaHdr : MetaHdr
    {
        private int nsize;			//Size of meta data descriptor structure.
        private int streamidx;
        private int validlen;		//Byte count that is always appended to this structure, 
                                    //related to bitmap of motion grids.
        private int nextdataoffset;	//Offset from beginning of data segment to meta data.
        private int metadatatype;		//Indicates what meta data is associated with the stream.
        /// <summary>
        /// Keeps the bytes at positions 20–31 so ToBinary can write them back unchanged after a
        /// parse.
        /// </summary>
        private byte[] reserved = new byte[12];

        /// <summary>
        /// Data size, should be 32.
        /// </summary>
        public int Nsize
        {
            get
            {
                return nsize;
            }

            set
            {
                nsize = value;
            }
        }
        public int Streamidx
        {
            get
            {
                return streamidx;
            }

            set
            {
                streamidx = value;
            }
        }
        public int Validlen
        {
            get
            {
                return validlen;
            }

            set
            {
                validlen = value;
            }
        }
        public int Nextdataoffset
        {
            get
            {
                return nextdataoffset;
            }

            set
            {
                nextdataoffset = value;
            }
        }
        public int Metadatatype
        {
            get
            {
                return metadatatype;
            }

            set
            {
                metadatatype = value;
            }
        }

        /// <summary>
        /// Returns the parsed size, not a constant, so it is 0 on a default-constructed header.
        /// After a successful FromBinary it is always 32, because any other size is rejected.
        /// </summary>
        public override int TotalSize
        {
            get { return nsize; }
        }
        /// <summary>
        /// Default constructor.
        /// </summary>
        public MD_MetaHdr()
        {
        }
        /// <summary>
        /// Constructor for creating meta data from byte array.
        /// </summary>
        /// <param name="data">data for creating the header</param>
        /// <param name="offset">beginning of the header within array</param>
        public MD_MetaHdr(byte[] data, int offset)
        {
            // The returned offset is discarded here, so this constructor cannot report failure;
            // Create does.
            FromBinary(data, offset);
        }
        /// <summary>
        /// Attempt to create a meta data header from data array.
        /// </summary>
        /// <param name="data">byet array</param>
        /// <param name="offset">beginning of the header wirhin the array</param>
        /// <returns>parsed MD_MetaHdr or null</returns>
        public static MD_MetaHdr Create(byte[] data, int offset)
        {
            MD_MetaHdr create = new MD_MetaHdr();
            // Success is judged by the offset moving forward, because FromBinary returns the
            // unchanged offset on an empty range or a wrong size.
            if (create.FromBinary(data, offset) > offset)
                return create;
            return null;
        }

        #region Binary
        /// <summary>
        /// Construct structure from byte array.
        /// </summary>
        /// <param name="data">data array starting with the header</param>
        /// <param name="offset">beginning of the header within the data array.</param>
        /// <returns>offset+Nsize, if successful, original offset in case of error.</returns>
        public override int FromBinary(byte[] data, int offset)
        {
            // Only the start position is checked here. The reads below need 32 bytes from offset,
            // and BitConverter.ToInt32 throws when fewer than four remain at a position.
            if (data.Length <= offset)
                return offset;

            nsize = BitConverter.ToInt32(data, offset);
            // On a little-endian machine, the bytes 20 00 00 00 give 32 and parsing goes on. Any
            // other value returns offset with nsize already overwritten and the other fields
            // untouched.
            if (nsize != 32)
                return offset;
            streamidx = BitConverter.ToInt32(data, offset + 4);
            validlen = BitConverter.ToInt32(data, offset + 8);
            nextdataoffset = BitConverter.ToInt32(data, offset + 12);
            metadatatype = BitConverter.ToInt32(data, offset + 16);
            reserved = new byte[12];
            Array.Copy(data, offset + 20, reserved, 0, 12);

            // Always offset + 32, because nsize was just checked to be 32.
            return offset + Nsize;
        }
        /// <summary>
        /// Convert structure to a byte array
        /// </summary>
        /// <returns>byte array with the meta header</returns>
        public override byte[] ToBinary()
        {
            // The buffer is fixed at 32 bytes whatever nsize holds. The integers go at 0, 4, 8, 12
            // and 16, and the reserved bytes fill 20–31.
            byte[] data = new byte[32];
            SetBytes(nsize, ref data, 0);
            SetBytes(streamidx, ref data, 4);
            SetBytes(validlen, ref data, 8);
            SetBytes(nextdataoffset, ref data, 12);
            SetBytes(metadatatype, ref data, 16);
            Array.Copy(reserved, 0, data, 20, 12);
            return data;
        }

        #endregion
    }
}
