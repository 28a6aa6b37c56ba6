/*
 * Drives a family of ONVIF-based cameras and adds HTTP and UDP control on top of the base device.
 * Create clones the caller's address, picks the concrete model class by DeviceType and assigns the
 * address. DoConnect runs the base connect, checks the MAC the device reports, then restarts a
 * background reader that keeps a long-lived HTTP event stream open. DoDisconnect, OnConnectionLost
 * and Dispose stop that reader. The reader turns motion and alarm lines into the motion, input and
 * output flags, the DIO state and frames on every camera, while the public members add streams,
 * switch outputs and broadcast new network settings.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using static Quasaren.Common.Root;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Vss.Devices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Quasaren.Devices.gen
{
    [Serializable]
    abstract public class GenDevice : OnvifDevice.OnvifDevice, IDeviceWeb, IDynamicStreams, IChangeIP
    {
        /// <summary>
        /// Latest motion, alarm-out and alarm-in states read from the event stream; the reader
        /// thread writes them without taking LockObject.
        /// </summary>
        [NonSerialized]
        bool motion1;
        [NonSerialized]
        bool alarm1;
        [NonSerialized]
        bool input1;
        /// <summary>
        /// Reader thread; its loop polls isStateReading, so clearing the flag and joining is how it
        /// is stopped.
        /// </summary>
        [NonSerialized]
        private Thread stateReader;

        public DateTime LastStateQuestionTime { get; set; }
        [NonSerialized]
        private bool isStateReading;

        // FACTORY
        public static GenDevice Create(AddressIP address, DeviceType dt)
        {
            GenDevice device = null;
            // The caller's address is cloned so that setting a default port leaves it untouched;
            // for example, an address with port 0 comes back with port 554. Any DeviceType not in
            // the switch returns null.
            AddressIP addressIP = address.Clone();
            if (addressIP.Port == 0)
                addressIP.Port = 554;
            switch (dt)
            {
                case DeviceType.NVIP_3DN3010HIRH1P:
                    device = new NVIP_3DN3010HIRH1P();
                    break;
                case DeviceType.NVIP_3DN2010DIR1P:
                    device = new NVIP_3DN2010DIR1P();
                    break;
                case DeviceType.NVIP_3DN4010VIRH1P:
                    device = new NVIP_3DN4010VIRH1P();
                    break;
            }
            if (device != null)
                device.Address = addressIP;
            return device;
        }

        /// <summary>
        /// Sets Type and Name from the supported-type dictionary using the same DeviceType the
        /// subclass passes.
        /// </summary>
        public GenDevice(QuasarenObject owner, int channelCount, DeviceType dt) : base(owner, channelCount)
        {
            Type = dt;
            Name = Common.Base.Devices.DeviceTypeSupported.Dictionary[dt];
        }

        protected override ReturnCode DoConnect()
        {
            ReturnCode rt = base.DoConnect();
            if (rt != ReturnCode.ConnectSuccess)
                return rt;

            // Builds the getmac query with the credentials both in the URL and, below, as a
            // NetworkCredential.
            string query = HttpAPI.MakeAddressUrl(Address.GetIP(), (uint)WWWPort) + "/cgi-bin/control/servermac.cgi?"
                      + "id=" + Login.ToString()
                      + "&passwd=" + Password.ToString()
                      + "&action=getmac";
            string answer = HttpAPI.SendRequest(query, new NetworkCredential(Login, Password), 3000, this, null);
            // An empty or missing answer skips the MAC check, so a device that does not answer
            // this query still connects.
            if (!string.IsNullOrEmpty(answer))
            {
                // A MAC that fails the check turns a successful base connect into a refusal before
                // the reader starts.
                if (!CalsavexMACs.IsCalsavexMAC(HttpAPI.ParseValue("mac ", answer)))
                    return ReturnCode.NotCalsavexMAC;
            }
            if (rt == ReturnCode.ConnectSuccess)
            {
                // Stopping before starting means a reconnect never leaves two reader threads on
                // the same device.
                StopReadingState();
                StartReadingState();
            }
            return rt;
        }

        protected override ReturnCode DoDisconnect()
        {
            StopReadingState();
            return base.DoDisconnect();
        }

        /// <summary>
        /// Returns true without querying the device, so no profile update happens here.
        /// </summary>
        protected override bool UpdateProfiles()
        {
            return true;
        }

        protected override ICamera CreateDefaultCamera()
        {
            // Passes the current camera count, so the first stream gets 0 and the second gets 1.
            return new GenCamera(this, Count);
        }

        public int Count
        {
            get { return Cameras.Count; }
        }
        public int MaxCount
        {
            get { return 2; }
        }

        public bool AddStream(string name)
        {
            // With Count already at 2, this returns false without creating a camera; the name
            // argument does not change the result.
            if (Count >= MaxCount)
                return false;

            ICamera camera = CreateDefaultCamera();
            if (camera is GenCamera)
            {
                ChannelAdd(camera);
                return true;
            }
            return false;
        }
        public void RemoveStream(ICameraStream stream)
        {
            ChannelRemove(stream);
        }

        internal bool Motion1
        {
            get { return motion1; }
            set { motion1 = value; }
        }
        internal bool Alarm1
        {
            get { return alarm1; }
            set { alarm1 = value; }
        }
        internal bool Input1
        {
            get { return input1; }
            set { input1 = value; }
        }
        /// <summary>
        /// Serialises requests under LockObject with a 400 ms timeout. It returns true only when
        /// the answer holds non-whitespace text, and it logs and returns false if the request
        /// throws.
        /// </summary>
        private bool SendPacket(string packet, ref string answer)
        {
            try
            {
                lock (LockObject)
                {
                    answer = HttpAPI.SendRequest(packet, new NetworkCredential(Login, Password), 400, null, null);
                    return !string.IsNullOrWhiteSpace(answer);
                }
            }
            catch (Exception e)
            {
                LogSystemObject.AddLogException("Gen SendPacket: " + packet + ";" + e.Message);
            }
            return false;
        }
        /// <summary>
        /// Plain substring match: "motion1 = on" sets val to true, "motion1 = off" sets it to
        /// false, and both return true. A line with neither text leaves val unchanged and returns
        /// false.
        /// </summary>
        private bool GetState(string answer, string eventName, ref bool val)
        {
            if (answer.IndexOf(eventName + " = on") > -1)
            {
                val = true;
                return true;
            }
            if (answer.IndexOf(eventName + " = off") > -1)
            {
                val = false;
                return true;
            }
            return false;
        }
        private void StartReadingState()
        {
            stateReader = new Thread(AskForState);
            stateReader.IsBackground = true;
            isStateReading = true;
            stateReader.Start();
        }
        private void StopReadingState()
        {
            // Join blocks until AskForState sees the cleared flag, which can take as long as a
            // pending read or request.
            isStateReading = false;
            stateReader?.Join();
            stateReader = null;
        }
        /// <summary>
        /// Runs as a small state machine over the three locals: with no response it opens the event
        /// request, with a response but no reader it wraps the stream, and otherwise it reads one
        /// line per pass.
        /// </summary>
        private void AskForState()
        {
            Stream stream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            string s = "";
            // The event stream is decoded with code page 1252.
            Encoding enc = Encoding.GetEncoding(1252);
            DateTime start = DateTime.Now;
            while (isStateReading && State == DeviceIPState.Connecting)                 // Подождем соединения устройства
            {
                if ((DateTime.Now - start).TotalSeconds > 3)                            // Если соединение так и не установилось - выходим, чтоб освободить поток
                    break;
                Thread.Sleep(100);
            }
            // The loop runs only while the device is Connected, so if the wait above ends in
            // another state the thread finishes at once.
            while (isStateReading && State == DeviceIPState.Connected)
            {
                try
                {
                    if (response == null)
                    {
                        response = HttpAPI.GetResponse(HttpAPI.MakeAddressUrl(Address.GetIP(), (uint)WWWPort) + "/cgi-bin/control/requestevent.cgi?"
                                                + "id=" + Login
                                                + "&passwd=" + Password
                                                + "&action=getevent"
                                                + "&eventtype=all", new NetworkCredential(Login, Password), 4000);
                        // A failed request waits one second before the next pass tries again.
                        if (response == null)
                            Thread.Sleep(1000);
                    }
                    else if (sr == null)
                    {
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            stream = response.GetResponseStream();
                            sr = new StreamReader(stream, enc);
                        }
                    }
                    else
                    {
                        s = sr.ReadLine();
                        // End of stream is thrown on purpose so the catch below releases
                        // everything and the next pass reopens the request.
                        if (s == null)
                            throw new IOException();
                        bool b = false;
                        if (!string.IsNullOrEmpty(s))
                        {
                            // Each line is matched against motion1, then alarmin1, then alarmout1,
                            // and only the first match is used.
                            if (GetState(s, "motion1", ref b))
                            {
                                motion1 = b;
                                // Every "on" line adds a motion frame to each camera under
                                // LockObject; "off" lines only clear the flag.
                                if (motion1)
                                    lock (LockObject)
                                        foreach (ICamera cam in Cameras)
                                            ((GenCamera)cam).AddMotionFrame();              // assign motion to channel
                            }
                            else
                            if (GetState(s, "alarmin1", ref b))
                            {
                                // Changes are forwarded only when a DIO input exists, but the flag
                                // is updated either way.
                                if (input1 != b && DIO != null && DIO.Inputs.Count > 0)
                                    SetInputStat(0, b);
                                input1 = b;
                            }
                            else
                            if (GetState(s, "alarmout1", ref b))
                            {
                                // Same as the input case, for the first DIO output.
                                if (alarm1 != b && DIO != null && DIO.Outputs.Count > 0)
                                    SetOutputStat(0, b);
                                alarm1 = b;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Closes and nulls the reader, stream and response so that, after the 500 ms
                    // pause, the next pass starts a new request from scratch.
                    if (sr != null)
                    {
                        sr.Close();
                        sr = null;
                    }
                    if (stream != null)
                    {
                        stream.Close();
                        stream = null;
                    }
                    if (response != null)
                    {
                        response.Close();
                        response = null;
                    }
                    Thread.Sleep(500);
                }
                Thread.Sleep(10);
            }

            // Final release when the loop ends; errors during closing are ignored.
            try
            {
                if (sr != null)
                    sr.Close();
                if (stream != null)
                    stream.Close();
                if (response != null)
                    response.Close();
            }
            catch (Exception)
            {
            }
            // Cleared here as well so the flag also reads false when the thread stops on its own.
            isStateReading = false;
        }

        /// <summary>
        /// Comparing against the DIO value keeps a repeated state from firing again. On a real
        /// change the DIO state is updated first and then every camera gets an input frame.
        /// </summary>
        private void SetInputStat(int inputNb, bool state)
        {
            if (DIO.Inputs[inputNb].Value != state)
            {
                UpdateInputState(inputNb, state);
                foreach (ICamera cam in Cameras)
                    ((GenCamera)cam).AddIOFrameIn(state, inputNb);
            }
        }
        /// <summary>
        /// Mirrors SetInputStat for outputs and adds an output frame to each camera.
        /// </summary>
        private void SetOutputStat(int outputNb, bool state)
        {
            if (DIO.Outputs[outputNb].Value != state)
            {
                UpdateOutputState(outputNb, state);
                foreach (ICamera cam in Cameras)
                    ((GenCamera)cam).AddIOFrameOutput(state, outputNb);
            }
        }

        public override bool SetOutputOnDevice(int ch, bool state)
        {
            string answer = string.Empty;
            // The state goes out as 0 or 1; for example, ch 1 and true give "&OUT_ALARM1=1".
            bool sent = SendPacket(HttpAPI.MakeAddressUrl(Address.GetIP(), (uint)WWWPort) + "/httpapi/SetState?"
                                            + "action=setoutput"
                                            + "&OUT_ALARM" + ch.ToString() + "=" + (Convert.ToInt16(state)).ToString()
            , ref answer);
            // Reports only that a non-blank answer came back, not what it said.
            return sent;
        }

        protected override void Dispose(bool disposing)
        {
            // The reader is stopped before base teardown so it no longer reads the device state or
            // cameras.
            StopReadingState();
            base.Dispose(disposing);
        }

        protected override void OnConnectionLost(DeviceIPEventArgs e)
        {
            // Stops the reader before the base handles the lost connection.
            StopReadingState();
            base.OnConnectionLost(e);
        }

        protected override bool UpdateDeviceInfo()
        {
            // Returns true without querying the device.
            return true;
        }

        public void SendToNetwork(string Address, int udpPort, byte[] msg)
        {
            // The parameter named Address hides the device's Address property inside this method.
            IPEndPoint target = new IPEndPoint(IPAddress.Parse(Address), udpPort);
            IPAddress[] localAddresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            // Sends the same datagram once from each local IPv4 address, bound to an ephemeral
            // port, so it leaves by every interface. IPv6 addresses are skipped and send errors
            // are ignored.
            foreach (IPAddress local in localAddresses)
            {
                if (local.AddressFamily != AddressFamily.InterNetwork)
                    continue;
                IPEndPoint localEndPoint = new IPEndPoint(new IPAddress(local.GetAddressBytes()), 0);
                UdpClient client = null;
                try
                {
                    client = new UdpClient(localEndPoint);
                    client.Send(msg, msg.Length, target);
                }
                catch (Exception)
                {
                }
                if (client != null)
                    client.Close();
            }
        }

        /// <summary>
        /// Builds one fixed-layout packet from mac, setLogin, setPassword, DHCP, ip, mask and gate
        /// and broadcasts it to port 2999.
        /// </summary>
        public void ChangeIP(string mac, bool setIP, string ip, string mask, bool setGate, string gate, bool setDHCP, bool NewDHCP, string DHCP, bool setDNS, string DNS, string DNS2, string model, string proj, string name, string trigport, string slaveIP, string setLogin, string setPassword, bool setPort, string httpPort, string serial, string oldIP, ulong devULL, char WHATCAM, string deviceId)
        {
            byte[] header = { 0x82, 0x01, 0xF2, 0x02, 0x00, 0x7E, 0x00, 0x00 };
            byte[] macBytes = Encoding.ASCII.GetBytes(mac);
            byte[] macPadding = new byte[3];
            byte[] loginBytes = Encoding.ASCII.GetBytes(setLogin);
            // Fields are padded with zero bytes to a fixed width. A value longer than its field
            // makes the size negative and the allocation throws, so nothing is sent.
            byte[] loginPadding = new byte[20 - setLogin.Length];

            byte[] hash;
            using (MD5 md5 = MD5.Create())
                hash = md5.ComputeHash(Encoding.ASCII.GetBytes(setLogin + ":" + setPassword));
            StringBuilder hex = new StringBuilder();
            foreach (byte b in hash)
                hex.Append(b.ToString("x2"));
            byte[] hashBytes = Encoding.ASCII.GetBytes(hex.ToString());
            // The 32 hex characters leave 34 - 32 = 2 bytes here; the first holds the address mode
            // and the second stays zero.
            byte[] modeBytes = new byte[34 - hashBytes.Length];
            // "Fixed IP" gives mode 1, and any other text, including "Dynamic IP" from GenSearch,
            // gives 2.
            modeBytes[0] = (byte)(DHCP == "Fixed IP" ? 1 : 2);

            byte[] ipBytes = Encoding.ASCII.GetBytes(ip);
            byte[] ipPadding = new byte[16 - ip.Length];
            byte[] maskBytes = Encoding.ASCII.GetBytes(mask);
            byte[] maskPadding = new byte[16 - mask.Length];
            byte[] gateBytes = Encoding.ASCII.GetBytes(gate);
            byte[] gatePadding = new byte[20 - gate.Length];

            List<byte> packet = new List<byte>();
            packet.AddRange(header);
            packet.AddRange(macBytes);
            packet.AddRange(macPadding);
            packet.AddRange(loginBytes);
            packet.AddRange(loginPadding);
            packet.AddRange(hashBytes);
            packet.AddRange(modeBytes);
            packet.AddRange(ipBytes);
            packet.AddRange(ipPadding);
            packet.AddRange(maskBytes);
            packet.AddRange(maskPadding);
            packet.AddRange(gateBytes);
            packet.AddRange(gatePadding);

            SendToNetwork("255.255.255.255", 2999, packet.ToArray());
        }
    }
}
