/*
 * Parses a device discovery datagram by fixed byte offsets into fields exposed as text or address
 * objects. The constructor copies each field out of the input array, reading bytes up to index 69.
 * IsFrameOk then decides whether the result looks like a valid reply. Properties convert on every
 * read, except Mac, which is built once and cached.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace Quasaren.Devices.Hunt.HuntIP
{
    public class HuntFrame
    {
        public const int SIZE = 71; //size of hunt datagramm.

        byte[] source;
        byte[] header; //IPCam
        byte[] address;
        byte[] mac;
        PhysicalAddress macAddress;
        byte[] netMask;
        byte[] gateWay;
        byte[] dns;
        byte[] cameraName;
        int httpPort;
        string dHcp;
        char whatCam;
        string ip_addr_string;

        public string Header
        {
            get
            {
                return Encoding.ASCII.GetString(header);
            }
        }

        public string Address
        {
            get
            {
                return new IPAddress(address).ToString();
            }
        }

        public IPAddress AddressIp
        {
            get
            {
                return new IPAddress(address);
            }
        }

        public PhysicalAddress Mac
        {
            get
            {
                if (macAddress == null)
                    macAddress = new PhysicalAddress(mac);
                return macAddress;
            }
        }

        public string NetMask
        {
            get
            {
                return new IPAddress(netMask).ToString();
            }
        }

        public string GateWay
        {
            get
            {
                return new IPAddress(gateWay).ToString();
            }
        }

        /// <summary>
        /// Built byte by byte rather than through IPAddress, giving dotted decimal text such as
        /// 192.168.1.1.
        /// </summary>
        public string Dns
        {
            get
            {
                string dns1 = dns[0].ToString();
                string dns2 = dns[1].ToString();
                string dns3 = dns[2].ToString();
                string dns4 = dns[3].ToString();
                return dns1 + '.' + dns2 + '.' + dns3 + '.' + dns4;
            }
        }

        /// <summary>
        /// Strips the zero bytes left after a name shorter than 18 bytes.
        /// </summary>
        public string CameraName
        {
            get
            {
                return Encoding.ASCII.GetString(cameraName).Replace("\0", "");
            }
        }

        public int HttpPort
        {
            get
            {
                return httpPort;
            }
        }

        public string Dhcp
        {
            get
            {
                return dHcp;
            }
        }

        public char Whatcam
        {
            get
            {
                return whatCam;
            }
        }

        public string Ip_addr_string
        {
            get
            {
                return ip_addr_string;
            }
        }

        public override string ToString()
        {
            return Header + "\t" + Address + "\t" + Mac + "\t" + NetMask;
        }

        /// <summary>
        /// input must hold at least 70 bytes; a shorter array throws IndexOutOfRangeException.
        /// Offsets are: header 0-4, IP 10-13, MAC 14-19, mask 20-23, gateway 27-30, name 32-49,
        /// HTTP port text 50-54, DNS 61-64 and address mode 69.
        /// </summary>
        public HuntFrame(byte[] input)
        {
            this.source = input;
            int i;
            int bu;

            this.header = new byte[5];
            for (i = 0; i < 5; i++)
            {
                this.header[i] = input[i];
            }

            this.address = new byte[4];
            for (i = 0; i < 4; i++)
            {
                this.address[i] = input[10 + i];
            }

            this.mac = new byte[6];
            for (i = 0; i < 6; i++)
            {
                this.mac[i] = input[14 + i];
            }

            this.netMask = new byte[4];
            for (i = 0; i < 4; i++)
            {
                this.netMask[i] = input[20 + i];
            }

            this.gateWay = new byte[4];
            for (i = 0; i < 4; i++)
            {
                this.gateWay[i] = input[27 + i];
            }

            this.dns = new byte[4];
            for (i = 0; i < 4; i++)
            {
                this.dns[i] = input[61 + i];
            }

            this.cameraName = new byte[18];

            // Name and port copying stop at the first zero byte, so the rest of each buffer stays
            // zero.
            for (i = 0; i < 18; i++)
            {
                byte bus = input[32 + i];

                if (bus == 0x00)
                    break;
                else
                    this.cameraName[i] = bus;
            }

            var httpPortBytes = new byte[5];
            for (i = 0; i < 5; i++)
            {
                byte bus = input[50 + i];

                if (bus == 0x00)
                    break;
                else
                    httpPortBytes[i] = bus;
            }
            // TryParse leaves httpPort at 0 when the text is not a number; leading spaces, as in a
            // right-aligned port, are accepted.
            Int32.TryParse(Encoding.ASCII.GetString(httpPortBytes), out this.httpPort);

            // Byte 69 equal to zero means a fixed address; any other value means a dynamic one.
            bu = input[69];

            if (bu == 0)
                this.dHcp = "Fixed IP";
            else
                this.dHcp = "Dynamic IP";

            // whatCam is 'H' for every frame, whatever the input holds.
            this.whatCam = 'H';
        }

        /// <summary>
        /// A frame is accepted only when its first five bytes read IPCam and the first IP byte is
        /// non-zero, which rules out 0.x.x.x addresses.
        /// </summary>
        public bool IsFrameOk()
        {
            if (this.Header != "IPCam")
                return false;

            if (this.address[0] == 0)
                return false;

            return true;
        }

    }
}
