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

        [Fact]
        public void ReplySplitOverTwoReadsIsJoinedAndTheFollowingRtpIsKept()
        {
            // The session parses each read from offset 0 of its buffer, keeping the message between reads.
            var rtp = new RtpPacket { PayloadType = 96, SequenceNumber = 7, Timestamp = 9000, Marker = true, DataPointer = new byte[] { 0x65, 0x88 } };
            byte[] first = Encoding.ASCII.GetBytes("RTSP/1.0 200 OK\r\nCSeq: 5\r\nSession: 12345678\r\n");
            byte[] tail = Encoding.ASCII.GetBytes("\r\n");
            byte[] block = new RtspInterleaved(0, rtp.ToBinary()).ToBinary();
            byte[] second = new byte[tail.Length + block.Length];
            tail.CopyTo(second, 0);
            block.CopyTo(second, tail.Length);

            var reply = new RtspMessage();
            int index = 0;
            Assert.Equal(ReadResult.MoreDataRequired, reply.Parse(first, ref index, first.Length));
            index = 0;
            Assert.Equal(ReadResult.Success, reply.Parse(second, ref index, second.Length));
            Assert.Equal(5, reply.Response.Cseq.SequenceNumber);
            Assert.Equal(tail.Length, index);

            var next = new RtspMessage();
            Assert.Equal(ReadResult.Success, next.Parse(second, ref index, second.Length));
            Assert.Equal(MessageTypes.INTERLEAVED, next.MessageType);
            Assert.Equal(7u, new RtpPacket(next.Interleaved.Data).SequenceNumber);
        }
    }
}
