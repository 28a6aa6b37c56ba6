using System;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Rtp.Tracks;
using Xunit;

namespace Quasaren.Tests.TorreTo
{
    public class RtpTests
    {
        [Fact]
        public void ReceivedPacketHeaderIsRead()
        {
            // V=2 P=1 X=1 CC=1, M=1 PT=96, seq 0xABCD, ts 0x01020304, SSRC 0x11223344,
            // one CSRC, a one-word extension, 3 payload bytes and 2 padding bytes.
            byte[] raw = {
                0xB1, 0xE0, 0xAB, 0xCD, 0x01, 0x02, 0x03, 0x04, 0x11, 0x22, 0x33, 0x44,
                0x55, 0x66, 0x77, 0x88,
                0xBE, 0xDE, 0x00, 0x01, 0x01, 0x02, 0x03, 0x04,
                0x0A, 0x0B, 0x0C,
                0x00, 0x02 };
            var p = new RtpPacket(raw);

            Assert.True(p.IsValidPacket);
            Assert.True(p.Marker);
            Assert.Equal(96, p.PayloadType);
            Assert.Equal(0xABCDu, p.SequenceNumber);
            Assert.Equal(0x01020304u, p.Timestamp);
            Assert.Equal(0x11223344u, p.SSRC);
            Assert.Equal(new uint[] { 0x55667788 }, p.CSRC);
            Assert.Equal((ushort)0xBEDE, p.Extension.Profile);
            Assert.Equal(new byte[] { 0x0A, 0x0B, 0x0C }, p.DataPointer);
            Assert.Equal(24u, p.HeaderSize);
        }

        [Fact]
        public void ShortOrWrongVersionBufferIsNoPacket()
        {
            Assert.False(new RtpPacket(new byte[] { 0x80, 0x60, 0, 1 }).IsValidPacket);
            Assert.False(new RtpPacket(new byte[12] { 0x40, 0x60, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 }).IsValidPacket);
        }

        [Fact]
        public void TrackPacketsGoOnTheWireInOrderWithMarkerOnLast()
        {
            // A G.711 track as the camera channel makes it for A-law audio, fed a 3000-byte frame.
            var track = RtpMediaTrack.CreateMediaTrack(Codec.PCMA);
            Assert.IsType<RtpMediaTrackG711A>(track);
            track.AddFrame(new byte[3000], DateTime.Now, true);

            int pos = 0;
            var frame = track.Packets.GetFrame(ref pos);
            Assert.True(frame.Packets.Count > 1);
            for (int i = 0; i < frame.Packets.Count; i++)
            {
                var wire = new RtpPacket(frame.Packets[i].ToBinary());
                Assert.Equal(8, wire.PayloadType);
                Assert.Equal((uint)i, wire.SequenceNumber);
                Assert.Equal(i == frame.Packets.Count - 1, wire.Marker);
            }
            Assert.Null(track.Packets.GetFrame(ref pos));
        }

        [Fact]
        public void H264FrameIsSentAsOnePacketOrOneFuASeriesPerNal()
        {
            // SPS, PPS, a 2000-byte IDR slice and a 100-byte slice, as an encoder hands them over.
            var data = new System.Collections.Generic.List<byte> { 0, 0, 1, 0x67, 0x42, 0x00, 0x1F, 0xAA, 0, 0, 1, 0x68, 0xCE, 0x3C, 0x80, 0, 0, 1, 0x65 };
            for (int i = 1; i < 2000; i++) data.Add(0x11);
            data.AddRange(new byte[] { 0, 0, 1, 0x41 });
            for (int i = 1; i < 100; i++) data.Add(0x22);

            var frame = new H264Frame();
            frame.CreatePackets(data.ToArray());

            var packets = frame.Packets;
            Assert.Equal(5, packets.Count);
            Assert.Equal(new byte[] { 0x67, 0x42, 0x00, 0x1F, 0xAA }, packets[0].DataPointer);
            Assert.Equal(new byte[] { 0x68, 0xCE, 0x3C, 0x80 }, packets[1].DataPointer);
            // FU-A indicator 0x7C; FU header start + type 5, then end + type 5 (RFC 6184, 5.8).
            Assert.Equal(new byte[] { 0x7C, 0x85 }, packets[2].DataPointer.AsSpan(0, 2).ToArray());
            Assert.Equal(new byte[] { 0x7C, 0x45 }, packets[3].DataPointer.AsSpan(0, 2).ToArray());
            Assert.Equal(1999, packets[2].DataPointer.Length - 2 + packets[3].DataPointer.Length - 2);
            Assert.Equal(0x11, packets[3].DataPointer[packets[3].DataPointer.Length - 1]);
            Assert.Equal(100, packets[4].DataPointer.Length);
            Assert.Equal(0x41, packets[4].DataPointer[0]);
            Assert.True(packets[4].Marker);
        }

