/*
 * Playback data answer whose payload is exposed as VOD_GETDATA_ANS through DataObject; parsing is
 * BelleMexResponse's.
 */
using RenriFen.Enums;
using RenriFen.Structures;

namespace RenriFen.Messages.Responses
{
    public class VodDataResponse : BelleMexResponse<VOD_GETDATA_ANS>
    {
        public VodDataResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.VodData)
        {
        }
    }
}
