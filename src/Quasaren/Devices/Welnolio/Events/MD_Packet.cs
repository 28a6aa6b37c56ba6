/*
 * Decodes a motion-detection packet: an MD_MetaHdr followed by a payload whose form is chosen by
 * Metadatatype. Type 3 copies raw bitmap bytes into bitarray, and type 2 reads a run of ZoneInfo
 * records. FromBinary(data, offset) parses the header and passes the position after it to the
 * three-argument overload, which stores the header and payload and returns where the next data
 * begins. Length, AlarmZones and ToString then read back this parsed state.
 */
using System;
using System.Collections.Generic;

namespace Quasaren.Devices.Welnolio.Events
{
    /// <summary>
    /// Packet containing motion events.
    /// </summary>
    public class MD_Packet : EventPacket
    {
        /// <summary>
        /// Only one of bitarray and zoneInfoList is filled by a parse, depending on the header's
        /// Metadatatype; the other stays null.
        /// </summary>
        private byte[] bitarray;
        private List<ZoneInfo> zoneInfoList;
        /// <summary>
        /// Packet length.
        /// </summary>
        public override int Length
        {
            get
            {
                // Adds either the bitmap length or the zone sizes to the header size. For example,
                // three zones give 32 + 3 × 92 = 308.
                int length = header.TotalSize;
                if (bitarray != null)
                    length += bitarray.Length;
                else if (zoneInfoList != null)
                    foreach (ZoneInfo info in zoneInfoList)
                        length += info.TotalSize;
                return length;
            }
        }
        public MD_MetaHdr Header
        {
            get
            {
                // FromBinary stores an MD_MetaHdr in header, and this cast relies on that.
                return (MD_MetaHdr)header;
            }
        }
        public MD_Packet()
            : base()
        { }

        public MD_Packet(byte[] data, int offset)
            : base()
        {
            FromBinary(data, offset);
        }

        public static MD_Packet CreatePacket(byte[] data, int offset)
        {
            MD_Packet create = new MD_Packet();
            if (create.FromBinary(data, offset) > offset)
                return create;
            return null;
        }

        public int FromBinary(byte[] data, int offset, MD_MetaHdr hdr)
        {
            // offset here is the start of the payload, immediately after the 32-byte header.
            int off = offset;
            if (hdr != null)
            {
                header = hdr;
                switch (hdr.Metadatatype)
                {
                    case 3:
                        // Validlen must lie between 0 and the bytes left after off. Otherwise
                        // offset is returned, with header already replaced.
                        if (hdr.Validlen < 0 || hdr.Validlen > data.Length - off)
                            return offset;
                        bitarray = new byte[hdr.Validlen];
                        Array.Copy(data, off, bitarray, 0, bitarray.Length);
                        break;
                    case 2:
                        zoneInfoList = new List<ZoneInfo>();
                        ZoneInfo zi = new ZoneInfo();
                        // Zones are read while the cursor stays inside the Validlen-byte region
                        // and each record parses. For example, Validlen 184 reads zones at offset
                        // and offset + 92, then stops at offset + 184. A zone that claims more
                        // than 8 points ends the loop early.
                        while (off < (hdr.Validlen + offset) && zi.FromBinary(data, off) > off)
                        {
                            zoneInfoList.Add(zi);
                            off += zi.TotalSize;
                            // A new instance is needed because the list keeps a reference to the
                            // one just added.
                            zi = new ZoneInfo();
                        }
                        break;
                }
                // A Nextdataoffset of 0 means the payload runs to the end of the array. Otherwise
                // the value counts from the header's start, so the header size is subtracted from
                // the payload offset. For example, with the header at 100, the payload is at 132,
                // and Nextdataoffset 240 gives 132 + 240 − 32 = 340.
                if (hdr.Nextdataoffset == 0)
                    return data.Length;
                else
                    return offset + hdr.Nextdataoffset - hdr.TotalSize;
            }
            // A null header returns the unchanged offset, which signals failure to callers.
            return offset;
        }
        #region Binary
        /// <summary>
        /// Retrieve packet data from a byte array.
        /// </summary>
        /// <param name="data">packet data</param>
        /// <param name="offset">beginning of packet</param>
        /// <returns>end of packet</returns>
        public override int FromBinary(byte[] data, int offset)
        {
            if (data.Length <= offset)
                return offset;
            MD_MetaHdr hdr = MD_MetaHdr.Create(data, offset);
            if (hdr == null)
                return offset;

            // Parsing of the payload starts past the header, which is 32 bytes after a successful
            // Create.
            return FromBinary(data, offset + hdr.TotalSize, hdr);
        }

        public override byte[] ToBinary()
        {
            byte[] data = new byte[32];
            return data;
        }

        /// <summary>
        /// All information from the associated packet.
        /// </summary>
        public List<ZoneInfo> AllZones
        {
            get
            {
                return zoneInfoList;
            }
        }
        /// <summary>
        /// List of enabled alarm zones, as indicated by the associated packet.
        /// </summary>
        public List<ZoneInfo> AlarmZones
        {
            get
            {
                // Returns null when no zone list was parsed, for example for a type 3 bitmap
                // packet. Otherwise it returns a new list filtered by IsAlarm.
                if (zoneInfoList == null)
                    return null;
                List<ZoneInfo> alarms = new List<ZoneInfo>();
                foreach (ZoneInfo info in zoneInfoList)
                    if (info.IsAlarm)
                        alarms.Add(info);
                return alarms;
            }
        }
        public override string ToString()
        {
            // Counts the zones whose IsEnabled is true, and falls back to the base text when there
            // are no zones.
            if (zoneInfoList != null)
            {
                int enabled = 0;
                foreach (ZoneInfo info in zoneInfoList)
                    if (info.IsEnabled)
                        enabled++;
                return string.Format("Zones: {0}, enabled {1}", zoneInfoList.Count, enabled);
            }
            return base.ToString();
        }
        #endregion
    }
}
