/*
 * Parses one metadata buffer into event packets. A CustomMetaHdr at the start selects by its
 * CustomId either a run of MD_Packet records or a single VCA_Packet, which may be followed by
 * MD_Packet records. Motion and VCA packets go into separate lists that set IsMotion and IsVCA and
 * are then appended to Packets, motion first. The raw array passed to the constructor is kept, so
 * ToBinary returns exactly the bytes that were parsed.
 */
using System;
using System.Collections.Generic;

using System.Net.Sockets;

namespace Quasaren.Devices.Welnolio.Events
{
    public class EventFrame
    {
        List<EventPacket> packets = new List<EventPacket>();
        bool isMotion;
        bool isVCA;
        byte[] binary;

        public List<EventPacket> Packets { get { return this.packets; } }

        public bool IsMotion { get { return this.isMotion; } }
        public bool IsVCA { get { return this.isVCA; } }

        /// <summary>
        /// Parsing runs here and its result is discarded; a failed parse just leaves Packets empty
        /// and both flags false, which ToString reports as "Unknown".
        /// </summary>
        public EventFrame(byte[] data)
        {
            this.binary = data;
            this.FromBinary(data, 0);
        }

        public int FromBinary(byte[] data, int offset)
        {
            // Return values: offset unchanged for an empty buffer, -1 for a rejected header or a
            // failed VCA parse, 0 for an unrecognised CustomId, otherwise the offset after the
            // last packet read.
            if (data.Length > offset)
            {
                CustomMetaHdr hdr = new CustomMetaHdr(data, offset);

                List<EventPacket> packets = new List<EventPacket>();
                List<EventPacket> packets1 = new List<EventPacket>();
                int next_offset = offset;

                // Only a header declaring exactly 32 bytes with a positive payload length is
                // parsed; anything else returns -1.
                if (hdr.Nsize == 32 && hdr.DataLen > 0)
                {
                    int maxsize = hdr.DataLen;
                    int sizeNo32 = maxsize;
                    next_offset += hdr.TotalSize;
                    int next_next;
                    if (hdr.CustomId == EventPacket.METADATA_MD)
                    {
                        // Each new MD_Packet reads at next_offset, and the loop ends at the first
                        // packet that does not move the offset forward; that packet is not added.
                        for (MD_Packet packet = new MD_Packet(); (next_next = packet.FromBinary(data, next_offset)) > next_offset; next_offset = next_next, packet = new MD_Packet())
                        {
                            packets.Add(packet);
                        }
                    }
                    else if (hdr.CustomId == EventPacket.METADATA_VCA)
                    {
                        // Any exception in this block is caught and ignored, so packets collected
                        // before it still reach the flags and Packets below.
                        try
                        {
                            VCA_Packet vca = new VCA_Packet();
                            next_offset = vca.FromBinary(data, next_offset);
                            if (next_offset > 0)
                            {
                                packets1.Add(vca);
                            }
                            else
                            {
                                return -1;
                            }

                            // Trailing motion packets are looked for only when the array is longer
                            // than 32 + DataLen, and the scan starts at DataLen + 32 counted from
                            // index 0. For example, DataLen 100 in a 200-byte array starts the
                            // scan at 132.
                            if (hdr.DataLen < data.Length - 32)
                            {
                                next_offset = hdr.DataLen + 32;
                                for (MD_Packet packet = new MD_Packet(); (next_next = packet.FromBinary(data, next_offset)) > next_offset; next_offset = next_next, packet = new MD_Packet())
                                {
                                    packets.Add(packet);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            
                        }
                    }
                    else return 0;


                    // The flags reflect only this call's lists, while Packets keeps everything
                    // added by earlier calls.
                    this.isMotion = packets.Count > 0;
                      this.isVCA = packets1.Count > 0;
                      this.packets.AddRange(packets);
                      this.packets.AddRange(packets1);
                      return next_offset;
                }
                return -1;
            }
            return offset;
        }


        public byte[] ToBinary()
        {
            return this.binary;
        }

        public override string ToString()
        {
            if (isMotion)
                return "Motion";
            else if (isVCA)
                return "VCA";
            else
                return "Unknown";
        }
    }
}
