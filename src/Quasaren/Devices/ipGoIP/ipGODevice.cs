/*
 * Base device for a family of IP cameras reached over HTTP and RTSP, with every HTTP call built
 * from the device's address, WWWPort, Login and Password. CreateDevice maps a device type to a
 * concrete subclass and fills in defaults, and DoConnect adds a MAC check after the base connect.
 * SetOutputOnDevice rewrites the alarm-port setup to switch the output, and the stream members
 * allow up to two camera streams. ChangeIP builds a fixed-size UDP packet that SendToNetwork
 * broadcasts from each local IPv4 address.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml.Serialization;
using System.Text;
using System.Net.Sockets;

using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using Quasaren.Vss.Devices;

namespace Quasaren.Devices.ipGoIP
{
    [Serializable]
    public abstract class ipGODevice : RtspDev, IDynamicStreams, IChangeIP
    {
        public ipGODevice(QuasarenObject owner, int channels)
            : base(owner, channels)
        {
            // InputsMax and OutputsMax are virtual, so a subclass's counts decide the DIO sizes;
            // the DIO is rebuilt when it is missing or when its input or output count differs, for
            // example a restored DIO with 1 input on a type declaring 0.
            this.RtspPort = 554;
            if (this.DIO == null || this.DIO.Inputs.Count != InputsMax || this.DIO.Outputs.Count != OutputsMax)
                this.CreateDIO(InputsMax, OutputsMax);
        }

        protected override ICamera CreateDefaultCamera()
        {
            // The new camera's id is the current stream count, so the first stream gets 0 and the
            // second gets 1.
            return new ipGOCamera(this, Count);
        }

        public static ipGODevice CreateDevice(AddressIP address, DeviceType devType)
        {
            AddressIP _address = address.Clone();
            // A port of 0 is read as unset and replaced with 80.
            if (_address.Port == 0)
                _address.Port = 80;

            // создаем устройство
            ipGODevice device = null;

            switch (devType)
            {
                case DeviceType.NVIP_2C2001D_PGO: device = new NVIP_2C2001D_PGO(); break;
                case DeviceType.NVIP_2C5005CZ_PGO: device = new NVIP_2C5005CZ_PGO(); break;
                case DeviceType.NVIP_2DN2001D_IR_2PG: device = new NVIP_2DN2001D_IR_2PG(); break;
                case DeviceType.NVIP_2DN3001HIRH_2PGO: device = new NVIP_2DN3001HIRH_2PGO(); break;
                case DeviceType.NVIP_2DN4001VIRH_2PGO: device = new NVIP_2DN4001VIRH_2PGO(); break;

                // The two series types, like any type not listed, leave device null, so null is
                // returned.
                case DeviceType.NVIP_4D_Series: break;
                case DeviceType.NVIP_DN01_Series: break;
            }

            if (device != null)
                device.Address = _address;

            // устанавливаем параметры по умолчанию
            if (device != null)
            {
                // Every created device starts with fixed default credentials and RTSP port 554,
                // which the caller can change afterwards.
                device.Login = "ADMIN";
                device.Password = "1234";
                device.RtspPort = 554;
            }

            // возвращаем результат
            return device;
        }


        /// <summary>
        /// Both default to 0; subclasses override them so the constructor sizes the DIO to match.
        /// </summary>
        protected virtual int InputsMax
        {
            get { return 0; }
        }

        protected virtual int OutputsMax
        {
            get { return 0; }
        }

        // подключение
        protected override ReturnCode DoConnect()
        {

            // выполняем предка
            ReturnCode result = base.DoConnect();
            string apicmd2 = "/cgi-bin/action.fcgi?api=get_setup.system.info";
            // The base result is kept, and the system-info query can only turn it into a
            // rejection: a non-empty reply whose macaddr fails the MAC check returns the rejection
            // code. An empty or failed reply leaves the base result unchanged.
            string answer = HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(base.Address.GetIP(), (uint)WWWPort) + apicmd2.ToString(), new NetworkCredential(Login, Password), 3000, this, null);
            if (!String.IsNullOrEmpty(answer))
            {
                string mac = HttpAPI.ParseValue("macaddr", answer);
                if (!CalsavexMACs.IsCalsavexMAC(mac))
                    return ReturnCode.DeviceIsNotCalsavexDevice;
            }
            return result;
        }

        public override void SetOutput(int ch, bool state)
        {
            // Writes to the device only while connected; otherwise the request is dropped without
            // an error.
            if (this.IsConnected)
                SetOutputOnDevice(ch, state);
        }

        public bool SetOutputOnDevice(int ch, bool state)
        {
            StringBuilder url = new StringBuilder(HttpAPI.MakeAddressUrl(this.Address.GetIP(), (uint)WWWPort));
            url.Append("/cgi-bin/action.fcgi?api=get_setup.event.alarm_port");
            // Switching is read-modify-write: the set call takes every alarm-port field, so the
            // current values are read first and only out_oper is replaced. An empty read reply
            // returns false before anything is sent.
            string alarmPortReply = HttpAPI.SendRequest(url.ToString(),
                new NetworkCredential(this.Login, this.Password),
                2000, this);
            if (String.IsNullOrEmpty(alarmPortReply))
                return false;

            string in_enable = "", in_type = "", in_text = "", out_oper = "", out_mode = "", out_dwell = "";

            in_enable = HttpAPI.ParseValue("in_enable", alarmPortReply);
            in_type = HttpAPI.ParseValue("in_type", alarmPortReply);
            in_text = HttpAPI.ParseValue("in_text", alarmPortReply);
            out_oper = HttpAPI.ParseValue("out_oper", alarmPortReply);
            out_mode = HttpAPI.ParseValue("out_mode", alarmPortReply);
            out_dwell = HttpAPI.ParseValue("out_dwell", alarmPortReply);

            string new_out_oper = "";
            if (state)
                new_out_oper = "useron";

            else
                new_out_oper = "useroff";

            StringBuilder url2 = new StringBuilder(HttpAPI.MakeAddressUrl(this.Address.GetIP(), (uint)WWWPort));
            url2.Append("/cgi-bin/action.fcgi?api=set_setup.event.alarm_port&in_enable=" + in_enable + "&in_type=" + in_type +
                "&in_text=" + in_text + "&out_oper=" + new_out_oper + "&out_mode=" + out_mode + "&out_dwell=" + out_dwell);
            // Carriage returns are stripped from the whole URL, including any carried in the
            // copied values.
            string setReply = HttpAPI.SendRequest(url2.ToString().Replace("\r", ""),
                new NetworkCredential(this.Login, this.Password),
                2000, this);

            if (!String.IsNullOrEmpty(setReply))
            {
                // The timestamp is updated on any non-empty reply, but success also needs the
                // reply to contain "OK".
                timeLastDOSet = DateTime.Now;
                return (setReply.Contains("OK"));
            }
            else
                return false;
        }

        #region IDynamicStreams Members

        public int Count	//количество потоков
        {
            get { return Cameras.Count; }
        }

        public int MaxCount	//максимальное количество потоков
        {
            get
            {

                // Fixed at two streams; AddStream refuses to go past it.
                return 2;
            }
        }

        public bool AddStream(string name)
        {
            // With one stream present a second is added, and a third call returns false. It also
            // returns false when CreateDefaultCamera yields something other than an ipGOCamera.
            if (Count >= MaxCount)
                return false;

            ICamera camera = CreateDefaultCamera();
            if (camera is ipGOCamera)
            {
                ChannelAdd((ICameraStream)camera);
                return true;
            }

            return false;
        }

        // удаление потока
        public void RemoveStream(ICameraStream stream)
        {
            ChannelRemove(stream);
        }

        #endregion

        #region IChangeIP Members

        #region Network util functions

        [NonSerialized]
        private DateTime timeLastDOSet = DateTime.MinValue;

        //Used to send a udp message
        public void SendToNetwork(string Address, int udpPort, byte[] msg)
        {
            IPEndPoint targetEndpoint = new IPEndPoint(IPAddress.Parse(Address), udpPort);

            // Sends once for each IPv4 address of this host, each time from a socket bound to that
            // address with an ephemeral port; a failure on one address is swallowed and the loop
            // goes on to the next.
            IPAddress[] hostIPs = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            for (int i = 0; i < hostIPs.Length; i++)
            {
                if (hostIPs[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    IPEndPoint localEndpoint = new IPEndPoint(new IPAddress(hostIPs[i].GetAddressBytes()), 0);
                    UdpClient receivingUdpClient = null;
                    try
                    {
                        receivingUdpClient = new UdpClient(localEndpoint);
                        IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Parse(Address), udpPort);
                        receivingUdpClient.Send(msg, msg.Length, RemoteIpEndPoint);
                    }
                    catch (Exception)
                    {
                    }
                    // Closed outside the try, so a socket whose Send threw is still released.
                    if (receivingUdpClient != null)
                        receivingUdpClient.Close();
                }
            }


        }

        public void ChangeIP(string mac, bool setIP, string ip, string mask, bool setGate, string gate, bool setDHCP, bool NewDHCP, string DHCP, bool setDNS, string DNS, string DNS2, string model, string proj, string name, string trigport, string slaveIP, string setLogin, string setPassword, bool setPort, string httpPort, string serial, string oldIP, ulong devULL, char WHATCAM, string deviceId)
        {

            byte[] SetDHCP = new byte[1];
            if (setDHCP)
            {
                SetDHCP[0] = 0x11;
            }
            else
            {
                SetDHCP[0] = 0x01;
            }

            byte[] reserved = { 0x04, 0x00, 0x00 };
            // serial must hold at least four colon-separated hex bytes, which form the 4-byte
            // device id; a missing or bad part throws and nothing is sent.
            string[] serialParts = serial.Split(':');
            byte[] deviceid = { Convert.ToByte(serialParts[0], 16), Convert.ToByte(serialParts[1], 16), Convert.ToByte(serialParts[2], 16), Convert.ToByte(serialParts[3], 16) };
            byte[] Magic = { 0x69, 0x54, 0x78, 0x43 };
            byte[] oldip = { };
            byte[] newip = { };
            byte[] reserved1 = { };
            byte[] newipaddress = { };
            byte[] newmask = { };
            byte[] newgateway = { };
            byte[] newlogin = { };
            byte[] newpassword = { };
            byte[] newdnsip = { };
            byte[] olddnsip = { };
            byte[] newgetiptype = { };
            byte[] newhttpport = { };

            // Static addressing fills the address block: old IP, the 6-byte MAC, 10 zero bytes,
            // new IP, mask, gateway, the DNS address twice, one zero byte and the HTTP port as a
            // single byte. Every dotted quad needs four parts of 0–255, and httpPort above 255
            // makes Convert.ToByte throw.
            if (!setDHCP)
            {
                string[] split = oldIP.Split('.');
                oldip = new byte[] { Convert.ToByte(Convert.ToInt16(split[0])), Convert.ToByte(Convert.ToInt16(split[1])), Convert.ToByte(Convert.ToInt16(split[2])), Convert.ToByte(Convert.ToInt16(split[3])) };

                split = mac.Split(':');
                newip = new byte[] { Convert.ToByte(split[0], 16), Convert.ToByte(split[1], 16), Convert.ToByte(split[2], 16), Convert.ToByte(split[3], 16), Convert.ToByte(split[4], 16), Convert.ToByte(split[5], 16) };
                //newip is mac address
                reserved1 = new byte[10];

                split = ip.Split('.');
                newipaddress = new byte[] { Convert.ToByte(Convert.ToInt16(split[0])), Convert.ToByte(Convert.ToInt16(split[1])), Convert.ToByte(Convert.ToInt16(split[2])), Convert.ToByte(Convert.ToInt16(split[3])) };
                split = mask.Split('.');
                newmask = new byte[] { Convert.ToByte(Convert.ToInt16(split[0])), Convert.ToByte(Convert.ToInt16(split[1])), Convert.ToByte(Convert.ToInt16(split[2])), Convert.ToByte(Convert.ToInt16(split[3])) };
                split = gate.Split('.');
                newgateway = new byte[] { Convert.ToByte(Convert.ToInt16(split[0])), Convert.ToByte(Convert.ToInt16(split[1])), Convert.ToByte(Convert.ToInt16(split[2])), Convert.ToByte(Convert.ToInt16(split[3])) };
                split = DNS.Split('.');
                newdnsip = new byte[] { Convert.ToByte(Convert.ToInt16(split[0])), Convert.ToByte(Convert.ToInt16(split[1])), Convert.ToByte(Convert.ToInt16(split[2])), Convert.ToByte(Convert.ToInt16(split[3])) };
                olddnsip = new byte[] { Convert.ToByte(Convert.ToInt16(split[0])), Convert.ToByte(Convert.ToInt16(split[1])), Convert.ToByte(Convert.ToInt16(split[2])), Convert.ToByte(Convert.ToInt16(split[3])) };

                newgetiptype = new byte[1];
                newhttpport = new byte[] { Convert.ToByte(Convert.ToInt16(httpPort)) };
            }
            // getting the packet length
            byte[] Packet = null;
            if (!setDHCP)
            {
                // Zero padding sized so the packet is 124 bytes in both modes: static is 12 header
                // bytes + 42 address bytes + 70 = 124, DHCP is 12 + 112 = 124.
                Packet = new byte[70];
            }
            else
            {
                Packet = new byte[112];
            }
            //add all our components to the packet
            List<byte> temp = new List<byte>();
            temp.AddRange(SetDHCP);
            temp.AddRange(reserved);
            temp.AddRange(deviceid);
            temp.AddRange(Magic);
            temp.AddRange(oldip);
            temp.AddRange(newip);
            temp.AddRange(reserved1);
            temp.AddRange(newipaddress);
            temp.AddRange(newmask);
            temp.AddRange(newgateway);
            temp.AddRange(newdnsip);
            temp.AddRange(olddnsip);
            temp.AddRange(newgetiptype);
            temp.AddRange(newhttpport);
            temp.AddRange(Packet);

            // temp always holds exactly 124 bytes, so this copy fills fullPacket completely.
            byte[] fullPacket = new byte[124];
            for (int x = 0; x < temp.Count; x++)
            {
                fullPacket[x] = temp[x];
            }
            // Goes through SendToNetwork to the limited broadcast address on a fixed UDP port,
            // once per local IPv4 address.
            SendToNetwork("255.255.255.255", 32678, fullPacket);


        }
        #endregion

        #endregion
    }
}
