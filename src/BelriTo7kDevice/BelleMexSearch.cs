using System;
using Seldelor.Utilities;
using System.Net;
using Quasaren.Common.Base.Devices;
using Quasaren.Vss.Devices;
using Quasaren.Common.Enums;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace BelriTo7kDevice
{
    public class BelleMexSearch : DeviceSearchUDP
    {
        private const string NF_HEAD = "HBneTautOf8inDp_@";
        /// <summary>
        /// Probe length: the header string is copied to the front, index 24 is set, and every other
        /// byte keeps the zero that a new byte array starts with.
        /// </summary>
        private const int SEND_BUFFER = 25;
        private const int RECV_BUFFER = 640;

        public List<string> DevFound = new List<string>();

        public BelleMexSearch()
            : base("255.255.255.255", 27156, null)
        {
            byte[] Data = new byte[SEND_BUFFER];

            byte[] baHead = Encoding.ASCII.GetBytes(NF_HEAD);
            // ASCII encoding yields one byte per character, so copying NF_HEAD.Length bytes copies
            // the whole header.
            System.Array.Copy(baHead, Data, NF_HEAD.Length);

            Data[24] = 0xA8;

            Message = Data;

        }

        public override string DeviceSeriesInfo { get { return "NVR-7000"; } }

        protected override void OnDataReceived(byte[] data)
        {
            // Replies of 80 bytes or fewer are ignored, which keeps the fixed offsets below (up to
            // 73) inside the array.
            if (data != null && data.Length > 80)
            {
                // Both values are read as 16-bit integers in machine byte order, from offsets
                // 39-40 and 35-36.
                int port = BitConverter.ToInt16(data, 39);
                int channelCount = BitConverter.ToInt16(data, 35);

                string name = "";

                // A positive count becomes the name with a letter for the type byte: count 16 with
                // type 0x55 gives "16H", with 0x54 gives "16T", with any other type just "16".
                // Otherwise the name is the text from offset 73 to the end of the reply.
                if (channelCount > 0)
                {
                    byte type = data[38];

                    name = channelCount.ToString();
                    if (type == 0x55)
                        name += "H";
                    else if (type == 0x54)
                        name += "T";
                }
                else
                {
                    name = Encoding.ASCII.GetString(data, 73, data.Length - 73);
                }

                string ip = string.Format("{0}.{1}.{2}.{3}", data[34], data[33], data[32], data[31]);
                string mac = string.Format("{0:X02}-{1:X02}-{2:X02}-{3:X02}-{4:X02}-{5:X02}", data[25], data[26], data[27], data[28], data[29], data[30]);

                // The duplicate check comes before the MAC filter, so replies that fail the filter
                // are also recorded and not examined again in this run.
                if (DevFound.Contains(ip))
                    return;

                DevFound.Add(ip);

                if (CalsavexMACs.IsCalsavexMAC(mac))
                {
                    var df = new DeviceFound(IPAddress.Parse(ip));
                    df.DevType = Quasaren.Common.Enums.DeviceType.HNVR7k;
                    df.Port = port;
                    df.FirmwareVersion = "";
                    df.MacAddress = mac;
                    df.DevType = Quasaren.Common.Enums.DeviceType.HNVR7k;
                    df.Dns = "";
                    // Keeps only printable ASCII (32-126), which removes zero padding and control
                    // bytes from the name.
                    df.Name = new string(name.Where(c => c < 127 && c > 31).ToArray());

                    var args = new DeviceSearchEventArgs(df);
                    OnDeviceFound(args);

                    args.DeviceInfo.State = DetectigState.IdentificationOK;
                    OnDeviceUpdateInfo(args);
                }

            }
        }

        public override bool Start()
        {
            // DevFound is a public field and can be set to null from outside, so it is recreated
            // before clearing.
            if (DevFound == null)
                DevFound = new List<string>();

            DevFound.Clear();

            return base.Start();
        }

    }
}
