/*
 * Logout answer, using BelleMexResponse parsing keyed by the Logout type unchanged.
 */
namespace RenriFen.Messages.Responses
{
    public class LogoutResponse : BelleMexResponse
    {
        public LogoutResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, Enums.CommunicateType.Logout)
        {
        }
    }
}
