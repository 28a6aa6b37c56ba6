using System.Text;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Net.TorreTo.Rtsp;
using Xunit;

namespace Quasaren.Tests.TorreTo
{
    public class RtspMessageTests
    {
        [Fact]
        public void PlayReplyThenInterleavedRtpAreReadAsTheSessionReadsThem()
        {
            // What a camera sends after PLAY over TCP: the reply, then RTP on channel 0 (RFC 2326, 10.12).
            var rtp = new RtpPacket { PayloadType = 96, SequenceNumber = 7, Timestamp = 9000, Marker = true, DataPointer = new byte[] { 0x65, 0x88 } };
            byte[] reply = Encoding.ASCII.GetBytes("RTSP/1.0 200 OK\r\nCSeq: 5\r\nSession: 12345678\r\n\r\n");
            byte[] block = new RtspInterleaved(0, rtp.ToBinary()).ToBinary();
            byte[] received = new byte[reply.Length + block.Length];
            reply.CopyTo(received, 0);
            block.CopyTo(received, reply.Length);

            int index = 0;
            var first = new RtspMessage();
            Assert.Equal(ReadResult.Success, first.Parse(received, ref index, received.Length));
            Assert.Equal(MessageTypes.RESPONSE, first.MessageType);
            Assert.Equal(StatusCode.OK, first.Response.ResponseLine.ResponseCode);
            Assert.Equal(5, first.Response.Cseq.SequenceNumber);

            var second = new RtspMessage();
            Assert.Equal(ReadResult.Success, second.Parse(received, ref index, received.Length));
            Assert.Equal(MessageTypes.INTERLEAVED, second.MessageType);
            Assert.Equal(received.Length, index);
            var packet = new RtpPacket(second.Interleaved.Data);
            Assert.Equal(7u, packet.SequenceNumber);
            Assert.Equal(9000u, packet.Timestamp);
            Assert.Equal(new byte[] { 0x65, 0x88 }, packet.DataPointer);
        }
    }
}
