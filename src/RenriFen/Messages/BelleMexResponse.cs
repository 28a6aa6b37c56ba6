/*
 * Response messages. Parsing reads the header, then deserializes a payload of CorrectDataLength
 * bytes when at least that many follow it; ToBytes rebuilds header plus payload. A response can
 * carry the request it answers through RelatedRequest. HasRelatedRequest, true here, is overridden
 * to false by streamed or unsolicited responses such as live video frames and backup packets. The
 * generic subclass exposes Data as a typed DataObject.
 */
using System;
using RenriFen.Enums;
using RenriFen.Structures;

namespace RenriFen.Messages
{
    public class BelleMexResponse : BelleMexMessage
    {
        private BelleMexRequest relatedRequest;

        /// <summary>
        /// Subclasses for messages that arrive without a matching request override this to return
        /// false.
        /// </summary>
        public virtual bool HasRelatedRequest
        {
            get { return true; }
        }

        public BelleMexRequest RelatedRequest
        {
            get { return relatedRequest; }
            set { relatedRequest = value; }
        }

        public BelleMexResponse(CommunicateType communicateType)
            : base(communicateType, MessageType.Response)
        {

        }

        public BelleMexResponse(BelleMexMessageHeader header, Object data, CommunicateType communicateType)
            : base(header, data, communicateType, MessageType.Response)
        {

        }

        public BelleMexResponse(byte[] headerAndData, int length, CommunicateType communicateType)
            : base(communicateType, MessageType.Response)
        {
            ParseAndStore(headerAndData, length);
        }

        protected override void ParseAndStore(byte[] bytesToParse, int length)
        {
            if (bytesToParse != null)
            {
                base.ParseAndStore(bytesToParse, length);
            }

            // Unlike requests, a response accepts trailing bytes and reads only the first
            // CorrectDataLength bytes after the header. For example, with a 16-byte header and 40
            // expected, a 70-byte buffer still parses, while fewer than 40 payload bytes leave
            // Data unset.
            int dataLength = length - MessageHeaderSize;
            if (dataLength < CorrectDataLength) return;

            byte[] arrMessageData = new byte[CorrectDataLength];
            Array.Copy(bytesToParse, MessageHeaderSize, arrMessageData, 0, CorrectDataLength);  //解析数据内容

            // The structure type is looked up for the Response direction, so a CommunicateType can
            // map to a different type here than for its request.
            Data = StructureSerializer.Deserialize(arrMessageData, arrMessageData.Length, BelleMexMessageBuilder.GetMessageStructureType(CommunicateType, MessageType.Response), false);
        }

        public override byte[] ToBytes()
        {
 
                byte[] commandData = base.ToBytes();

                int offset = commandData.Length;

                if (Data != null)
                {
                    Type dataType = Data.GetType();
                    // Answers of these types are not appended, so responses carrying them
                    // serialize as the header alone.
                    if (dataType != typeof(Structures.LogoutAnswerCommandData) &&
                        dataType != typeof(Structures.AlarmActiveUploadAnswerCommandData) &&
                        dataType != typeof(Structures.RemoteRecordingPlaybackControlAnswerCommandData) &&
                        dataType != typeof(Structures.RemoteRecordingPlaybackEndAnswerCommandData) &&                        
                        dataType != typeof(Structures.PtzControlAnswerCommandData) &&
                        dataType != typeof(Structures.NetcomBackupRecfileAnswerCommandData) &&
                        dataType != typeof(Structures.NetcomBackupRecfileExAnswerCommandData) &&
                        dataType != typeof(Structures.NetcomBackupRecfileOkAnswerCommandData) &&
                        dataType != typeof(Structures.NetcomBackupRecfileNoOkAnswerCommandData))
                    {
                        byte[] datData = StructureSerializer.Serialize(Data, false);

                        // The serialized payload is placed right after the header bytes, at offset
                        // equal to the header length.
                        Array.Resize<byte>(ref commandData, commandData.Length + datData.Length);
                        Array.Copy(datData, 0, commandData, offset, datData.Length);
                    }
                }

                return commandData;
      
        }
    }

    public class BelleMexResponse<T> : BelleMexResponse
    {
        /// <summary>
        /// This is the only constructor, so typed responses are built from received bytes.
        /// </summary>
        public BelleMexResponse(byte[] headerAndData, int length, CommunicateType communicateType)
            : base(headerAndData, length, communicateType)
        {

        }

        /// <summary>
        /// Read-only typed view of Data; null Data gives default(T), and for a structure type T
        /// that is an all-default instance.
        /// </summary>
        public virtual T DataObject
        {
            get
            {
                if (Data == null)
                {
                    return default(T);
                }

                return (T)Data;
            }
        }
    }
}
