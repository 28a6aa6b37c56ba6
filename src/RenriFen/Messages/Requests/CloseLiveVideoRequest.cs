/*
 * Builds the message that asks the device to close a live video channel for a logged-in session.
 * The header carries the session user id and the CloseLiveVideo command code. The payload names
 * the channel, the stream and the local port.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using Structures;

    public class CloseLiveVideoRequest : BelleMexRequest
    {
        public CloseLiveVideoRequest(uint userid, 
                                    int channel, 
                                    bool isMainStream,
                                    int localPort)
            : base(CommunicateType.CloseLiveVideo)
        {
            // Each request in this namespace fills the header the same way: the message signature,
            // the session user id, its own command code, a success status and the no-error code.
            // Only userid and cmd differ from one request to the next.
            var cmdHeader = new CommandHeader
            {
                flag   = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userid,
                cmd    = (byte)CommandType.CloseLiveVideo,
                len    = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u      = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            // Channel is narrowed to a byte and the port to a ushort.
            var closeLiveVideoQuestionCommandData = new CloseLiveVideoQuestionCommandData
            {
                byChannel = (byte)channel,
                byLinkMode = (byte)(isMainStream ? 0 : 1),
                wPort      = (ushort)localPort
            };

            this.Data = closeLiveVideoQuestionCommandData;
        }
    }
}
