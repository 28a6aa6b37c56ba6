/*
 * Answers a one-day recording query whose payload lists recorded segments.
 * GetRecordingTimesWithTypeForChannel filters those segments by channel and stream into time
 * ranges tagged with a record type. Only the first 100 segments are read. The count beyond that is
 * stored in resultRemained as a side effect of the method, so ResultRemained reflects a query only
 * after that method has run.
 */
using RenriFen.Enums;
using RenriFen.Structures;
using RenriFen.Utils;
using System.Collections.Generic;
using RecordsType = Quasaren.Devices.Nvr5k.RecordsType;

namespace RenriFen.Messages.Responses
{
    public class DailyRecordingDataInquireResponse : BelleMexResponse
    {
        private DailyRecordingDataInqureAnswerCommandData dailyRecordingDataInqureAnswer
        {
            get { return (DailyRecordingDataInqureAnswerCommandData)Data; }
        }

        /// <summary>
        /// Description: Remaining are supported.
        /// </summary>
        public uint ResultRemained
        {
            get
            {
                return resultRemained;
            }
        }
        public uint resultRemained = 0;

        public DailyRecordingDataInquireResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.DailyRecordingDataInqure)
        {
        }

        public List<RecordingTimeWithType> GetRecordingTimesWithTypeForChannel(int channelId, bool isMainStream)
        {
            List<RecordingTimeWithType> result = new List<RecordingTimeWithType>();
            uint recordingSegmentCount = dailyRecordingDataInqureAnswer.Totalnum;
            // For example, Totalnum 130 sets 30 remaining and examines 100; at 100 or fewer, the
            // field keeps its previous value.
            if (recordingSegmentCount > 100) resultRemained = recordingSegmentCount - 100;
            for (int i = 0; i < recordingSegmentCount; i++)
            {
                if (i > 99)
                {
                    break; //  Maximum  records  is 100 for every query.
                }

                Mfs_RecSeg_Info recordHour = dailyRecordingDataInqureAnswer.recdata[i];
                // Only the low four bits of ch are compared, so ch 0x13 matches channel 3;
                // streamtype 0 selects the main stream and 1 the sub stream.
                if ((recordHour.ch & 0x0f) == channelId
                    && recordHour.streamtype == (isMainStream ? 0 : 1))//Only valid records should be added.
                {
                    // The raw type value is cast straight to RecordsType with no range check.
                    RecordsType ttype = (RecordsType)recordHour.type;
                    RecordingTimeWithType recordingTimeWithType = new RecordingTimeWithType(recordHour.BeginTime, recordHour.EndTime, ttype);
                    result.Add(recordingTimeWithType);
                }

            }

            return result;
        }
    }
}
