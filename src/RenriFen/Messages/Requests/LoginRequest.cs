/*
 * Builds the login message. The user name is sent as given, and the password is hashed with the
 * md5Id byte through MD5.GetMD5Hash before it goes into the payload.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using Structures;
    using MD5;

    public class LoginRequest : BelleMexRequest
    {
        public LoginRequest(string username,
                            string password,
                            byte md5Id)
            : base(CommunicateType.Login)
        {
            var cmdHeader = new CommandHeader
            {
                flag   = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = 0,
                cmd    = (byte)CommandType.Login,
                len    = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u      = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            var loginQuestionCommandData = new LoginQuestionCommandData
            {
                Username = username,
                Password = MD5.GetMD5Hash(md5Id, password)
            };

            this.Data = loginQuestionCommandData;
        }
    }
}
