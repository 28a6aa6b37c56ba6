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

        /// <summary>
        /// Rebuilds the JPEG picture from the received packets by RFC 2435 (appendices A and B):
        /// the scan data of the packets in order, behind SOI, the quantization tables (sent in
        /// band when Q is 128 or more, else made from Q), DRI when the type has restart markers,
        /// SOF0, the standard Huffman tables and SOS. Null for an empty frame, a first fragment
        /// that is missing, an unknown type, or Q 128 and up without tables in the frame.
        /// </summary>
        public override byte[] GetAssembledFrame()
        {
            if (sl.Count == 0)
                return null;
            int type = -1, q = 0, width = 0, height = 0, restartInterval = 0;
            byte[] lqt = null, cqt = null;
            bool lq16 = false, cq16 = false;
            var scan = new List<byte>();
            foreach (var packet in sl.Values)
            {
                byte[] d = packet.DataPointer;
                if (d.Length < 8)
                    continue;
                int offset = (d[1] << 16) | (d[2] << 8) | d[3];
                int pos = 8;
                if (d[4] >= 64 && d[4] < 128)
                    pos += 4;
                if (offset == 0)
                {
                    type = d[4];
                    q = d[5];
                    width = d[6] * 8;
                    height = d[7] * 8;
                    if (type >= 64 && type < 128 && d.Length >= 12)
                        restartInterval = (d[8] << 8) | d[9];
                    if (q >= 128)
                    {
                        if (d.Length < pos + 4)
                            return null;
                        int precision = d[pos + 1];
                        int length = (d[pos + 2] << 8) | d[pos + 3];
                        pos += 4;
                        lq16 = (precision & 1) != 0;
                        cq16 = (precision & 2) != 0;
                        int lSize = lq16 ? 128 : 64, cSize = cq16 ? 128 : 64;
                        if (length < lSize + cSize || d.Length < pos + length)
                            return null;
                        lqt = new byte[lSize];
                        cqt = new byte[cSize];
                        Array.Copy(d, pos, lqt, 0, lSize);
                        Array.Copy(d, pos + lSize, cqt, 0, cSize);
                        pos += length;
                    }
                    else
                        MakeTables(q, out lqt, out cqt);
                }
                for (int i = pos; i < d.Length; i++)
                    scan.Add(d[i]);
            }
            if (lqt == null || (type & 63) > 1)
                return null;

            var jpeg = new List<byte>(scan.Count + 700);
            jpeg.AddRange(new byte[] { 0xFF, 0xD8 });
            AddQuantTable(jpeg, lqt, 0, lq16);
            AddQuantTable(jpeg, cqt, 1, cq16);
            if (restartInterval > 0)
                jpeg.AddRange(new byte[] { 0xFF, 0xDD, 0, 4, (byte)(restartInterval >> 8), (byte)restartInterval });
            jpeg.AddRange(new byte[] {
                0xFF, 0xC0, 0, 17, 8,
                (byte)(height >> 8), (byte)height, (byte)(width >> 8), (byte)width, 3,
                0, (byte)((type & 63) == 0 ? 0x21 : 0x22), 0,
                1, 0x11, 1,
                2, 0x11, 1 });
            AddHuffmanTable(jpeg, LUM_DC_CODELENS, LUM_DC_SYMBOLS, 0, 0);
            AddHuffmanTable(jpeg, LUM_AC_CODELENS, LUM_AC_SYMBOLS, 0, 1);
            AddHuffmanTable(jpeg, CHM_DC_CODELENS, CHM_DC_SYMBOLS, 1, 0);
            AddHuffmanTable(jpeg, CHM_AC_CODELENS, CHM_AC_SYMBOLS, 1, 1);
            jpeg.AddRange(new byte[] { 0xFF, 0xDA, 0, 12, 3, 0, 0x00, 1, 0x11, 2, 0x11, 0, 63, 0 });
            jpeg.AddRange(scan);
            if (scan.Count < 2 || scan[scan.Count - 2] != 0xFF || scan[scan.Count - 1] != 0xD9)
                jpeg.AddRange(new byte[] { 0xFF, 0xD9 });

            foreach (var packet in sl.Values)
                packet.Dispose();
            sl.Clear();
            pushedBytes = 0;
            return jpeg.ToArray();
        }

        private static void AddQuantTable(List<byte> jpeg, byte[] table, int id, bool sixteenBits)
        {
            int length = table.Length + 3;
            jpeg.AddRange(new byte[] { 0xFF, 0xDB, (byte)(length >> 8), (byte)length, (byte)((sixteenBits ? 0x10 : 0) | id) });
            jpeg.AddRange(table);
        }

        private static void AddHuffmanTable(List<byte> jpeg, byte[] codelens, byte[] symbols, int id, int tableClass)
        {
            int length = 3 + codelens.Length + symbols.Length;
            jpeg.AddRange(new byte[] { 0xFF, 0xC4, (byte)(length >> 8), (byte)length, (byte)((tableClass << 4) | id) });
            jpeg.AddRange(codelens);
            jpeg.AddRange(symbols);
        }

        /// <summary>
        /// The tables of quality q (1..99) in zigzag order, scaled from the JPEG example tables.
        /// </summary>
        private static void MakeTables(int q, out byte[] lqt, out byte[] cqt)
        {
            int factor = Math.Min(99, Math.Max(1, q));
            int scale = q < 50 ? 5000 / factor : 200 - factor * 2;
            lqt = new byte[64];
            cqt = new byte[64];
            for (int i = 0; i < 64; i++)
            {
                lqt[i] = (byte)Math.Min(255, Math.Max(1, (LUMA_QUANTIZER[ZIGZAG[i]] * scale + 50) / 100));
                cqt[i] = (byte)Math.Min(255, Math.Max(1, (CHROMA_QUANTIZER[ZIGZAG[i]] * scale + 50) / 100));
            }
        }

        private static readonly int[] ZIGZAG = {
            0, 1, 8, 16, 9, 2, 3, 10, 17, 24, 32, 25, 18, 11, 4, 5,
            12, 19, 26, 33, 40, 48, 41, 34, 27, 20, 13, 6, 7, 14, 21, 28,
            35, 42, 49, 56, 57, 50, 43, 36, 29, 22, 15, 23, 30, 37, 44, 51,
            58, 59, 52, 45, 38, 31, 39, 46, 53, 60, 61, 54, 47, 55, 62, 63 };

        private static readonly int[] LUMA_QUANTIZER = {
            16, 11, 10, 16, 24, 40, 51, 61,
            12, 12, 14, 19, 26, 58, 60, 55,
            14, 13, 16, 24, 40, 57, 69, 56,
            14, 17, 22, 29, 51, 87, 80, 62,
            18, 22, 37, 56, 68, 109, 103, 77,
            24, 35, 55, 64, 81, 104, 113, 92,
            49, 64, 78, 87, 103, 121, 120, 101,
            72, 92, 95, 98, 112, 100, 103, 99 };

        private static readonly int[] CHROMA_QUANTIZER = {
            17, 18, 24, 47, 99, 99, 99, 99,
            18, 21, 26, 66, 99, 99, 99, 99,
            24, 26, 56, 99, 99, 99, 99, 99,
            47, 66, 99, 99, 99, 99, 99, 99,
            99, 99, 99, 99, 99, 99, 99, 99,
            99, 99, 99, 99, 99, 99, 99, 99,
            99, 99, 99, 99, 99, 99, 99, 99,
            99, 99, 99, 99, 99, 99, 99, 99 };

        private static readonly byte[] LUM_DC_CODELENS = { 0, 1, 5, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
        private static readonly byte[] LUM_DC_SYMBOLS = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
        private static readonly byte[] LUM_AC_CODELENS = { 0, 2, 1, 3, 3, 2, 4, 3, 5, 5, 4, 4, 0, 0, 1, 0x7d };
        private static readonly byte[] LUM_AC_SYMBOLS = {
            0x01, 0x02, 0x03, 0x00, 0x04, 0x11, 0x05, 0x12,
            0x21, 0x31, 0x41, 0x06, 0x13, 0x51, 0x61, 0x07,
            0x22, 0x71, 0x14, 0x32, 0x81, 0x91, 0xa1, 0x08,
            0x23, 0x42, 0xb1, 0xc1, 0x15, 0x52, 0xd1, 0xf0,
            0x24, 0x33, 0x62, 0x72, 0x82, 0x09, 0x0a, 0x16,
            0x17, 0x18, 0x19, 0x1a, 0x25, 0x26, 0x27, 0x28,
            0x29, 0x2a, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39,
            0x3a, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49,
            0x4a, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59,
            0x5a, 0x63, 0x64, 0x65, 0x66, 0x67, 0x68, 0x69,
            0x6a, 0x73, 0x74, 0x75, 0x76, 0x77, 0x78, 0x79,
            0x7a, 0x83, 0x84, 0x85, 0x86, 0x87, 0x88, 0x89,
            0x8a, 0x92, 0x93, 0x94, 0x95, 0x96, 0x97, 0x98,
            0x99, 0x9a, 0xa2, 0xa3, 0xa4, 0xa5, 0xa6, 0xa7,
            0xa8, 0xa9, 0xaa, 0xb2, 0xb3, 0xb4, 0xb5, 0xb6,
            0xb7, 0xb8, 0xb9, 0xba, 0xc2, 0xc3, 0xc4, 0xc5,
            0xc6, 0xc7, 0xc8, 0xc9, 0xca, 0xd2, 0xd3, 0xd4,
            0xd5, 0xd6, 0xd7, 0xd8, 0xd9, 0xda, 0xe1, 0xe2,
            0xe3, 0xe4, 0xe5, 0xe6, 0xe7, 0xe8, 0xe9, 0xea,
            0xf1, 0xf2, 0xf3, 0xf4, 0xf5, 0xf6, 0xf7, 0xf8,
            0xf9, 0xfa };
        private static readonly byte[] CHM_DC_CODELENS = { 0, 3, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0 };
        private static readonly byte[] CHM_DC_SYMBOLS = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
        private static readonly byte[] CHM_AC_CODELENS = { 0, 2, 1, 2, 4, 4, 3, 4, 7, 5, 4, 4, 0, 1, 2, 0x77 };
        private static readonly byte[] CHM_AC_SYMBOLS = {
            0x00, 0x01, 0x02, 0x03, 0x11, 0x04, 0x05, 0x21,
            0x31, 0x06, 0x12, 0x41, 0x51, 0x07, 0x61, 0x71,
            0x13, 0x22, 0x32, 0x81, 0x08, 0x14, 0x42, 0x91,
            0xa1, 0xb1, 0xc1, 0x09, 0x23, 0x33, 0x52, 0xf0,
            0x15, 0x62, 0x72, 0xd1, 0x0a, 0x16, 0x24, 0x34,
            0xe1, 0x25, 0xf1, 0x17, 0x18, 0x19, 0x1a, 0x26,
            0x27, 0x28, 0x29, 0x2a, 0x35, 0x36, 0x37, 0x38,
            0x39, 0x3a, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48,
            0x49, 0x4a, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58,
            0x59, 0x5a, 0x63, 0x64, 0x65, 0x66, 0x67, 0x68,
            0x69, 0x6a, 0x73, 0x74, 0x75, 0x76, 0x77, 0x78,
            0x79, 0x7a, 0x82, 0x83, 0x84, 0x85, 0x86, 0x87,
            0x88, 0x89, 0x8a, 0x92, 0x93, 0x94, 0x95, 0x96,
            0x97, 0x98, 0x99, 0x9a, 0xa2, 0xa3, 0xa4, 0xa5,
            0xa6, 0xa7, 0xa8, 0xa9, 0xaa, 0xb2, 0xb3, 0xb4,
            0xb5, 0xb6, 0xb7, 0xb8, 0xb9, 0xba, 0xc2, 0xc3,
            0xc4, 0xc5, 0xc6, 0xc7, 0xc8, 0xc9, 0xca, 0xd2,
            0xd3, 0xd4, 0xd5, 0xd6, 0xd7, 0xd8, 0xd9, 0xda,
            0xe2, 0xe3, 0xe4, 0xe5, 0xe6, 0xe7, 0xe8, 0xe9,
            0xea, 0xf2, 0xf3, 0xf4, 0xf5, 0xf6, 0xf7, 0xf8,
            0xf9, 0xfa };
    }
}