        [Fact]
        public void ReaderFallenBehindJumpsToOldestHeldFrame()
        {
            var buffer = new PacketBuffer(3);
            for (int i = 0; i < 5; i++)
                buffer.AddFrame(new RtpPacketizedFrame(i == 0, i));
            int pos = 0;
            Assert.Equal(2, buffer.GetFrame(ref pos).Id);
            Assert.Equal(3, pos);
        }

        [Fact]
        public void H264TrackDescribesItsParameterSets()
        {
            var track = (RtpMediaTrackH264)RtpMediaTrack.CreateMediaTrack(Codec.AVC);
            track.Name = "trackVideo";
            byte[] idr = { 0, 0, 0, 1, 0x67, 0x42, 0x00, 0x1F, 0xAA, 0, 0, 1, 0x68, 0xCE, 0x3C, 0x80, 0, 0, 1, 0x65, 0x88 };
            Assert.True(track.SetConfigAttribute(idr));

            string text = track.MediaDescription.ToString();
            Assert.StartsWith("m=video 0 RTP/AVP 99\r\n", text);
            Assert.Contains("a=rtpmap:99 H264/90000\r\n", text);
            Assert.Contains("a=fmtp:99 profile-level-id=42001F;packetization-mode=1;sprop-parameter-sets=Z0IAH6o=,aM48gA==\r\n", text);
            Assert.Contains("a=control:trackVideo\r\n", text);
        }

        [Fact]
        public void G726TrackNamesTheBitrateOfItsBitsSetAfterTheSdpWasBuilt()
        {
            var track = (RtpMediaTrackG726)RtpMediaTrack.CreateMediaTrack(Codec.G726);
            Assert.NotNull(track.MediaDescription);
            track.Bits = 4;
            Assert.Contains("a=rtpmap:97 G726-32\r\n", track.MediaDescription.ToString());
        }

        [Fact]
        public void Mpeg4ConfigIsCollectedOverFramesUntilTheVideoObjectLayer()
        {
            var config = new Mpeg4ConfigRtsp();
            config.Parse(new byte[] { 0, 0, 1, 0xB0, 0x01, 0, 0, 1, 0xB5, 0x09 });
            Assert.False(config.IsCompleted);
            config.Parse(new byte[] { 0, 0, 1, 0x00, 0, 0, 1, 0x20, 0x08, 0xC8, 0, 0, 1, 0xB6, 0x10, 0x60 });
            Assert.True(config.IsCompleted);
            Assert.Equal("000001B001000001B509000001000000012008C8", HexString.BytesToHexString(config.ToArray()));
        }

        [Fact]
        public void JpegPictureIsSentAsRfc2435ScanDataWithTablesInTheFirstPacket()
        {
            // SOI, DQT (one 8-bit table), SOF0 320x240 with Y sampled 2x2, SOS, 3000 bytes of scan, EOI.
            var jpeg = new System.Collections.Generic.List<byte> { 0xFF, 0xD8, 0xFF, 0xDB, 0x00, 0x43, 0x00 };
            for (int i = 0; i < 64; i++) jpeg.Add((byte)(i + 1));
            jpeg.AddRange(new byte[] { 0xFF, 0xC0, 0x00, 0x11, 0x08, 0x00, 0xF0, 0x01, 0x40, 0x03, 0x01, 0x22, 0x00, 0x02, 0x11, 0x01, 0x03, 0x11, 0x01 });
            jpeg.AddRange(new byte[] { 0xFF, 0xDA, 0x00, 0x0C, 0x03, 0x01, 0x00, 0x02, 0x11, 0x03, 0x11, 0x00, 0x3F, 0x00 });
            for (int i = 0; i < 3000; i++) jpeg.Add(0x55);
            jpeg.AddRange(new byte[] { 0xFF, 0xD9 });

            var frame = new MjpegFrame();
            frame.CreatePackets(jpeg.ToArray());

            var packets = frame.Packets;
            Assert.True(packets.Count > 1);
            byte[] first = packets[0].DataPointer;
            // offset 0, type 1 (4:2:0), Q 255, 320/8, 240/8, then MBZ, precision 0, length 64 and the table
            Assert.Equal(new byte[] { 0, 0, 0, 0, 1, 255, 40, 30, 0, 0, 0, 64, 1 }, first.AsSpan(0, 13).ToArray());
            int sent = 0;
            for (int i = 0; i < packets.Count; i++)
            {
                byte[] d = packets[i].DataPointer;
                int offset = (d[1] << 16) | (d[2] << 8) | d[3];
                Assert.Equal(sent, offset);
                sent += d.Length - (i == 0 ? 8 + 4 + 64 : 8);
                Assert.Equal(i == packets.Count - 1, packets[i].Marker);
            }
            Assert.Equal(3000, sent);
        }
    }
}
