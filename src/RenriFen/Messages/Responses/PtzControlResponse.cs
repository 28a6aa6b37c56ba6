/*
 * Answer to a PTZ control command, relying wholly on BelleMexResponse parsing.
 */
namespace RenriFen.Messages.Responses
{
   public class PtzControlResponse : BelleMexResponse
    {
        public PtzControlResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, Enums.CommunicateType.PtzControl)
        {            
        }
    }
}
