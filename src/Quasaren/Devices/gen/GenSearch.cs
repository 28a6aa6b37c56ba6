/*
 * Finds these cameras on the local network by handing the base UDP search a fixed query, the
 * broadcast address and port 2999, and by listening on that port. Each reply longer than 28 bytes
 * is parsed by GetFrame from fixed offsets into a GenFrame. The values are copied into a
 * DeviceFound, which is then reported through OnDeviceFound and OnDeviceUpdateInfo on a
 * thread-pool thread.
 */
using System;
using System.Net;
using static Quasaren.Devices.gen.GenSearch;

namespace Quasaren.Devices.gen
{
    public class GenSearch : Quasaren.Common.Base.Devices.DeviceSearchUDP2
    {

        public byte[] MESSAGE = new byte[28];
        public GenSearch() : base("255.255.255.255", 2999, ask, false, false, 15000, 15000, "")
        {
            // Replies are received on the same port the query goes to.
            this.ListenerPort = 2999;
        }
        public override string DeviceSeriesInfo
        {
            get
            {
                return "NVIP-T";
            }
        }

        /// <summary>
        /// First maps every byte to the char with the same code, then collects chars from offset up
        /// to the first zero and drops that zero. For example, '1','0',0 at the offset gives "10".
        /// With no zero before the end of the data, Substring throws.
        /// </summary>
        public string ReadUntilNull(byte[] data, int offset)
        {
            string N = "";
            for (int i = 0; i < data.Length; i++)
            {
                try
                {
                    N += Convert.ToChar(data[i]);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
            string m = "";
            Char mc = 'l';
            int j = 0;
            while (mc != 0)
            {
                m += N.Substring(offset + j, 1);
                mc = N.Substring(offset + j, 1)[0];
                j += 1;
            }
            m = m.Substring(0, m.Length - 1);

            return m;
        }
        public GenFrame GetFrame(byte[] data)
        {
            GenFrame NVdevice = new GenFrame();

            // Each text field starts at a fixed offset and ends at a zero byte.
            NVdevice.Ip = ReadUntilNull(data, 70);
            NVdevice.Mac = ReadUntilNull(data, 10);
            NVdevice.Gate = ReadUntilNull(data, 102);
            NVdevice.Mask = ReadUntilNull(data, 86);
            NVdevice.Name = ReadUntilNull(data, 50);
            NVdevice.Firmware = ReadUntilNull(data, 30);
            // The port comes from the single byte at 123, so it can only be 0–255.
            NVdevice.Port_http = Convert.ToInt16(data[123]);

            // A value of 1 at byte 119 marks a static address, and any other value marks a dynamic
            // one.
            if (Convert.ToInt16(data[119]) == 1)
            {
                NVdevice.IsStatic = true;
            }
            else
            {
                NVdevice.IsStatic = false;
            }

            return NVdevice;
        }

        protected override void OnDataReceived(byte[] data)
        {
            // Replies of 28 bytes or fewer are ignored.
            if (data != null && data.Length > 28)
            {
                var device = new Common.Base.Devices.DeviceFound(System.Net.IPAddress.Parse(GetFrame(data).Ip));

                device.FirmwareVersion = GetFrame(data).Name;
                device.HardwareVersion = GetFrame(data).Firmware;
                device.Gate = GetFrame(data).Gate;
                device.Port = GetFrame(data).Port_http;
                device.MacAddress = GetFrame(data).Mac;
                device.Mask = GetFrame(data).Mask;
                device.IP_address_string = GetFrame(data).Ip;
                // Model is always "UNKNOWN", so DevType comes from the ONVIF lookup on that fixed
                // string.
                device.Model = "UNKNOWN";
                device.DevType = Quasaren.Devices.OnvifDevice.CalsavexDevice.IsCalsavexOnvifDevice(device.Model);
                if (GetFrame(data).IsStatic == true)
                {
                    device.Dhcp = "Fixed IP";
                }
                else
                {
                    device.Dhcp = "Dynamic IP";
                }
                device.WHATCAM = 'G';
                // Reporting runs on a thread-pool thread, away from the receive path.
                System.Threading.ThreadPool.QueueUserWorkItem(DeviceUpdateInfoAsync, new[] { device });
            }
        }




        /// <summary>
        /// Parses the text as Int16 and keeps the low byte; for example, "300" becomes 44.
        /// </summary>
        public byte StringToByte(string s)
        {
            return (byte)Convert.ToInt16(s);
        }

        /// <summary>
        /// Raises OnDeviceFound, sets State_3 if the type is known, then raises OnDeviceUpdateInfo;
        /// any exception is swallowed.
        /// </summary>
        private void DeviceUpdateInfoAsync(object arg)
        {
            try
            {
                var deviceFound = (arg as object[])[0] as Common.Base.Devices.DeviceFound;
                var e = new Common.Base.Devices.DeviceSearchEventArgs(deviceFound);
                this.OnDeviceFound(e);

                if (deviceFound.DevType != Common.Enums.DeviceType.UNKNOWN_DEVICE)
                    deviceFound.State = Common.Base.Devices.DetectigState.State_3;

                this.OnDeviceUpdateInfo(new Common.Base.Devices.DeviceSearchEventArgs(deviceFound));
            }
            catch (Exception)
            {
            }
        }

        public struct GenFrame
        {
            public string Ip, Gate, Mask;
            public int Port_http;
            public string Firmware, Name, Mac;
            public bool IsStatic;
        }
        /// <summary>
        /// Fixed 28-byte query sent as the broadcast payload of every search.
        /// </summary>
        static byte[] ask = { 0x82, 0x01, 0xF1, 0x01, 0x00, 0x14, 0x00, 0x00, 0x30, 0x30, 0x3A, 0x31, 0x62, 0x3A, 0x39, 0x64,
                                0x3A, 0x30, 0x30, 0x3A, 0x30, 0x30, 0x3A, 0x30, 0x30, 0x00, 0x00, 0x00 };
    }
}
