using System;

namespace Quasaren.Net.TorreTo.Rtp
{
    /// <summary>
    /// One RTP packet (RFC 3550, 5.1): the fixed 12-byte header, the CSRC list, an optional header
    /// extension and the payload. SequenceNumber is kept as uint, but only its low 16 bits go on
    /// the wire.
    /// </summary>
    public class RtpPacket : IDisposable
    {
        /// <summary>
        /// Largest packet built here, header included; it fits an Ethernet MTU with IP/UDP headers.
        /// </summary>
        public const int MAX_PACKET_SIZE = 1400;
        public const int RTP_VERSION = 2;
        public const int FIXED_HEADER_SIZE = 12;

        protected int version = RTP_VERSION;
        protected bool padding;
        protected bool marker;
        protected int payloadType;
        protected uint sequenceNumber;
        protected uint timestamp;
        protected uint ssrc;
        protected uint[] csrc = new uint[0];
        protected RtpExtensionHeader extension;
        protected byte[] data = new byte[0];

        public RtpPacket()
        {
        }

        /// <summary>
        /// Parses a received packet; a buffer that is no valid RTP packet leaves IsValidPacket false.
        /// </summary>
        public RtpPacket(byte[] rawBuffer)
        {
            IsValidPacket = Parse(rawBuffer, 0, rawBuffer == null ? 0 : rawBuffer.Length);
        }

        /// <summary>
        /// Copies the header fields and shares the payload of another packet.
        /// </summary>
        public RtpPacket(RtpPacket packet)
        {
            version = packet.version;
            padding = packet.padding;
            marker = packet.marker;
            payloadType = packet.payloadType;
            sequenceNumber = packet.sequenceNumber;
            timestamp = packet.timestamp;
            ssrc = packet.ssrc;
            csrc = packet.csrc;
            extension = packet.extension;
            data = packet.data;
            IsValidPacket = packet.IsValidPacket;
        }

        public bool IsValidPacket { get; protected set; } = true;

        public int Version { get => version; set => version = value; }

        public bool Padding { get => padding; set => padding = value; }

        public bool Marker { get => marker; set => marker = value; }

        /// <summary>
        /// 7 bits on the wire.
        /// </summary>
        public int PayloadType { get => payloadType; set => payloadType = value & 0x7F; }

        public uint SequenceNumber { get => sequenceNumber; set => sequenceNumber = value; }

        public uint Timestamp { get => timestamp; set => timestamp = value; }

        public uint SSRC { get => ssrc; set => ssrc = value; }

        public uint[] CSRC { get => csrc; set => csrc = value ?? new uint[0]; }

        public RtpExtensionHeader Extension { get => extension; set => extension = value; }

        /// <summary>
        /// The payload, without header, extension and padding.
        /// </summary>
        public byte[] DataPointer { get => data; set => data = value ?? new byte[0]; }

        public uint DataSize => (uint)data.Length;

        /// <summary>
        /// 12 bytes, 4 for each CSRC, and the extension with its own 4-byte header.
        /// </summary>
        public uint HeaderSize => (uint)(FIXED_HEADER_SIZE + 4 * csrc.Length + (extension != null ? Math.Max(extension.Length, 4) : 0));

        /// <summary>
        /// Reads the header fields of RFC 3550 5.1. Fails when the buffer is shorter than the
        /// header it announces or the version is not 2. With the P bit set the last byte counts the
        /// padding bytes, which are cut from the payload.
        /// </summary>
        public bool Parse(byte[] buffer, int offset, int length)
        {
            if (buffer == null || length < FIXED_HEADER_SIZE || offset + length > buffer.Length)
                return false;
            int pos = offset;
            byte b0 = buffer[pos++];
            version = b0 >> 6;
            if (version != RTP_VERSION)
                return false;
            padding = (b0 & 0x20) != 0;
            bool hasExtension = (b0 & 0x10) != 0;
            int cc = b0 & 0x0F;
            byte b1 = buffer[pos++];
            marker = (b1 & 0x80) != 0;
            payloadType = b1 & 0x7F;
            sequenceNumber = (uint)((buffer[pos] << 8) | buffer[pos + 1]);
            pos += 2;
            timestamp = ReadUInt32(buffer, pos);
            pos += 4;
            ssrc = ReadUInt32(buffer, pos);
            pos += 4;

            int end = offset + length;
            if (pos + 4 * cc > end)
                return false;
            csrc = new uint[cc];
            for (int i = 0; i < cc; i++, pos += 4)
                csrc[i] = ReadUInt32(buffer, pos);

            extension = null;
            if (hasExtension)
            {
                if (pos + 4 > end)
                    return false;
                var ext = new RtpExtensionHeader();
                int extLength = 4 * ((buffer[pos + 2] << 8) | buffer[pos + 3]);
                if (pos + 4 + extLength > end)
                    return false;
                if (extLength > 0)
                    ext.Parse(buffer, pos);
                else
                    ext.Profile = (ushort)((buffer[pos] << 8) | buffer[pos + 1]);
                extension = ext;
                pos += 4 + extLength;
            }

            int padLength = 0;
            if (padding)
            {
                padLength = buffer[end - 1];
                if (padLength == 0 || pos + padLength > end)
                    return false;
            }

            data = new byte[end - pos - padLength];
            Array.Copy(buffer, pos, data, 0, data.Length);
            return true;
        }

        /// <summary>
        /// The packet as it goes on the wire.
        /// </summary>
        public byte[] ToBinary()
        {
            byte[] bin = new byte[HeaderSize + DataSize];
            uint offset = 0;
            ToByteArray(bin, ref offset);
            return bin;
        }

        /// <summary>
        /// Writes header and payload into buffer at offset and moves offset past them. Padding is
        /// not written, so the P bit is sent clear.
        /// </summary>
        public virtual void ToByteArray(byte[] buffer, ref uint offset)
        {
            int pos = (int)offset;
            buffer[pos++] = (byte)((version << 6) | (extension != null ? 0x10 : 0) | (csrc.Length & 0x0F));
            buffer[pos++] = (byte)((marker ? 0x80 : 0) | (payloadType & 0x7F));
            buffer[pos++] = (byte)(sequenceNumber >> 8);
            buffer[pos++] = (byte)sequenceNumber;
            WriteUInt32(buffer, pos, timestamp);
            pos += 4;
            WriteUInt32(buffer, pos, ssrc);
            pos += 4;
            foreach (uint c in csrc)
            {
                WriteUInt32(buffer, pos, c);
                pos += 4;
            }
            if (extension != null)
            {
                extension.ToArray(ref buffer, pos);
                pos += Math.Max(extension.Length, 4);
            }
            Array.Copy(data, 0, buffer, pos, data.Length);
            offset = (uint)(pos + data.Length);
        }

        private static uint ReadUInt32(byte[] buffer, int pos)
        {
            return (uint)((buffer[pos] << 24) | (buffer[pos + 1] << 16) | (buffer[pos + 2] << 8) | buffer[pos + 3]);
        }

        private static void WriteUInt32(byte[] buffer, int pos, uint value)
        {
            buffer[pos] = (byte)(value >> 24);
            buffer[pos + 1] = (byte)(value >> 16);
            buffer[pos + 2] = (byte)(value >> 8);
            buffer[pos + 3] = (byte)value;
        }

        public void Dispose()
        {
            data = new byte[0];
        }

        public override string ToString()
        {
            return string.Format("PT={0}, Seq={1}, Timestamp={2}, Marker={3}, Size={4}", payloadType, sequenceNumber, timestamp, marker, data.Length);
        }
    }
}
