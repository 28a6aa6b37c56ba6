/*
 * Wraps a playback record-days reply around one integer PARAM attribute used as a bit mask of
 * days. DayHasRecords tests bit day-1 of that mask, and IsEmpty reports a mask of zero, which is
 * also the case when parameters is null.
 */
using System;
using System.Xml.Linq;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public class ResponsePlaybackRecordDays : MessageResponse
    {
        public DateTime MonthStamp { get; set; }
        int param;

        public bool IsEmpty
        {
            get
            {
                if (param == 0)
                    return true;
                else
                    return false;
            }
        }

        public ResponsePlaybackRecordDays(XElement parameters)
            : base(HeaderType.PlaybackRecordDays)
        {
            if (parameters != null)
            {
                this.param = Message.GetAttributeInteger(parameters, "PARAM");
            }
        }

        public bool DayHasRecords(int day)
        {
            if (day > 0)
            {
                // Day 1 maps to bit 0, so with param = 5 (binary 101) days 1 and 3 return true and
                // day 2 returns false.
                return Convert.ToBoolean((param >> (day - 1)) & 1);
            }
            else
                return false;
        }
    }
}
