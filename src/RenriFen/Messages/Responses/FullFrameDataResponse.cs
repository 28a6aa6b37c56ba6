/*
 * Response for full frame data, relying entirely on BelleMexResponse parsing for the FullFrameData
 * type.
 */
namespace RenriFen.Messages.Responses
{
    public class FullFrameDataResponse : BelleMexResponse
    {
        public FullFrameDataResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, Enums.CommunicateType.FullFrameData)
        {
        }
    }
}
