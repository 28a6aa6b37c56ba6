/*
 * Builds a request for a full frame from one channel. Apart from the session user id in the
 * header, the only value in the payload is the channel, narrowed to a byte.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using Structures;

    public class FullFrameDataRequest : BelleMexRequest
    {
        public FullFrameDataRequest(uint userid,
                                    int channelID)
            : base(CommunicateType.FullFrameData)
        {
            var cmdHeader = new CommandHeader
            {
                flag   = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userid,
                cmd    = (byte)CommandType.FullFrameData,
                len    = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u      = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            // The payload sets only byChannel.
            var fullFrameQuestionCommandData = new FullFrameQuestionCommandData
            {
                byChannel = (byte)channelID
            };

            this.Data = fullFrameQuestionCommandData;
        }
    }
}
