/*
 * Answers a month recording query, where byDate holds one flag per day.
 * GetDayListInMonthForChannel turns each flag equal to 1 into a date within the caller's year and
 * month. When no payload was parsed, a new default structure is read in place of Data.
 */
using RenriFen.Enums;
using RenriFen.Structures;
using System;
using System.Collections.Generic;

namespace RenriFen.Messages.Responses
{
    public class MonthRecordingDataInqureResponse : BelleMexResponse
    {
        private MonthRecordingDataInqureAnswerCommandData monthRecordingDataInqureAnswer
        {
            get { return Data != null ? (MonthRecordingDataInqureAnswerCommandData)Data : new MonthRecordingDataInqureAnswerCommandData(); }
        }

        public MonthRecordingDataInqureResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, Enums.CommunicateType.MonthRecordingDataInqure)
        {

        }


        public List<DateTime> GetDayListInMonthForChannel(int channelId, bool isMainStream, DateTime yearMonthDateTime)
        {
            List<DateTime> result = new List<DateTime>();
            // Days are returned only when the answer's stream type matches the requested one (0 is
            // main stream); otherwise the list is empty.
            if((monthRecordingDataInqureAnswer.streamtype == 0)==isMainStream)
            {
                //当前返回的码流类型与请求数据的码流类型一样，则返回数据
                for (int i = 0; i < monthRecordingDataInqureAnswer.byDate.Length; i++)
                {
                    if (monthRecordingDataInqureAnswer.byDate[i] == 1)
                    {
                        // Index i is day i+1, so byDate[4] == 1 adds the 5th; a set flag past the
                        // month's last day makes the DateTime constructor throw.
                        result.Add(new DateTime(yearMonthDateTime.Year, yearMonthDateTime.Month, i + 1));
                    }
                }
            }


            return result;
        }
    }
}
