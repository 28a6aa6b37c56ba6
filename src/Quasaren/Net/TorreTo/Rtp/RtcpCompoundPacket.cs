using System;
using System.Collections.Generic;

namespace Quasaren.Net.TorreTo.Rtp
{
    /// <summary>
    /// One RTCP packet of a compound packet (RFC 3550, 6.4 to 6.7): the common header and the
    /// body after it, kept raw.
    /// </summary>
    public class RtcpPacket
    {
        public const byte SR = 200;
        public const byte RR = 201;
        public const byte SDES = 202;
        public const byte BYE = 203;
        public const byte APP = 204;

        public bool Padding { get; set; }

        /// <summary>
        /// Report count, source count or subtype, by packet type (5 bits).
        /// </summary>
        public int Count { get; set; }

        public byte PacketType { get; set; }

        /// <summary>
        /// The first word after the header: the sender's SSRC (SR, RR, APP) or the first source
        /// (SDES, BYE).
        /// </summary>
        public uint SSRC { get; set; }

        /// <summary>
        /// The packet after its 4-byte header, padding removed.
        /// </summary>
        public byte[] Data { get; set; } = new byte[0];
    }

    /// <summary>
    /// A compound RTCP packet: RTCP packets one after another in one datagram, each with the
    /// common header V=2, P, count, packet type and a length in 32-bit words minus one.
    /// </summary>
    public class RtcpCompoundPacket
    {
        private readonly List<RtcpPacket> packets = new List<RtcpPacket>();

        public List<RtcpPacket> Packets
        {
            get { return packets; }
        }

        /// <summary>
        /// Reads the packets from offset on and moves offset past them. Stops at the first block
        /// that is not version 2 or runs past the buffer; returns the packets read so far.
        /// </summary>
        public List<RtcpPacket> ParseData(byte[] buffer, ref uint offset)
        {
            while (buffer != null && offset + 4 <= buffer.Length)
            {
                int pos = (int)offset;
                if ((buffer[pos] >> 6) != 2)
                    break;
                int length = 4 * (((buffer[pos + 2] << 8) | buffer[pos + 3]) + 1);
                if (pos + length > buffer.Length)
                    break;
                var packet = new RtcpPacket();
                packet.Padding = (buffer[pos] & 0x20) != 0;
                packet.Count = buffer[pos] & 0x1F;
                packet.PacketType = buffer[pos + 1];
                int dataLength = length - 4;
                if (packet.Padding && dataLength > 0)
                    dataLength -= Math.Min(dataLength, (int)buffer[pos + length - 1]);
                packet.Data = new byte[dataLength];
                Array.Copy(buffer, pos + 4, packet.Data, 0, dataLength);
                if (dataLength >= 4)
                    packet.SSRC = (uint)((packet.Data[0] << 24) | (packet.Data[1] << 16) | (packet.Data[2] << 8) | packet.Data[3]);
                packets.Add(packet);
                offset += (uint)length;
            }
            return packets;
        }
    }
}
