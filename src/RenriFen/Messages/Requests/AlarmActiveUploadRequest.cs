/*
 * Parses an alarm report pushed by the device as a request. The payload is first read as the
 * ordinary alarm structure, using every byte after the header. When its alarm type is
 * RecordDayInsufficientAlarm, CommunicateType is switched and the payload is reparsed as the
 * record-days structure, so Data holds one of two types. The properties check which type Data
 * holds before reading fields. MakeResponse builds the reply from this request's header and data.
 */
using System;
using RenriFen.Enums;
using RenriFen.Structures;

namespace RenriFen.Messages.Requests
{
    public class AlarmActiveUploadRequest : BelleMexRequest
    {
        /// <summary>
        /// Returns Data unchanged; callers test its runtime type to tell the two alarm layouts
        /// apart.
        /// </summary>
        private Object alarmActiveUploadQuestion
        {
            get { return Data; }
        }

        public AlarmActiveUploadRequest(byte[] headerAndData, int length)
            : base(headerAndData, length, CommunicateType.AlarmActiveUpload)
        {
        }

        protected override void ParseAndStore(byte[] bytesToParse, int length)
        {
            if (bytesToParse != null)
            {
                // Builds the header directly instead of calling base parsing, so the exact-length
                // check of BelleMexRequest does not apply here.
                Header = new BelleMexMessageHeader(bytesToParse, length);
            }

            int dataLength;       //包头数据后的原始数据长度
            byte[] arrMessageData;

          
            dataLength = length - MessageHeaderSize;
            arrMessageData = new byte[dataLength];
            // The whole remainder after the header is used, whatever its size; with no payload
            // (dataLength 0), Data stays null and the record-days step below is skipped.
            if (dataLength > 0)
            {
                Array.Copy(bytesToParse, MessageHeaderSize, arrMessageData, 0, dataLength);  //解析数据内容
                Data = StructureSerializer.Deserialize(arrMessageData, arrMessageData.Length, BelleMexMessageBuilder.GetMessageStructureType(CommunicateType, MessageType.Request), false);
            }

            if (Data != null)
            {
                // The ordinary structure is parsed first only to read dwAlarmType, which decides
                // whether the record-days layout applies.
                if (((AlarmActiveUploadQuestionCommandData)Data).dwAlarmType == AlarmType.RecordDayInsufficientAlarm)
                {
                    //Need convert to AlarmActiveUploadRecDaysQuestionCommandData type.
                    this.CommunicateType = CommunicateType.AlarmActiveUploadRecDays;

                    //Convert data
                    arrMessageData = new byte[CorrectDataLength];
                    Array.Copy(bytesToParse, MessageHeaderSize, arrMessageData, 0, CorrectDataLength);
                    // The structure type for this second parse is looked up with the new
                    // CommunicateType, so Data becomes the record-days type.
                    Data = StructureSerializer.Deserialize(arrMessageData, arrMessageData.Length, BelleMexMessageBuilder.GetMessageStructureType(CommunicateType, MessageType.Request), false);
                }
            }

        }

        public int ChannelID
        {
            get {
                // Only the ordinary layout carries a channel, so the record-days layout or any
                // other type of Data gives -1.
                if (alarmActiveUploadQuestion is AlarmActiveUploadQuestionCommandData && ((AlarmActiveUploadQuestionCommandData)alarmActiveUploadQuestion).dwAlarmType != AlarmType.RecordDayInsufficientAlarm)
                {
                    return ((AlarmActiveUploadQuestionCommandData)alarmActiveUploadQuestion).stat.byChannel;
                }
                else return -1; 
            }
        }

        public AlarmStatus AlarmStatus
        {
            // Reads the field from whichever of the two layouts Data holds.
            get { return alarmActiveUploadQuestion is AlarmActiveUploadRecDaysQuestionCommandData ? ((AlarmActiveUploadRecDaysQuestionCommandData)alarmActiveUploadQuestion).byAlarmStat : ((AlarmActiveUploadQuestionCommandData)alarmActiveUploadQuestion).byAlarmStat; }
        }

        public AlarmType AlarmType
        {
            get { return alarmActiveUploadQuestion is AlarmActiveUploadRecDaysQuestionCommandData ? ((AlarmActiveUploadRecDaysQuestionCommandData)alarmActiveUploadQuestion).dwAlarmType : ((AlarmActiveUploadQuestionCommandData)alarmActiveUploadQuestion).dwAlarmType; }
        }

        public DateTime AlarmTime
        {
            get
            {
                MFS_Time alarmTime = alarmActiveUploadQuestion is AlarmActiveUploadRecDaysQuestionCommandData ? ((AlarmActiveUploadRecDaysQuestionCommandData)alarmActiveUploadQuestion).dwAlarmTime : ((AlarmActiveUploadQuestionCommandData)alarmActiveUploadQuestion).dwAlarmTime;
                // Builds a DateTime from the device time's year-to-second fields; out-of-range
                // values such as month 0 make the DateTime constructor throw.
                DateTime result = new DateTime(alarmTime.fieldtime.Year, alarmTime.fieldtime.Month, alarmTime.fieldtime.Day, alarmTime.fieldtime.Hour, alarmTime.fieldtime.Minute, alarmTime.fieldtime.Second);
                return result;
            }
        }

        /// <summary>
        /// Description: Preset days of recording keeping. Avaiable only while alarm type is RecordDayInsufficientAlarm.
        /// </summary>
        public int PresetAlarmDayNumbers
        {
            get
            {
                // Ordinary alarms, whose Data is not the record-day type, return -1.
                if(alarmActiveUploadQuestion is AlarmActiveUploadRecDaysQuestionCommandData && ((AlarmActiveUploadRecDaysQuestionCommandData)alarmActiveUploadQuestion).dwAlarmType== AlarmType.RecordDayInsufficientAlarm)
                {
                    // The unsigned day count from the record-days payload is cast to int.
                    return (int)((AlarmActiveUploadRecDaysQuestionCommandData)alarmActiveUploadQuestion).rec.dwAlarmDayNum;
                }
                else return -1;
            }
        }

        /// <summary>
        /// Description: Actual days of recording keeping. Avaiable only while alarm type is RecordDayInsufficientAlarm.
        /// </summary>
        public int CurrentDayNumbers
        {
            get
            {
                if (alarmActiveUploadQuestion is AlarmActiveUploadRecDaysQuestionCommandData && ((AlarmActiveUploadRecDaysQuestionCommandData)alarmActiveUploadQuestion).dwAlarmType == AlarmType.RecordDayInsufficientAlarm)
                {
                    // Same type and alarm-type check as PresetAlarmDayNumbers, reading the current
                    // count instead.
                    return (int)((AlarmActiveUploadRecDaysQuestionCommandData)alarmActiveUploadQuestion).rec.dwCurDayNum;
                }
                else return -1;
            }
        }

        public BelleMexResponse MakeResponse()
        {
            // The reply reuses this request's Header and Data and is typed AlarmActiveUpload, even
            // when parsing switched this request to AlarmActiveUploadRecDays.
            BelleMexResponse response = new BelleMexResponse(this.Header, this.Data, CommunicateType.AlarmActiveUpload);
            return response;
        }
    }
}
