using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Quasaren.Net.WsDiscovery.Client
{
    /// <summary>
    /// WS-Discovery client (the 2005/04 version ONVIF devices speak): Probe multicasts a probe for
    /// ONVIF devices to 239.255.255.250:3702 and then, for a few seconds on a background thread,
    /// reads the ProbeMatches the devices send back; each device not seen before goes into Devices,
    /// which raises Discovered for it.
    /// </summary>
    public class DeviceDiscoveryClient
    {
        public const int DiscoveryPort = 3702;
        /// <summary>
        /// How long the replies to one probe are read.
        /// </summary>
        private const int ListenMilliseconds = 5000;

        static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
        static readonly XNamespace Addressing = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        static readonly XNamespace Discovery = "http://schemas.xmlsoap.org/ws/2005/04/discovery";
        const string ProbeAction = "http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe";
        const string DiscoveryTo = "urn:schemas-xmlsoap-org:ws:2005:04:discovery";
        const string AnonymousReplyTo = "http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous";
        /// <summary>
        /// ONVIF cameras answer a probe for the transmitter type, other ONVIF devices one for the
        /// device service.
        /// </summary>
        static readonly string[][] ProbeTypes =
        {
            new[] { "dn", "http://www.onvif.org/ver10/network/wsdl", "NetworkVideoTransmitter" },
            new[] { "tds", "http://www.onvif.org/ver10/device/wsdl", "Device" }
        };

        private readonly object sync = new object();
        private UdpClient udp;
        private Thread thListen;
        private volatile bool busy;

        public DeviceDiscoveryClient()
        {
        }

        /// <summary>
        /// The devices found since the last Clear.
        /// </summary>
        public DeviceCollection Devices { get; } = new DeviceCollection();

        /// <summary>
        /// Where probes go: the WS-Discovery multicast group unless a setting points it at one host.
        /// </summary>
        public IPEndPoint ProbeEndPoint { get; set; } = new IPEndPoint(IPAddress.Parse("239.255.255.250"), DiscoveryPort);

        /// <summary>
        /// True while the replies to the last probe are being read.
        /// </summary>
        public bool IsBusy => busy;

        /// <summary>
        /// Sends the probes and returns; the replies are read in the background until the listening
        /// time is over or Abort is called.
        /// </summary>
        public void Probe()
        {
            lock (sync)
            {
                Abort();
                UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
                udp = client;
                busy = true;
                try
                {
                    foreach (string[] type in ProbeTypes)
                    {
                        byte[] probe = Encoding.UTF8.GetBytes(CreateProbe(type[0], type[1], type[2]));
                        client.Send(probe, probe.Length, ProbeEndPoint);
                    }
                }
                catch
                {
                    busy = false;
                    client.Close();
                    udp = null;
                    throw;
                }
                thListen = new Thread(() => Listen(client, DateTime.UtcNow.AddMilliseconds(ListenMilliseconds)))
                {
                    IsBackground = true,
                    Name = "WS-Discovery client"
                };
                thListen.Start();
            }
        }

        /// <summary>
        /// Stops reading replies; the devices found so far stay in Devices.
        /// </summary>
        public void Abort()
        {
            lock (sync)
            {
                udp?.Close();
                udp = null;
                if (thListen != null && thListen != Thread.CurrentThread)
                    thListen.Join(2000);
                thListen = null;
                busy = false;
            }
        }

        private void Listen(UdpClient client, DateTime until)
        {
            try
            {
                while (true)
                {
                    int left = (int)(until - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0)
                        break;
                    client.Client.ReceiveTimeout = left;
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] data;
                    try
                    {
                        data = client.Receive(ref from);
                    }
                    catch (SocketException ex) when (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
                    {
                        break;
                    }
                    catch (SocketException ex) when (ex.SocketErrorCode == SocketError.ConnectionReset)
                    {
                        // An ICMP "port unreachable" for a probe sent to a single host.
                        continue;
                    }
                    foreach (DeviceWS device in ReadProbeMatches(data, from))
                        Devices.Add(device);
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
            finally
            {
                if (udp == client)
                    busy = false;
                client.Close();
            }
        }

        private static string CreateProbe(string prefix, string typeNamespace, string type)
        {
            XElement probe = new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "s", Soap),
                new XAttribute(XNamespace.Xmlns + "a", Addressing),
                new XAttribute(XNamespace.Xmlns + "d", Discovery),
                new XAttribute(XNamespace.Xmlns + prefix, typeNamespace),
                new XElement(Soap + "Header",
                    new XElement(Addressing + "Action", new XAttribute(Soap + "mustUnderstand", "1"), ProbeAction),
                    new XElement(Addressing + "MessageID", "urn:uuid:" + Guid.NewGuid()),
                    new XElement(Addressing + "ReplyTo", new XElement(Addressing + "Address", AnonymousReplyTo)),
                    new XElement(Addressing + "To", new XAttribute(Soap + "mustUnderstand", "1"), DiscoveryTo)),
                new XElement(Soap + "Body",
                    new XElement(Discovery + "Probe",
                        new XElement(Discovery + "Types", prefix + ":" + type))));
            return probe.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The devices of a ProbeMatches reply; anything else (a Hello, a probe of another client,
        /// text that is not XML) gives none.
        /// </summary>
        private static IEnumerable<DeviceWS> ReadProbeMatches(byte[] data, EndPoint from)
        {
            XDocument doc;
            try
            {
                doc = XDocument.Parse(Encoding.UTF8.GetString(data));
            }
            catch (System.Xml.XmlException)
            {
                return Enumerable.Empty<DeviceWS>();
            }
            XElement matches = doc.Root?.Element(Soap + "Body")?.Element(Discovery + "ProbeMatches");
            if (matches == null)
                return Enumerable.Empty<DeviceWS>();
            char[] blanks = { ' ', '\t', '\r', '\n' };
            return matches.Elements(Discovery + "ProbeMatch").Select(match => new DeviceWS
            {
                Address = ((string)match.Element(Addressing + "EndpointReference")?.Element(Addressing + "Address"))?.Trim(),
                // A device lists the addresses of its device service; the first is the one used.
                EndPoint = ((string)match.Element(Discovery + "XAddrs") ?? "").Split(blanks, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault(),
                Scopes = ((string)match.Element(Discovery + "Scopes") ?? "").Split(blanks, StringSplitOptions.RemoveEmptyEntries),
                SourceEndPoint = from
            }).ToList();
        }
    }

    /// <summary>
    /// The devices a discovery client has found, each once (by its endpoint reference, or by its
    /// service address when it gives none).
    /// </summary>
    public class DeviceCollection
    {
        private readonly Dictionary<string, DeviceWS> devices = new Dictionary<string, DeviceWS>();

        /// <summary>
        /// Raised once for each device found since the last Clear.
        /// </summary>
        public event EventHandler<DeviceEventArgs> Discovered;

        /// <summary>
        /// Forgets the found devices, so the next probe reports them again.
        /// </summary>
        public void Clear()
        {
            lock (devices)
                devices.Clear();
        }

        internal void Add(DeviceWS device)
        {
            string key = !string.IsNullOrEmpty(device.Address) ? device.Address : device.EndPoint;
            if (key == null)
                return;
            lock (devices)
            {
                if (devices.ContainsKey(key))
                    return;
                devices.Add(key, device);
            }
            Discovered?.Invoke(this, new DeviceEventArgs(device));
        }
    }

    public class DeviceEventArgs : EventArgs
    {
        public DeviceEventArgs(DeviceWS device)
        {
            Device = device;
        }

        public DeviceWS Device { get; }
    }

    /// <summary>
    /// A device as its ProbeMatch describes it: the address of its device service (EndPoint), its
    /// scopes, and where the reply came from.
    /// </summary>
    public class DeviceWS
    {
        internal string Address { get; set; }
        public string EndPoint { get; internal set; }
        public string[] Scopes { get; internal set; }
        public EndPoint SourceEndPoint { get; internal set; }
    }
}
