/*
 * Wraps the fixed-size command header at the front of a message buffer. One constructor
 * deserializes it from the first HEADER_SIZE bytes of received data, and the other adopts a
 * CommandHeader already built by the caller. ToBytes serializes the stored header back to bytes.
 * The parsed structure is held as an object and cast back on each read, so UserID, CmdId,
 * DataLength, StatusCode and ErrorCode all read fields of that one stored header.
 */
using System;
using RenriFen.Enums;
using RenriFen.Structures;

namespace RenriFen.Messages
{
    public class BelleMexMessageHeader
    {
        internal const int HEADER_SIZE = 16;

        /// <summary>
        /// Holds the CommandHeader boxed as object; the CommandHeader property casts it back on
        /// every read.
        /// </summary>
        private Object headerStructure;
        private CommandHeader CommandHeader
        {
            get { return (CommandHeader)headerStructure; }
            set { headerStructure = value; }
        }

        public BelleMexMessageHeader(byte[] bytesToParse, int length)
        {
            ParseAndStore(bytesToParse, length);
        }

        public BelleMexMessageHeader(CommandHeader commandHeader)
        {
            this.CommandHeader = commandHeader;
        }

        private bool ParseAndStore(byte[] bytesToParse, int length)
        {
            if (length < HEADER_SIZE) return false; //  The  length  of ack packet is  invalid!!

            // Only the first HEADER_SIZE bytes are copied, so any payload after the header is
            // ignored here; the message classes parse that part separately.
            byte[] arrReceiveAckInf = new byte[HEADER_SIZE];
            Array.Copy(bytesToParse, 0, arrReceiveAckInf, 0, arrReceiveAckInf.Length);

            headerStructure = StructureSerializer.Deserialize<CommandHeader>(arrReceiveAckInf, arrReceiveAckInf.Length, false);
            if (headerStructure == null) return false;

            return true;
        }

        public virtual byte[] ToBytes()
        {
            byte[] messageData = new byte[HEADER_SIZE];
            messageData = StructureSerializer.Serialize(headerStructure, false); //创建要发送的数据
            return messageData;
        }

        public uint UserID
        {
            get { return CommandHeader.userid; }
        }

        public ushort CmdId
        {
            get { return CommandHeader.cmd; }
        }

        public int DataLength
        {
            // Payload length that follows the header, from the header's len field;
            // OpenLiveVideoHeaderResponse adds it to the header size to find where one message
            // ends.
            get { return CommandHeader.len; }
        }

        public StatusCode StatusCode
        {
            get { return CommandHeader.result; }
        }

        public ErrorCode ErrorCode
        {
            get { return CommandHeader.u.nErrorCode; }
        }
    }
}
