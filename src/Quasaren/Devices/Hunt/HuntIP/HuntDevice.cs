/*
 * Drives an IP video encoder over HTTP and UDP. DoConnect asks the lazily built HuntAdvanceInfo to
 * check the device and rejects a reported MAC that fails the MAC check. It then enables or
 * disables cameras from each stream's mode and reloads the GPIO block. DoDisconnect marks that
 * info unresolved, so the next connect queries the device again. Static helpers build the base URL
 * and issue GET requests that return null on failure. ChangeIP assembles a 74-byte datagram and
 * broadcasts it from each local IPv4 address. CHuntDevice and SHuntDevice differ only in channel
 * count, one and two.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Devices.Hunt.HuntIP.Headers;
using Quasaren.Vss.Devices;
using Quasaren.Vss.Enums;

namespace Quasaren.Devices.Hunt.HuntIP
{
    using Root = global::Quasaren.Common.Root;
    [Serializable]
    public abstract class HuntDevice : VideoEncoderIP, IDeviceWeb, IDynamicStreams, IChangeIP
    {
        /// <summary>
        /// channels is passed to the base unchanged; CHuntDevice uses 1 and SHuntDevice uses 2.
        /// </summary>
        public HuntDevice(Common.Base.QuasarenObject owner, int channels)
            : base(owner, channels)
        {
            Type = DeviceType.HuntIP;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[DeviceType.HuntIP];
            Login = "root";
            Password = "pass";
        }

        /// <summary>
        /// Groups per-device state so InitVar can reset it in one place. Only deviceInfo is
        /// serialized; the other three fields are skipped. After deserialization they are null
        /// until SystemInfo is set again, or until DeviceInfo and GPIO rebuild their objects on
        /// first read.
        /// </summary>
        [Serializable]
        protected class HuntDeviceVar
        {
            internal HuntDeviceInfo deviceInfo;
            [NonSerialized]
            internal SystemHeader systemHeader;
            [NonSerialized]
            internal HuntAdvanceInfo devAdvanceInfo;
            [field: NonSerialized]
            internal HuntGPIO gpio;
        }
        protected HuntDeviceVar varHuntDevice = new();
        [NonSerialized, XmlIgnore]
        public DateTime LastBackAudioStamp = DateTime.Now;

        public static string MakeAddressUrl(AddressIP ip)
        {
            if (ip.Port > 0 && ip.Port != 80)
                return string.Format("http://{0}:{1}", ip.GetAddress(), ip.Port);
            return string.Format("http://{0}", ip.GetAddress());
        }

        /// <summary>
        /// Performs a GET and returns the whole body decoded as Windows-1252 only when the status
        /// is 200 OK. Every other outcome returns null, including other success codes and any
        /// exception. device may be null; then no event is raised and no state is changed.
        /// </summary>
        public static string SendRequest(string url, NetworkCredential user, int timeout, HuntDevice device)
        {
            HttpWebResponse response = null;
            HttpWebRequest request = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout;
                if (user != null)
                    request.Credentials = user;

                request.ServicePoint.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;
                response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    string tmp = "";
                    Encoding enc = Encoding.GetEncoding(1252);
                    using (Stream s = response.GetResponseStream())
                    using (StreamReader strLoader = new StreamReader(s, enc))
                    {
                        tmp = strLoader.ReadToEnd();
                        strLoader.Close();
                        s.Close();
                        return tmp;
                    }
                }
            }
            catch (WebException ex)
            {
                // A 401 answer raises an authorization-failed frame through the device. A failure
                // with no HTTP response, such as a timeout or a refused connection, puts a device
                // that is not Ready back into Ready.
                using (HttpWebResponse response1 = ex.Response as HttpWebResponse)
                {
                    if (response1 != null)
                    {
                        if ((response1.StatusCode == HttpStatusCode.Unauthorized) && (device != null))
                            device.ProcessEventFrame(device, new DataFlowEventArgs(DataFrame.CreateFrame_eAuthorizationFailed()));
                        response1.Close();
                    }
                    else if (device != null && device.State != DeviceIPState.Ready)
                        device.State = DeviceIPState.Ready;
                }
                return null;
            }
            catch (Exception)
            { }
            finally
            {
                // Closes the response on every path, including after the early return inside the
                // using block.
                if (response != null)
                {
                    response.Close();
                    response = null;
                }
            }
            return null;
        }

        /// <summary>
        /// Setting a header also copies it into Stats. A header whose MAC fails the MAC check
        /// disconnects the device, disables it and shows the wrong-MAC text. Setting null only
        /// clears the stored header.
        /// </summary>
        internal SystemHeader SystemInfo
        {
            get => varHuntDevice.systemHeader;
            set
            {
                varHuntDevice.systemHeader = value;
                Stats.systemInfo = value;

                if (value != null && !CalsavexMACs.IsCalsavexMAC(value.MAC))
                {
                    Disconnect();
                    State = DeviceIPState.Disabled;
                    Enabled = false;
                    TextState = DeviceIP.text_WrongAddressMAC;
                }
            }
        }


        /// <summary>
        /// Created on first read and kept in the holder; after deserialization the field is null,
        /// so it is rebuilt here.
        /// </summary>
        internal HuntAdvanceInfo DeviceInfo
        {
            get
            {
                if (varHuntDevice.devAdvanceInfo == null)
                    varHuntDevice.devAdvanceInfo = new HuntAdvanceInfo(this);

                return varHuntDevice.devAdvanceInfo;
            }
        }

        /// <summary>
        /// Same lazy creation as DeviceInfo, bound to this device.
        /// </summary>
        internal HuntGPIO GPIO
        {
            get
            {
                if (varHuntDevice.gpio == null)
                    varHuntDevice.gpio = new HuntGPIO(this);
                return varHuntDevice.gpio;
            }
        }

        /// <summary>
        /// CreateStats below builds HuntDeviceStats, so this cast is non-null whenever the base
        /// stats object came from it.
        /// </summary>
        public new HuntDeviceStats Stats => base.Stats as HuntDeviceStats;

        /// <summary>
        /// Tries to bind each port from rangeBegin up to, but not including, rangeEnd, and returns
        /// the first one that binds. The probe socket is closed, so the port is free again. Returns
        /// 0 when none binds. Example: range 5000 to 5003 with 5000 taken gives 5001.
        /// </summary>
        public static int GetFreePort(IPAddress localIp, SocketType st, ProtocolType pt, int rangeBegin, int rangeEnd)
        {
            int resultPort = 0;
            for (int port = rangeBegin; port < rangeEnd; port++)
            {
                IPEndPoint hostLocalEndPoint = new IPEndPoint(localIp, port);
                Socket clientHelper = new Socket(AddressFamily.InterNetwork, st, pt);
                try
                {
                    clientHelper.Bind(hostLocalEndPoint);
                    resultPort = port;
                    break;
                }
                catch (SocketException)
                {
                    continue;
                }
                finally
                {
                    clientHelper.Close();
                }
            }
            return resultPort;
        }

        /// <summary>
        /// Recreates the holder if it is null and clears the cached device info before the base
        /// initialises.
        /// </summary>
        protected override ReturnCode InitVar()
        {
            if (varHuntDevice == null)
                varHuntDevice = new HuntDeviceVar();

            varHuntDevice.deviceInfo = null;
            return base.InitVar();
        }

        /// <summary>
        /// The camera is passed the current camera count, 0 for the first and 1 for the second.
        /// </summary>
        protected override ICamera CreateDefaultCamera()
        {
            return new SHuntCamera(this, Count);
        }

        /// <summary>
        /// A port of 0 is treated as unset and replaced by the HTTP default 80; a null address is
        /// skipped by the null-conditional check.
        /// </summary>
        protected override void OnAddressChanged()
        {
            base.OnAddressChanged();
            if (Address?.Port == 0)
                Address.Port = 80;
        }

        protected override void OnCameraCreated(ICamera cam)
        {
            base.OnCameraCreated(cam);
        }

        protected override ReturnCode DoConnect()
        {
            // The base result is not checked; the outcome depends only on the device check below.
            base.DoConnect();

            // CheckDevice queries the device over HTTP. When it fails, the info is marked
            // unresolved and GeneralError is returned at the end.
            if (DeviceInfo.CheckDevice())
            {
                // An empty MAC is accepted; only a reported MAC that fails the check stops the
                // connect, with Hunt_DeviceMACIncorrect.
                if (!string.IsNullOrEmpty(DeviceInfo.MacAddress))
                {
                    if (!CalsavexMACs.IsCalsavexMAC(DeviceInfo.MacAddress))
                        return ReturnCode.Hunt_DeviceMACIncorrect;
                }

                // A camera matches a stream when its Path equals the stream's channel number as
                // text; for example, channel 1 matches Path "1". Stream mode off disables the
                // camera and any other mode enables it. Streams without multimedia info leave
                // cameras untouched.
                foreach (HuntDeviceInfo.StreamInfo strmI in DeviceInfo.Streams)
                {
                    HuntMultimediaInfo multimedia = strmI.multimedia;
                    if (multimedia != null)
                    {
                        foreach (HuntCamera camera in this.Cameras)
                        {
                            if (camera.Path == strmI.multimedia.channel.ToString())
                            {
                                if (multimedia.streamMode == HStreamMode.off)
                                    camera.IsDisabled = true;
                                else
                                    camera.IsDisabled = false;
                            }
                        }
                    }
                }
                // The GPIO result is ignored, so a failed reload does not fail the connect.
                ReloadGPIO();
                return ReturnCode.OK;
            }
            DeviceInfo.RequestResolve();
            return ReturnCode.GeneralError;
        }

        /// <summary>
        /// Reads every GPIO state, creates the DIO block sized from the device info when it is not
        /// that size yet (the DIO property always gives a block, empty at first), then copies each
        /// output state into it. Any exception gives false.
        /// </summary>
        internal bool ReloadGPIO()
        {
            try
            {
                if (!GPIO.ReloadAll())
                    return false;

                if (DIO.Inputs.Count != DeviceInfo.InputsNum_IO || DIO.Outputs.Count != DeviceInfo.OutputsNum_IO)
                    CreateDIO(DeviceInfo.InputsNum_IO, DeviceInfo.OutputsNum_IO);

                for (int i = 0; i < DeviceInfo.OutputsNum_IO; i++)
                {
                    SetOutputState(i, GPIO.Outputs[i]);
                }
            }
            catch (Exception)
            { return false; }
            return true;
        }

        /// <summary>
        /// Writes only when index i exists in the DIO outputs and the value actually changes. Each
        /// change logs one on or off entry, so a reload with unchanged outputs logs nothing.
        /// </summary>
        private void SetOutputState(int i, bool state)
        {
            if ((DIO.Outputs.Count > i) && DIO.Outputs[i].Value != state)
            {
                DIO.Outputs[i].Value = state;
                string txt = "";
                if (state)
                    txt = StaticTexts.text_OutputOn;
                else
                    txt = StaticTexts.text_OutputOff;

                Root.LogDevice(LogType.Output_State_Changed, Priority.Low, Confirm.NOT_NEEDED, this, null, txt, null);
            }
        }

        /// <summary>
        /// Marks the device info unresolved so a later DoConnect queries the device again, then
        /// stops live video on every camera while holding LockObject.
        /// </summary>
        protected override ReturnCode DoDisconnect()
        {
            base.DoDisconnect();
            DeviceInfo.RequestResolve();
            lock (LockObject)
            {
                foreach (ICamera cam in Cameras)
                    cam.StopLive();
            }
            return ReturnCode.OK;
        }

        protected override Stats CreateStats() => new HuntDeviceStats();

        /// <summary>
        /// The base output state is updated only when the device is connected and accepted the
        /// change through GPIO; otherwise nothing changes locally.
        /// </summary>
        public override void SetOutput(int ch, bool state)
        {
            if (IsConnected && this.GPIO.SetOutput(ch, state))
                base.SetOutput(ch, state);
        }

        /// <summary>
        /// Builds a basic-auth header line from user:password, Base64-encoded from the platform
        /// default encoding. User a with password b gives a:b and the line Authorization:Basic
        /// YTpi.
        /// </summary>
        private string GetHttpBasicAuthHeader(string userName, string userPassword)
        {
            string userData = userName + ":" + userPassword;
            userData = Convert.ToBase64String(Encoding.Default.GetBytes(userData));
            return "Authorization:Basic " + userData;
        }

        /// <summary>
        /// The web port is the device address port, the same value MakeAddressUrl reads.
        /// </summary>
        public override int WWWPort { get => Address.Port; set => Address.Port = value; }
        public int Count => Cameras.Count;
        public int MaxCount => 2;

        /// <summary>
        /// Adds a channel until there are MaxCount (2) cameras. Returns false at the limit or when
        /// the created camera is not a HuntCamera.
        /// </summary>
        public bool AddStream(string name)
        {
            if (Count >= MaxCount)
                return false;
            ICamera tmp = CreateDefaultCamera();
            if (tmp is HuntCamera)
            {
                ChannelAdd(tmp);
                return true;
            }
            return false;
        }

        public void RemoveStream(ICameraStream stream)
        {
            ChannelRemove(stream);
        }

        #region Changing IP Address


        /// <summary>
        /// The back-audio stream and connection exist only at run time and are excluded from both
        /// binary and XML serialization.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        public Stream StreamBackAudio;
        [NonSerialized]
        [XmlIgnore]
        public TcpClient TcpClientBackAudio;

        /// <summary>
        /// Sends msg once from each local IPv4 address, binding a UDP client to that address on an
        /// ephemeral port. A failure on one address is swallowed and the loop moves on. Address
        /// must parse as an IP address, or IPAddress.Parse throws before anything is sent.
        /// </summary>
        public void SendToNetwork(string Address, int udpPort, byte[] msg)
        {
            IPEndPoint iep = new IPEndPoint(IPAddress.Parse(Address), udpPort);
            IPAddress[] addresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            for (int i = 0; i < addresses.Length; i++)
            {
                if (addresses[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    IPEndPoint sendEndPoint = new IPEndPoint(new IPAddress(addresses[i].GetAddressBytes()), 0);
                    UdpClient udp = null;
                    try
                    {
                        udp = new UdpClient(sendEndPoint);
                        IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(Address), udpPort);
                        udp.Send(msg, msg.Length, remoteEP);
                    }
                    catch (Exception) { }
                    if (udp != null)
                        udp.Close();
                }
            }
        }

        /// <summary>
        /// Parses decimal text through a 16-bit integer and truncates it to a byte, so "192" gives
        /// 192 while "300" wraps to 44. Non-numeric text, or text outside the Int16 range, throws.
        /// </summary>
        public byte StringToByte(string s)
        {
            return (byte)Convert.ToInt16(s);
        }

        /// <summary>
        /// Builds a fixed 74-byte datagram carrying the MAC, IP, mask, gateway, HTTP port, DNS and
        /// DHCP settings and broadcasts it to UDP port 4022 on 255.255.255.255. Optional settings
        /// get a flag byte of 0x01 or 0x00, and their value bytes are zeros when the flag is off.
        /// </summary>
        public void ChangeIP(string mac, bool setIP, string ip, string mask, bool setGate, string gate,
            bool setDHCP, bool NewDHCP, string DHCP,
           bool setDNS, string DNS, string DNS2, string model, string proj, string name, string trigport, string slaveIP,
           string setLogin, string setPassword, bool setPort, string httpPort, string serial, string oldIP, ulong devULL, char WHATCAM, string deviceId)
        {
            byte[] fisrt, options, IsStatic, ipBytes, macByteses, ipMask, gws, gw, isGW, camName, one,
              httpPortByteases, space, DNSAddress, DNSAddressByteses, DNS2AddressByteses, DHCPByteases, DHCPByteases1;
            byte[] sendBytes = new byte[74];

            fisrt = new byte[] { 0x50, 0x43, 0x45, 0x64, 0x69, 0x74 };

            if (setIP)
                options = new byte[] { 0x01 };
            else
                options = new byte[1];

            IsStatic = new byte[] { 0x65, 0x74, 0x68, 0x31 };

            // ip must have four dot-separated decimal parts; fewer throws IndexOutOfRangeException
            // and extra parts are ignored. Without setIP, the IP is sent as four zero bytes and
            // the mask below as 255.255.0.0.
            if (setIP)
            {
                string[] ipad = new string[4];
                ipad = ip.Split('.');
                ipBytes = new byte[] { StringToByte(ipad[0]), StringToByte(ipad[1]), StringToByte(ipad[2]), StringToByte(ipad[3]) };
            }
            else
            {
                options = new byte[1];
                ipBytes = new byte[4];
            }

            // mac must be at least 17 characters, with hex pairs at offsets 0, 3, 6, 9, 12 and 15,
            // such as 00:1A:2B:3C:4D:5E. The separator characters are not checked.
            macByteses = new byte[] { Convert.ToByte(mac.Substring(0, 2), 16) , Convert.ToByte(mac.Substring(3, 2), 16)
                    , Convert.ToByte(mac.Substring(6, 2), 16), Convert.ToByte(mac.Substring(9, 2), 16)
                    , Convert.ToByte(mac.Substring(12, 2), 16), Convert.ToByte(mac.Substring(15, 2), 16) };

            if (setIP)
            {
                string[] ipads = new string[4];
                ipads = mask.Split('.');
                ipMask = new byte[] { StringToByte(ipads[0]), StringToByte(ipads[1]), StringToByte(ipads[2]), StringToByte(ipads[3]) };
            }
            else
            {
                ipMask = new byte[] { 0xff, 0xff, 0x00, 0x00 };
            }

            // With setGate, the block is the flag 0x01, the ASCII bytes g and w, then the four
            // gateway bytes; otherwise it is seven zero bytes.
            if (setGate)
            {
                isGW = new byte[] { 0x01 };
                gws = new byte[2];
                gws = Encoding.ASCII.GetBytes("gw");
                string[] GWs = new string[4];
                GWs = gate.Split('.');
                gw = new byte[] { StringToByte(GWs[0]), StringToByte(GWs[1]), StringToByte(GWs[2]), StringToByte(GWs[3]) };
            }
            else
            {
                isGW = new byte[1];
                gws = new byte[2];
                gw = new byte[4];
            }

            one = new byte[1];

            camName = new byte[] {0x4e,0x6f, 0x56, 0x75, 0x73, 0x20, 0x63, 0x61, 0x6d, 0x65, 0x72,0x61,
                                    0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            // Right-aligns the port in five characters with leading spaces, so 80 becomes three
            // spaces then 80. The 74-byte layout holds only when httpPort is 1 to 5 characters: an
            // empty value adds no bytes, and a longer one overflows sendBytes.
            if (httpPort.Length == 1)
                httpPort = "    " + httpPort;
            if (httpPort.Length == 2)
                httpPort = "   " + httpPort;
            if (httpPort.Length == 3)
                httpPort = "  " + httpPort;
            if (httpPort.Length == 4)
                httpPort = " " + httpPort;
            if (setPort)
                httpPortByteases = new byte[] { 0x01 };
            else
                httpPortByteases = new byte[1];
            space = new byte[5];
            space = Encoding.ASCII.GetBytes(httpPort);

            // Both DNS and DNS2 are parsed only when setDNS is true, and then both need four
            // parts.
            if (setDNS)
            {
                DNSAddress = new byte[] { 0x01 };
                string[] DNSs = DNS.Split('.');
                string[] DNS2s = DNS2.Split('.');
                DNSAddressByteses = new byte[] { StringToByte(DNSs[0]), StringToByte(DNSs[1]), StringToByte(DNSs[2]), StringToByte(DNSs[3]) };
                DNS2AddressByteses = new byte[] { StringToByte(DNS2s[0]), StringToByte(DNS2s[1]), StringToByte(DNS2s[2]), StringToByte(DNS2s[3]) };
            }
            else
            {
                DNSAddress = new byte[1];
                DNSAddressByteses = new byte[4];
                DNS2AddressByteses = new byte[4];
            }

            // setDHCP and NewDHCP each become one flag byte, 0x01 for true.
            if (setDHCP)
                DHCPByteases = new byte[] { 0x01 };
            else
                DHCPByteases = new byte[1];

            if (!NewDHCP)
                DHCPByteases1 = new byte[1];
            else
                DHCPByteases1 = new byte[] { 0x01 };

            // The field order fixes the layout: 6 + 1 + 4 + 4 + 6 + 4 + 1 + 2 + 4 + 1 + 18 + 1 + 5
            // + 1 + 5 + 1 + 4 + 4 + 1 + 1 = 74 bytes, exactly the length of sendBytes. A zero byte
            // and five more zero bytes sit between the port text and the DNS flag.
            var list = new System.Collections.Generic.List<byte>();
            list.AddRange(fisrt);
            list.AddRange(options);
            list.AddRange(IsStatic);
            list.AddRange(ipBytes);
            list.AddRange(macByteses);
            list.AddRange(ipMask);
            list.AddRange(isGW);
            list.AddRange(gws);
            list.AddRange(gw);
            list.AddRange(one);
            list.AddRange(camName);
            list.AddRange(httpPortByteases);
            list.AddRange(space);
            list.AddRange(one);
            list.AddRange(new byte[5]);
            list.AddRange(DNSAddress);
            list.AddRange(DNSAddressByteses);
            list.AddRange(DNS2AddressByteses);
            list.AddRange(DHCPByteases);
            list.AddRange(DHCPByteases1);


            // Copies the assembled bytes into the fixed buffer; any shortfall stays zero.
            for (int i = 0; i < list.Count; i++)
            {
                sendBytes[i] = list[i];
            }

            SendToNetwork("255.255.255.255", 4022, sendBytes);
        }

        #endregion
    }

    /// <summary>
    /// Single-channel variant created without an owner.
    /// </summary>
    [Serializable]
    public class CHuntDevice : HuntDevice
    {
        public CHuntDevice()
            : base(null, 1) { }
    }

    /// <summary>
    /// Two-channel variant created without an owner; its overrides only forward to HuntDevice.
    /// </summary>
    [Serializable]
    public class SHuntDevice : HuntDevice, Common.Interfaces.IServerClass
    {
        public SHuntDevice()
            : base(null, 2) { }

        protected override ReturnCode InitVar()
        {
            return base.InitVar();
        }

        protected override ReturnCode DoConnect()
        {
            return base.DoConnect();
        }

        protected override ReturnCode DoDisconnect()
        {
            return base.DoDisconnect();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
