/*
 * Playback end answer exposing its payload as VOD_END_ANS through DataObject; parsing is
 * BelleMexResponse's.
 */
using RenriFen.Enums;
using RenriFen.Structures;

namespace RenriFen.Messages.Responses
{
    public class VodEndResponse : BelleMexResponse<VOD_END_ANS>
    {
        public VodEndResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.VodEnd)
        {
        }
    }
}
