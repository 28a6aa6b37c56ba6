/*
 * Decodes an alarm payload by reading a NET_ALARM_STATE_INFO struct from offset 0 into Alarm.
 * Derived alarm messages reuse this as their first decoding step.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages
{
    public class MessageAlarm : MessageResponse
    {
        public MessageAlarm(ECMS_PACKCMD header, byte[] data) : base(header, data)
        {
        }
        public NET_ALARM_STATE_INFO Alarm { get; set; }

        protected override bool ProcessData(byte[] data)
        {

            Alarm = Utils.ByteArrayToStruct<NET_ALARM_STATE_INFO>(data, 0);

            return true;
        }
    }
}
