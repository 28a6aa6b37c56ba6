/*
 * Reads a heartbeat answer whose payload carries alarm-input and motion-detection status bytes.
 * Both are exposed as bool arrays with one entry per byte, and either table is null when no
 * payload was parsed.
 */
using RenriFen.Enums;
using RenriFen.Structures;

namespace RenriFen.Messages.Responses
{
    public class HeartbeatResponse : BelleMexResponse
    {
        private HeartbeatAnswerCommandData heartbeatAnswer
        {
            get { return (HeartbeatAnswerCommandData)Data; }
        }

        public HeartbeatResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, Enums.CommunicateType.Heartbeat)
        {
        }

        public bool[] AlarmsTable
        {
            get
            {
                if (Data == null) return null;

                return ToBoolArray(heartbeatAnswer.sdvrAlarm.alarmin_status);
            }
        }

        public bool[] MDTable
        {
            get
            {
                if (Data == null) return null;

                return ToBoolArray(heartbeatAnswer.sdvrAlarm.motion_status);
            }
        }

        /// <summary>
        /// Any non-zero byte maps to true, so 0x01 and 0xFF both read as set; a null array gives
        /// null.
        /// </summary>
        private bool[] ToBoolArray(byte[] byteArray)
        {
            if (byteArray == null) return null;

            bool[] boolArray = new bool[byteArray.Length];
            for (int i = 0; i < byteArray.Length; i++)
            {
                boolArray[i] = byteArray[i] == 0 ? false : true;
            }
            return boolArray;
        }
    }
}
