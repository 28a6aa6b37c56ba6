/*
 * Builds a query for the recording segments of one channel between two times. The header carries
 * the session user id and the DailyRecordingDataInqure command code. The payload holds the
 * channel, the time range and a result position, so the caller can ask for the segments that
 * follow those it already has. The same header layout is used by every request here.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using System;
    using Utils;
    using Structures;
    using RecordsType = Quasaren.Devices.Nvr5k.RecordsType;

    public class DailyRecordingDataInqureRequest : BelleMexRequest
    {
        /// <summary>
        /// dwResultPosition is copied unchanged into dwStart and is sent alongside the fixed count
        /// of 100.
        /// </summary>
        public DailyRecordingDataInqureRequest(uint userid, 
                                               int channelId, 
                                               bool isMainStream,
                                               DateTime beginTime,
                                               DateTime endTime,
                                               ushort dwResultPosition)
            : base(CommunicateType.DailyRecordingDataInqure)
        {
            var cmdHeader = new CommandHeader
            {
                flag   = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userid,
                cmd    = (byte)CommandType.DailyRecordingDataInqure,
                len    = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u      = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            // Every record type is requested here; callers cannot narrow it.
            // A reply holds at most 100 segments; the stream is picked from them when it is read.
            var dailyRecordingDataInqureQuestionCommandData = new DailyRecordingDataInqureQuestionCommandData
            {
                byChannel = (byte)channelId,
                dwType    = RecordsType.All,
                StartTime = beginTime,
                EndTime    = endTime,
                dwStart   = dwResultPosition,
                dwNum     = 100
            };

            this.Data = dailyRecordingDataInqureQuestionCommandData;
        }
    }
}
