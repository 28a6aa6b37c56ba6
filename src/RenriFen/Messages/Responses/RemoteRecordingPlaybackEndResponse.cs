/*
 * Answers the end of remote playback, parsed by BelleMexResponse. The private accessor substitutes
 * a new structure when no payload was parsed, and ToBytes writes this answer type back as the
 * header alone.
 */
using RenriFen.Enums;
using RenriFen.Structures;

namespace RenriFen.Messages.Responses
{
    public class RemoteRecordingPlaybackEndResponse : BelleMexResponse
    {
        private RemoteRecordingPlaybackEndAnswerCommandData remoteRecordingPlaybackEndAnswer
        {
            get { return Data != null ? (RemoteRecordingPlaybackEndAnswerCommandData)Data:new RemoteRecordingPlaybackEndAnswerCommandData(); }
        }

        public RemoteRecordingPlaybackEndResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.RemoteRecordingPlaybackEnd)
        {
        }
    }
}
