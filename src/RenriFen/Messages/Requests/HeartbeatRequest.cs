/*
 * Builds a keep-alive message for an existing session. The header carries the user id, and the
 * payload is an empty HeartbeatQuestionCommandData.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using Structures;

    public class HeartbeatRequest : BelleMexRequest
    {
        public HeartbeatRequest(uint userid)
            : base(CommunicateType.Heartbeat)
        {
            var cmdHeader = new CommandHeader
            {
                flag   = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userid,
                cmd    = (byte)CommandType.Heartbeat,
                len    = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u      = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            // The payload has no fields set, so the command code alone identifies the message.
            this.Data = new HeartbeatQuestionCommandData();
        }
    }
}
