/*
 * Builds the reply to an alarm upload without any received bytes: a success header for the given
 * user id, marked with the NVR message signature, plus an empty answer payload.
 */
using RenriFen.Constants;
using RenriFen.Enums;
using RenriFen.Structures;

namespace RenriFen.Messages.Responses
{
    public class AlarmActiveUploadResponse : BelleMexResponse
    {
        public AlarmActiveUploadResponse(uint userid)
            : base(CommunicateType.AlarmActiveUpload)
        {
            CommandHeader CmdHeader = new CommandHeader();
            // Header
            CmdHeader.flag = BelleMexConstants.NVR_MESSAGE_SIGNATURE;
            CmdHeader.userid = userid;
            CmdHeader.cmd = (ushort)CommunicateType.AlarmActiveUpload;
            CmdHeader.len = (ushort)CorrectDataLength;
            CmdHeader.result = StatusCode.Success;
            CmdHeader.u.nErrorCode = ErrorCode.HB_SDVR_NOERROR;

            Header = new BelleMexMessageHeader(CmdHeader);

            // AlarmActiveUploadAnswerCommandData is on the exclusion list in
            // BelleMexResponse.ToBytes, so this reply serializes as the header alone.
            Data = new AlarmActiveUploadAnswerCommandData();
        }

    }
}
