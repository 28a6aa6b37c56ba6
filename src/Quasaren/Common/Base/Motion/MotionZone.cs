/*
 * Converts a motion zone to and from a byte layout: its id, enabled flag, timestamp, regions and
 * optional name. The header holds a two-byte prefix, one byte each for id and enabled, an
 * eight-byte DateTime.ToBinary value and a two-byte region count. The bytes from each region's
 * ToArray start at byte 14, followed by one length byte and the name in ASCII. FromBinary returns
 * how many bytes it consumed, or 0 when the prefix does not match. Create returns a default zone
 * in that case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
namespace Quasaren.Common.Base.Motion
{
    public struct MotionZone
    {
        static readonly int prefix = 0x5a4d; //'MZ'
        static readonly int OFFSET_INDEX = 2;
        static readonly int OFFSET_ENABLE = 3;
        static readonly int OFFSET_TIME = 4;
        static readonly int OFFSET_REGIONS_COUNT = 12;
        static readonly int OFFSET_REGIONS = 14;

        static readonly int HEADER_SIZE = OFFSET_REGIONS;

        public int id;
        public bool enabled;
        public DateTime timestamp;
        private string name;
        public List<MotionRegion> regions;

        /// <summary>
        /// With a null or empty name, only the id is returned; for example, id 3 gives "3".
        /// </summary>
        public string Name
        {
            get
            {
                if (string.IsNullOrEmpty(name))
                    return name + id.ToString();
                else
                    return name;
            }
        }
        public byte[] ToArray()
        {
            List<byte[]> arrs = new List<byte[]>();
            int bufferSize = 0;

            if (regions != null)
            {
                foreach (MotionRegion region in regions)
                {
                    byte[] tmp = region.ToArray();
                    if (tmp != null)
                    {
                        arrs.Add(tmp);
                        bufferSize += tmp.Length;
                    }
                }
            }
            // One byte is reserved for the name length even when there is no name. It stays 0 in
            // the new array, so the reader finds no name.
            if (name != null)
                bufferSize += (name.Length + 1);
            else
                bufferSize++;

            // Example: a zone with no regions and the name "Z1" gives 14 + 2 + 1 = 17 bytes.
            byte[] ret = new byte[HEADER_SIZE + bufferSize];
            ArrayFunctions.WriteValueInt16(ret, 0, (short)prefix);
            // The id is stored in one byte, so it round-trips only for values 0 to 255.
            ret[OFFSET_INDEX] = (byte)id;
            ret[OFFSET_ENABLE] = (byte)(enabled ? 1 : 0);
            ArrayFunctions.WriteValue(ret, OFFSET_TIME, timestamp.ToBinary(), 8);
            // Counts only the regions whose ToArray returned bytes, so the count matches what is
            // written.
            ArrayFunctions.WriteValueInt16(ret, OFFSET_REGIONS_COUNT, (short)arrs.Count);

            int offset = OFFSET_REGIONS;

            foreach (byte[] b in arrs)
            {
                Array.Copy(b, 0, ret, offset, b.Length);
                offset += b.Length;
            }

            if (name != null)
            {
                byte len = (byte)name.Length;
                ret[offset++] = len;
                Encoding.ASCII.GetBytes(name, 0, len, ret, offset);
            }

            return ret;
        }
        public int FromBinary(byte[] data, int offset = 0)
        {
            int regionoffset = offset;
            if (ArrayFunctions.ReadValueInt16(data, regionoffset) == prefix)
            {
                regionoffset = offset + OFFSET_INDEX;
                id = data[regionoffset];
                regionoffset = offset + OFFSET_ENABLE;
                enabled = data[regionoffset] == 1;
                regionoffset = offset + OFFSET_TIME;
                Int64 tmp = ArrayFunctions.ReadValue(data, regionoffset, 8);
                timestamp = DateTime.FromBinary(tmp);
                regionoffset = offset + OFFSET_REGIONS_COUNT;
                int count = ArrayFunctions.ReadValueInt16(data, regionoffset);
                regionoffset = offset + OFFSET_REGIONS;
                if (count > 0)
                {
                    // Regions read here are added to any list the zone already has.
                    if (regions == null)
                        regions = new List<MotionRegion>();

                    do
                    {
                        // Create can return null for bitmap and unknown types, and the Size
                        // access would then throw.
                        MotionRegion tmpreg = MotionRegion.Create(data, regionoffset);
                        regionoffset += tmpreg.Size;
                        // The Size of an Unkown region is added before this check. Reading stops
                        // there even if fewer than count regions have been read.
                        if (tmpreg.RegionType == MotionRegionType.Unkown) break;

                        regions.Add(tmpreg);
                    }
                    while (regions.Count < count);
                }

                if(regionoffset < data.Length)
                {
                    byte len = data[regionoffset++];
                    // A name is read only when its length is above zero and all its bytes are
                    // present. Otherwise the name keeps its previous value.
                    if(len > 0 && (regionoffset + len) <= data.Length)
                    {
                        name = Encoding.ASCII.GetString(data, regionoffset, len);
                        regionoffset += len;
                    }
                }

                // The count covers the length byte and the name characters.
                return regionoffset - offset;
            }

            return 0;
        }
        public static MotionZone Create(byte[] data, int offset = 0)
        {
            MotionZone ret = new MotionZone();

            if (ret.FromBinary(data, offset) > 0)
                return ret;

            // When parsing fails, a default zone is returned: id 0, enabled false and regions
            // null.
            return new MotionZone();
        }

        public override string ToString()
        {
            return String.Format("enable:{0}, id:{1}, timestamp:{2}", enabled, id, timestamp);
        }
    }
}
