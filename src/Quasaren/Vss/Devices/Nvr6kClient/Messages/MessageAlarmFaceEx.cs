/*
 * Decodes an extended alarm in three steps. The base step fills Alarm, the same bytes are then
 * read again as NET_ALARM_STATE_INFO_EX into AlarmEx, and all bytes after that struct become
 * Image.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Runtime.InteropServices;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages
{
    public class MessageAlarmFaceEx : MessageAlarm
    {
        private byte[] _image;

        public MessageAlarmFaceEx(ECMS_PACKCMD header, byte[] data) : base(header, data)
        {
        }
        public NET_ALARM_STATE_INFO_EX AlarmEx{get;set;}
        public byte[] Image { get => _image; }

        protected override bool ProcessData(byte[] data)
        {
            base.ProcessData(data);
            AlarmEx = Utils.ByteArrayToStruct<NET_ALARM_STATE_INFO_EX>(data, 0);
            _image = data;
            int headerSize = Marshal.SizeOf(typeof(NET_ALARM_STATE_INFO_EX));
            // Image is the tail past the fixed-size struct. For example, a 5000-byte payload with
            // a 200-byte struct would give a 4800-byte image.
            _image = new byte[data.Length - headerSize];
            Array.Copy(data, headerSize, _image, 0, _image.Length);
            return true;
        }
    }
}
