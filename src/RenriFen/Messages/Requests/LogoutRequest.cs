/*
 * Builds the message that ends a session. The header carries the user id being logged out, and the
 * payload is an empty LogoutQuestionCommandData.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using Structures;

    public class LogoutRequest : BelleMexRequest
    {
        public LogoutRequest(uint userid)
            : base(CommunicateType.Logout)
        {
            var cmdHeader = new CommandHeader
            {
                flag   = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userid,
                cmd    = (byte)CommandType.Logout,
                len    = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u      = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            // The payload has no fields set, so the header alone carries the session and the
            // command.
            this.Data = new LogoutQuestionCommandData();
        }
    }
}
