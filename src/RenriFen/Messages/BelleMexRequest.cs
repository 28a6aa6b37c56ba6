/*
 * Request messages. The base BelleMexRequest parses a header plus a fixed-size payload, with the
 * structure type chosen by communication type, and ToBytes writes the header followed by the
 * serialized payload. A few request data types are sent as the header alone. The generic subclass
 * adds a typed view of the same Data object.
 */
using System;
using RenriFen.Enums;
using RenriFen.Structures;

namespace RenriFen.Messages
{
    public class BelleMexRequest : BelleMexMessage
    {
        public BelleMexRequest(CommunicateType communicateType)
            : base(communicateType, MessageType.Request)
        {

        }

        public BelleMexRequest(BelleMexMessageHeader header, Object data, CommunicateType communicateType)
            : base(header, data, communicateType, MessageType.Request)
        {

        }

        public BelleMexRequest(byte[] headerAndData, int length, CommunicateType communicateType)
            : base(communicateType, MessageType.Request)
        {
            ParseAndStore(headerAndData, length);
        }

        protected override void ParseAndStore(byte[] bytesToParse, int length)
        {
            if (bytesToParse != null)
            {
                base.ParseAndStore(bytesToParse, length);
            }

            // The payload is parsed only when the bytes after the header exactly match
            // CorrectDataLength. For example, with a 16-byte header and CorrectDataLength 40, only
            // length 56 parses; 55 or 57 leave Data unchanged.
            int dataLength = length - MessageHeaderSize;
            if (dataLength != CorrectDataLength) return;

            byte[] arrMessageData = new byte[CorrectDataLength];
            Array.Copy(bytesToParse, MessageHeaderSize, arrMessageData, 0, CorrectDataLength);  //解析数据内容

            // The structure type comes from BelleMexMessageBuilder, keyed by communication type
            // and the Request direction, so the same bytes map to a different type for each
            // command.
            Data = StructureSerializer.Deserialize(arrMessageData, arrMessageData.Length, BelleMexMessageBuilder.GetMessageStructureType(CommunicateType, MessageType.Request), false);
        }

        public override byte[] ToBytes()
        {
            byte[] commandData = base.ToBytes();

            int offset = commandData.Length;
            if (Data != null)
            {
                Type dataType = Data.GetType();

                // Data of these three types is not appended, so such requests go out as the header
                // bytes alone.
                if (dataType != typeof(Structures.MD5IDQuestionCommandData) &&
                    dataType != typeof(Structures.LogoutQuestionCommandData) &&
                    dataType != typeof(Structures.HeartbeatQuestionCommandData))
                {
                    byte[] datData = StructureSerializer.Serialize(Data, false);

                    // Growing the header array puts the payload directly after it, starting at
                    // offset, which is the header length.
                    Array.Resize<byte>(ref commandData, commandData.Length + datData.Length);
                    Array.Copy(datData, 0, commandData, offset, datData.Length);
                }
            }

            return commandData;
        }

    }

    public class BelleMexRequest<T>:BelleMexRequest
    {
        public BelleMexRequest(CommunicateType communicateType)
            : base(communicateType)
        {

        }


        /// <summary>
        /// Casts the shared Data object to T; null Data yields default(T), and Data of another type
        /// makes the cast throw.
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
            set
            {
                Data = value;
            }
        }
    }
}
