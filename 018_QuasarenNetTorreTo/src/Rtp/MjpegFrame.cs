using System;
using System.Collections.Generic;

namespace Quasaren.Net.TorreTo.Rtp
{
    /// <summary>
    /// Cuts a baseline JPEG picture into RTP packets by RFC 2435: every packet starts with the
    /// 8-byte JPEG header (fragment offset, type, Q, width/8, height/8), followed by the restart
    /// marker header when the picture has a restart interval. Q is 255, so the first packet also
    /// carries the quantization tables of the picture. Only the entropy-coded scan data is sent;
    /// the receiver rebuilds the JPEG headers from these fields.
    /// </summary>
    public class MjpegFrame : RtpFrame
    {
        private const byte Q_INBAND_TABLES = 255;

        public override void CreatePackets(byte[] data)
        {
            sl.Clear();
            int width = 0, height = 0, type = -1, restartInterval = 0, scanStart = -1;
            var tables = new SortedList<int, byte[]>();
            int precision = 0;

            // Walk the marker segments from SOI up to the start of scan.
            int pos = 2;
            if (data == null || data.Length < 4 || data[0] != 0xFF || data[1] != 0xD8)
                return;
            while (pos + 4 <= data.Length && scanStart < 0)
            {
                if (data[pos] != 0xFF)
                    return;
                byte marker = data[pos + 1];
                if (marker == 0xFF)
                {
                    pos++;
                    continue;
                }
                int length = (data[pos + 2] << 8) | data[pos + 3];
                int seg = pos + 4;
                int segEnd = pos + 2 + length;
                if (segEnd > data.Length)
                    return;
                switch (marker)
                {
                    case 0xDB: // DQT: one or more tables, each Pq/Tq then 64 values of 8 or 16 bits
                        while (seg < segEnd)
                        {
                            int pq = data[seg] >> 4;
                            int tq = data[seg] & 0x0F;
                            int size = pq == 0 ? 64 : 128;
                            if (seg + 1 + size > segEnd)
                                return;
                            byte[] table = new byte[size];
                            Array.Copy(data, seg + 1, table, 0, size);
                            tables[tq] = table;
                            if (pq != 0)
                                precision |= 1 << tq;
                            seg += 1 + size;
                        }
                        break;
                    case 0xC0: // SOF0 baseline
                    case 0xC1:
                        height = (data[seg + 1] << 8) | data[seg + 2];
                        width = (data[seg + 3] << 8) | data[seg + 4];
                        // Type 0 is 4:2:2 (Y sampled 2x1), type 1 is 4:2:0 (Y sampled 2x2).
                        byte ySampling = data[seg + 7];
                        type = ySampling == 0x21 ? 0 : ySampling == 0x22 ? 1 : -1;
                        break;
                    case 0xDD: // DRI
                        restartInterval = (data[seg] << 8) | data[seg + 1];
                        break;
                    case 0xDA: // SOS: scan data follows the segment
                        scanStart = segEnd;
                        break;
                }
                pos = segEnd;
            }
            if (scanStart < 0 || type < 0)
                return;

            int scanEnd = data.Length;
            if (scanEnd >= scanStart + 2 && data[scanEnd - 2] == 0xFF && data[scanEnd - 1] == 0xD9)
                scanEnd -= 2;
            if (restartInterval > 0)
                type += 64;

            byte[] qTables = new byte[0];
            foreach (var t in tables.Values)
            {
                int n = qTables.Length;
                Array.Resize(ref qTables, n + t.Length);
                Array.Copy(t, 0, qTables, n, t.Length);
            }

            uint seq = 1;
            int offset = 0;
            int scanLength = scanEnd - scanStart;
            RtpPacket p = null;
            do
            {
                var header = new List<byte>(8 + 4 + 4 + qTables.Length);
                header.Add(0);
                header.Add((byte)(offset >> 16));
                header.Add((byte)(offset >> 8));
                header.Add((byte)offset);
                header.Add((byte)type);
                header.Add(Q_INBAND_TABLES);
                header.Add((byte)(width > 2040 ? 0 : width / 8));
                header.Add((byte)(height > 2040 ? 0 : height / 8));
                if (restartInterval > 0)
                {
                    header.Add((byte)(restartInterval >> 8));
                    header.Add((byte)restartInterval);
                    header.Add(0xFF);   // F=1, L=1, restart count 0x3FFF
                    header.Add(0xFF);
                }
                if (offset == 0)
                {
                    header.Add(0);  // MBZ
                    header.Add((byte)precision);
                    header.Add((byte)(qTables.Length >> 8));
                    header.Add((byte)qTables.Length);
                    header.AddRange(qTables);
                }

                int room = RtpPacket.MAX_PACKET_SIZE - RtpPacket.FIXED_HEADER_SIZE - header.Count;
                int size = Math.Min(room, scanLength - offset);
                p = new RtpPacket();
                p.PayloadType = (int)Rtp.PayloadType.JPEG;
                p.DataPointer = new byte[header.Count + size];
                header.CopyTo(p.DataPointer, 0);
                Array.Copy(data, scanStart + offset, p.DataPointer, header.Count, size);
                offset += size;
                p.Marker = offset >= scanLength;
                p.SequenceNumber = seq++;
                AddPacket(p);
            } while (offset < scanLength);
        }
    }
}
