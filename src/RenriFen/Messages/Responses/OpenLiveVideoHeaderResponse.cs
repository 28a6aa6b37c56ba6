/*
 * Parses a live video header message from a buffer that may run past it. The header's declared
 * data length fixes the message size, and only that span is parsed into Data, while the full
 * buffer is kept as EncodedFrameData. Invalid or truncated input returns early, leaving Header,
 * Data and the frame bytes unset.
 */
using System;
using RenriFen.Enums;
using RenriFen.Interfaces;

namespace RenriFen.Messages.Responses
{
    public class OpenLiveVideoHeaderResponse : BelleMexResponse, IFrameResponse
    {
        private byte[] encodedFrameData;

        #region IFrameResponse 成员

        public override bool HasRelatedRequest
        {
            get { return false; }
        }

        private Structures.LiveVideoHeaderAnswerCommandData liveVideoHeaderAnswer
        {
            get { return (Structures.LiveVideoHeaderAnswerCommandData)Data; }
        }

        public byte[] EncodedFrameData
        {
            get { return encodedFrameData; }
        }
        #endregion

        public OpenLiveVideoHeaderResponse(byte[] headerAndData, int length)
            : base(CommunicateType.LiveVideoHeader)
        {
            // LiveVideoHeader消息的最后一个字节可能不是下一次LiveVideoHeader消息数据的开始数据
            // 而是下一次LiveVideoBody消息的数据一部分
            // 所以先解析Header之后
            if (headerAndData == null || headerAndData.Length < MessageHeaderSize || length < MessageHeaderSize || length > headerAndData.Length)
                return;

            BelleMexMessageHeader header = new BelleMexMessageHeader(headerAndData, length);
            // For example, with a 16-byte header declaring 40 data bytes, a 60-byte buffer gives a
            // 56-byte message; the last 4 bytes are not parsed but stay in EncodedFrameData.
            int messageSize = MessageHeaderSize + header.DataLength;
            if (messageSize > length)
                return;

            Header = header;

            byte[] messageData = new byte[messageSize];
            Array.Copy(headerAndData, 0, messageData, 0, messageSize);
            // Parsing the trimmed copy keeps bytes of the following message from being read as
            // this one's payload.
            ParseAndStore(messageData, messageSize);

            byte[] frameData = new byte[length];
            Array.Copy(headerAndData, 0, frameData, 0, length);
            encodedFrameData = frameData;
        }
    }
}
