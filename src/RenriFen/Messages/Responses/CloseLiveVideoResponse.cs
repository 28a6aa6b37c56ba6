/*
 * Response to closing live video; parsing and serialization are entirely BelleMexResponse's, keyed
 * by CloseLiveVideo.
 */
using RenriFen.Enums;

namespace RenriFen.Messages.Responses
{
    public class CloseLiveVideoResponse:BelleMexResponse
    {
        public CloseLiveVideoResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.CloseLiveVideo)
        {

        }
    }
}
