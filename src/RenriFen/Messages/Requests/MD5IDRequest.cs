/*
 * Builds a request that has no payload fields and no session. It is sent with user id 0 and the
 * MD5ID command code.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using Structures;

    public class MD5IDRequest : BelleMexRequest
    {
        public MD5IDRequest()
              : base(CommunicateType.MD5ID)
        {
            var cmdHeader = new CommandHeader
            {
                flag   = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = 0,
                cmd    = (byte)CommandType.MD5ID,
                len    = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u      = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            this.Data = new MD5IDQuestionCommandData();
        }
    }
}
