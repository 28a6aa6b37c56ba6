/*
 * Builds a pan-tilt-zoom control message for one channel. The command, preset index and speed are
 * passed straight into the payload, and the stop flag is fixed at 0.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using Structures;

    public class PTZControlRequest : BelleMexRequest
    {
        public PTZControlRequest(uint userId,
                                 int channelID,
                                 PtzCommand ptzCommand,
                                 uint presetIndex,
                                 uint speed)
            : base(CommunicateType.PtzControl)
        {
            var cmdHeader = new CommandHeader
            {
                flag   = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userId,
                cmd    = (byte)CommandType.PtzControl,
                len    = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u      = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            var ptzControlQuestionCommandData = new PTZControlQuestionCommandData
            {
                byPort       = (byte)channelID,
                dwPTZCommand = ptzCommand,
                dwStop       = 0,
                dwIndex      = presetIndex,
                dwSpeed      = speed
            };

            this.Data = ptzControlQuestionCommandData;
        }
    }
}
