/*
 * Answers the start of remote playback. VideoPlaybackID reads dwVodID from the payload and falls
 * back to a new default structure when Data is null. Parsing repeats BelleMexResponse's steps: the
 * header first, then the first CorrectDataLength bytes after it, ignoring any extra bytes and
 * skipping the payload when fewer arrive.
 */
using System;
using RenriFen.Enums;
using RenriFen.Structures;
using RenriFen.Utils;

namespace RenriFen.Messages.Responses
{
    public class RemoteRecordingPlaybackStartResponse : BelleMexResponse
    {
        private RemoteRecordingPlaybackStartAnswerCommandData remoteRecordingPlaybackStartAnswer
        {
            get { return Data != null ? (RemoteRecordingPlaybackStartAnswerCommandData)Data : new RemoteRecordingPlaybackStartAnswerCommandData(); }
        }

        public RemoteRecordingPlaybackStartResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.RemoteRecordingPlaybackStart)
        {
        }

        /// <summary>
        /// Description: Playback id of current video playback, which will be used later.
        /// </summary>
        public uint VideoPlaybackID
        {
            get { return remoteRecordingPlaybackStartAnswer.dwVodID; }
        }

        protected override void ParseAndStore(byte[] bytesToParse, int length)
        {
            if (bytesToParse != null)
            {
                base.ParseAndStore(bytesToParse, length);
            }

            int dataLength = length - MessageHeaderSize;
            // A short payload leaves Data null, so VideoPlaybackID reads the fallback structure
            // instead of casting null.
            if (dataLength < CorrectDataLength) return;

            byte[] arrMessageData = new byte[CorrectDataLength];
            Array.Copy(bytesToParse, MessageHeaderSize, arrMessageData, 0, CorrectDataLength);  //解析数据内容

            // The structure type is looked up for this CommunicateType in the Response direction.
            Data = StructureSerializer.Deserialize(arrMessageData, arrMessageData.Length, BelleMexMessageBuilder.GetMessageStructureType(CommunicateType, MessageType.Response), false);
        }
    }
}
