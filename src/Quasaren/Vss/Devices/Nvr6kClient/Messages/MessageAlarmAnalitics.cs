/*
 * Alarm message that adds LogMessage, the text of AlarmType from the struct that the inherited
 * ProcessData decoded.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages
{
    public class MessageAlarmAnalitics : MessageAlarm
    {
        public MessageAlarmAnalitics(ECMS_PACKCMD header, byte[] data) : base(header, data)
        {

        }
        public string LogMessage { get => Alarm.AlarmType.ToString(); }

    }
}
