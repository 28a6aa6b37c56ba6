/*
 * Builds a query for the recordings of one channel in a given month. The channel, record type and
 * stream are taken from the arguments. The year and month come from the DateTime the caller passes
 * in.
 */
namespace RenriFen.Messages.Requests
{
    using Enums;
    using Quasaren.Common.Base.Time;
    using Structures;
    using System;
    using Utils;
    using RecordsType = Quasaren.Devices.Nvr5k.RecordsType;

    public class MonthRecordingDataInquireRequest : BelleMexRequest
    {
        public MonthRecordingDataInquireRequest(uint userid,
                                               int channelId,
                                               bool isMainStream,
                                               RecordsType recordType,
                                               DateTime yearMonthDateTime)
            : base(CommunicateType.MonthRecordingDataInqure)
        {
            var cmdHeader = new CommandHeader
            {
                flag   = Constants.BelleMexConstants.NVR_MESSAGE_SIGNATURE,
                userid = userid,
                cmd    = (byte)CommandType.MonthRecordingDataInqure,
                len    = (ushort)this.CorrectDataLength,
                result = StatusCode.Success,
                u      = { nErrorCode = ErrorCode.HB_SDVR_NOERROR }
            };

            this.Header = new(cmdHeader);

            var monthRecordingDataInqureQuestionCommandData = new MonthRecordingDataInqureQuestionCommandData
            {
                byChannel = (byte)channelId,
                byType    = (byte)recordType
            };

            Date.ClipToMonth(yearMonthDateTime);
            // The year is sent as a uint, and the month as a byte from 1 to 12 as DateTime gives
            // it. For example, a time of 2023-07-15 sends 2023 and 7.
            monthRecordingDataInqureQuestionCommandData.ByYear   = (uint)yearMonthDateTime.Year;
            monthRecordingDataInqureQuestionCommandData.byMonth  = (byte)yearMonthDateTime.Month;
            // Main stream is sent as 0 and sub stream as 1.
            monthRecordingDataInqureQuestionCommandData.streamtype = (byte)(isMainStream ? 0 : 1);

            this.Data = monthRecordingDataInqureQuestionCommandData;
        }
    }
}
