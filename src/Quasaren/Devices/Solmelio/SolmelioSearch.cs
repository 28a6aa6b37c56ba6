/*
 * Finds devices on the local network by UDP broadcast and reports each one through the
 * DeviceSearchUDP2 events. The fixed ask bytes, the broadcast address and port 6666 are handed to
 * the base class. Each reply is treated as Base64 text with one trailing character; the decoded
 * bytes are XOR-ed with 0xFF to give a comma-separated record. Replies whose MAC passes the vendor
 * MAC check become DeviceFound objects, which DeviceUpdateInfoAsync reports on a thread-pool
 * thread.
 */
using System;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using Quasaren.Common.Base.Devices;
using Quasaren.Devices.OnvifDevice;
using System.Threading;
using Seldelor.Utilities;
using Quasaren.Vss.Devices;

namespace Quasaren.Devices.Solmelio
{

    /// <summary>
    /// Обеспечивает обнаружение устройств в сети с собственным протоколом (устр-ва Calsavex)
    /// </summary>
    public class SolmelioSearch : DeviceSearchUDP2
    {
        /// <summary>
        /// Байт-запрос устройствам для обнаружения
        /// </summary>
        private static byte[] ask = new byte[]
        {
            //"u4aRnryQk5CN08/P08DAwMD/"
            0x75, 0x34, 0x61, 0x52, 0x6E, 0x72, 0x79, 0x51, 0x6B, 0x35, 0x43, 0x4E, 0x30, 0x38, 0x2f, 0x50,
            0x30, 0x38, 0x44, 0x41, 0x77, 0x4D, 0x44, 0x2f
        };

        public byte[] MESSAGE = new byte[24];

        /// <summary>
        /// Конструктор обекта поиска устройств SolmelioDevice
        /// </summary>
        public SolmelioSearch() : base("255.255.255.255", 6666, ask, false, false, 15000, 15000, "")
        { }

        /// <summary>
        /// Flips every bit of the first len chars in place and returns the same array. For example,
        /// 0x3C becomes 0xC3, and applying it twice restores the input. A null buffer is returned
        /// unchanged, while a len beyond the array length throws IndexOutOfRangeException.
        /// </summary>
        public char[] COM_XorBuffer(char[] buf, int len)
        {
            int i = 0;

            if (buf != null)
            {
                for (i = 0; i < len; i++)
                {
                    buf[i] ^= (char)0xFF;
                }
            }

            return buf;
        }

        public override string DeviceSeriesInfo
        {
            get { return "NVIP-T"; }
        }

        /// <summary>
        /// Обработчик входящих пакетов
        /// </summary>
        /// <param name="data"></param>
        protected override void OnDataReceived(byte[] data)
        {
            if (data != null)
            {
                string xml = Encoding.ASCII.GetString(data);

                // The last character of the reply is dropped before Base64 decoding; a reply that
                // is not valid Base64 makes FromBase64String throw FormatException out of this
                // handler.
                byte[] replyBytes = Convert.FromBase64String(xml.Substring(0, xml.Length - 1));
                char[] replyChars = new char[replyBytes.Length];

                // Each byte widens to a char of the same value (0 to 255), so the XOR acts on the
                // bytes exactly as received.
                for (int i = 0; i < replyBytes.Length; i++)
                {
                    replyChars[i] = (char)replyBytes[i];
                }
                COM_XorBuffer(replyChars, replyChars.Length);

                string reply = new string(replyChars);
                // Field positions used below: 2 model, 3 project, 4 name, 5 IP, 6 TCP port, 7
                // mask, 8 gateway, 9 DNS, 10 MAC. A reply with fewer than eleven fields throws
                // IndexOutOfRangeException, and the IP is parsed before the MAC is checked.
                string[] set = reply.Split(',');
                IPAddress ip = IPAddress.Parse(set[5]);
                if (CalsavexMACs.IsCalsavexMAC(set[10]))
                {
                    DeviceFound device = new DeviceFound(ip);

                    device.Name = set[4];
                    device.FirmwareVersion = "unknown";
                    device.HardwareVersion = "unknown";
                    device.Model = set[2];
                    device.Proj = set[3];
                    device.Model = set[2];
                    device.Proj = set[3];
                    device.MacAddress = set[10];
                    device.Mask = set[7];
                    device.DHCP = "unknown";
                    // DevType comes from the model string and then selects Name from
                    // DeviceTypeSupported.Dictionary, replacing the name read from field 4.
                    device.DevType = CalsavexDevice.IsCalsavexOnvifDevice(device.Model); //model
                    device.Name = DeviceTypeSupported.Dictionary[device.DevType];
                    device.WHATCAM = 'D';
                    device.IP_address_string = ip.ToString();
                    device.Dyna_original_name = device.Name;
                    device.Gate = set[8];
                    device.Dns = set[9];
                    // Port text above 32767 throws OverflowException, because Convert.ToInt16
                    // accepts only the signed 16-bit range.
                    device.Port = Convert.ToInt16(set[6]); // tcp port

                    // Reporting runs off the receive path; the device travels as the only element
                    // of an object array, which DeviceUpdateInfoAsync unpacks.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(DeviceUpdateInfoAsync), new object[] { device });
                }


            }

        }

        public byte StringToByte(string s)
        {
            // Parses the text as a 16-bit integer and then truncates it, so 300 becomes 44 (300 -
            // 256), while text above 32767 throws.
            return (byte)Convert.ToInt16(s);
        }

        /// <summary>
        /// Асинхронное создание объекта SolmelioDevice по найденным параметрам устройства
        /// </summary>
        /// <param name="arg">Массив с парсепроцедур и параметрами распознавания</param>
        /// <returns></returns>
        private void DeviceUpdateInfoAsync(object arg)
        {
            try
            {
                DeviceFound DFObject = ((object[])arg)[0] as DeviceFound;
                //
                // Передаем информацию о найденном устройстве хосту
                //
                DeviceSearchEventArgs eventData = new DeviceSearchEventArgs(DFObject);

                // OnDeviceFound is raised first with the state as it was found; only afterwards is
                // a known device type marked OK and reported again through OnDeviceUpdateInfo with
                // a new args object.
                base.OnDeviceFound(eventData);

                if ((DFObject.DevType != Common.Enums.DeviceType.deviceUnknown))
                {
                    DFObject.State = DetectigState.DETECTING_STATE_OK;
                }

                //
                // Передаем информацию о найденном устройстве хосту
                //
                base.OnDeviceUpdateInfo(new DeviceSearchEventArgs(DFObject));
            }
            catch (Exception)
            {
            }
        }
    }
}
