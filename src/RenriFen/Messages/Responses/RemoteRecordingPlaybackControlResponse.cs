/*
 * Answer to a remote playback control command; parsing and serialization are entirely
 * BelleMexResponse's.
 */
using RenriFen.Enums;

namespace RenriFen.Messages.Responses
{
    public class RemoteRecordingPlaybackControlResponse: BelleMexResponse
    {
        public RemoteRecordingPlaybackControlResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.RemoteRecordingPlaybackControl)
        {
        }
    }
}
