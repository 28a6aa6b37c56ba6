/*
 * Answers the MD5ID command; MD5ID exposes the first byte of the payload's data array, or 0 when
 * that array is empty.
 */
using RenriFen.Structures;

namespace RenriFen.Messages.Responses
{
    public class MD5IDResponse : BelleMexResponse
    {
        private MD5IDAnswerCommandData md5IDAnswer
        {
            get
            {
                return (MD5IDAnswerCommandData)Data;
            }
        }

        public MD5IDResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, Enums.CommunicateType.MD5ID)
        {
        }

        public byte MD5ID
        {
            get {
                byte md5ID = 0;
                if (md5IDAnswer.data.Length != 0) md5ID = md5IDAnswer.data[0];  //Cause datalen could be 0. We need check this condition.
                return md5ID; 
            }
        }
    }
}
