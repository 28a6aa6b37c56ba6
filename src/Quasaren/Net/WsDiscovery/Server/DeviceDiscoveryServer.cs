using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Quasaren.Net.WsDiscovery.Client.Messages;

namespace Quasaren.Net.WsDiscovery.Server
{
    /// <summary>
    /// WS-Discovery target service: listens on the discovery port (UDP 3702, multicast group
    /// 239.255.255.250) and answers each Probe whose types it matches with a ProbeMatches message
    /// built from DeviceMatch, sent back to the prober.
    /// </summary>
    public class DeviceDiscoveryServer
    {
        public const int DiscoveryPort = 3702;
        static readonly IPAddress MulticastAddress = IPAddress.Parse("239.255.255.250");

        static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
        static readonly XNamespace Addressing = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        static readonly XNamespace Discovery = "http://schemas.xmlsoap.org/ws/2005/04/discovery";
        const string ProbeAction = "http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe";
        const string ProbeMatchesAction = "http://schemas.xmlsoap.org/ws/2005/04/discovery/ProbeMatches";
        const string AnonymousTo = "http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous";

        readonly string endpoint = "urn:uuid:" + Guid.NewGuid();
        UdpClient udp;
        Thread thListen;
        volatile bool work;

        public DeviceDiscoveryServer(ProbeMatch match)
        {
            DeviceMatch = match;
        }

        public ProbeMatch DeviceMatch { get; set; }

        public bool IsOpen => work;

        public void Open()
        {
            Close();
            udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, DiscoveryPort));
            try
            {
                udp.JoinMulticastGroup(MulticastAddress);
            }
            catch (SocketException)
            {
                // No multicast route (a machine with loopback only): unicast probes are still answered.
            }
            work = true;
            thListen = new Thread(Listen) { IsBackground = true, Name = "WS-Discovery server" };
            thListen.Start();
        }

        public void Close()
        {
            work = false;
            udp?.Close();
            udp = null;
            if (thListen != null && thListen != Thread.CurrentThread)
                thListen.Join(2000);
            thListen = null;
        }

        private void Listen()
        {
            UdpClient client = udp;
            while (work)
            {
                try
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] data = client.Receive(ref from);
                    byte[] answer = Answer(data);
                    if (answer != null)
                        client.Send(answer, answer.Length, from);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (System.Xml.XmlException)
                {
                }
            }
        }

        /// <summary>
        /// The ProbeMatches for a Probe this device matches, or null for any other message.
        /// </summary>
        private byte[] Answer(byte[] data)
        {
            ProbeMatch match = DeviceMatch;
            if (match == null)
                return null;
            XDocument doc = XDocument.Parse(Encoding.UTF8.GetString(data));
            XElement header = doc.Root?.Element(Soap + "Header");
            XElement probe = doc.Root?.Element(Soap + "Body")?.Element(Discovery + "Probe");
            if (header == null || probe == null || (string)header.Element(Addressing + "Action") != ProbeAction)
                return null;
            // Types are compared by local name (the part after the prefix); asking for none matches.
            string[] wanted = ((string)probe.Element(Discovery + "Types") ?? "").Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string[] own = (match.Types ?? "").Split(' ').Select(LocalName).ToArray();
            if (wanted.Any(t => !own.Contains(LocalName(t))))
                return null;

            XElement answer = new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "SOAP-ENV", Soap),
                new XAttribute(XNamespace.Xmlns + "wsa", Addressing),
                new XAttribute(XNamespace.Xmlns + "d", Discovery),
                new XAttribute(XNamespace.Xmlns + "dn", "http://www.onvif.org/ver10/network/wsdl"),
                new XElement(Soap + "Header",
                    new XElement(Addressing + "MessageID", "urn:uuid:" + Guid.NewGuid()),
                    new XElement(Addressing + "RelatesTo", (string)header.Element(Addressing + "MessageID")),
                    new XElement(Addressing + "To", AnonymousTo),
                    new XElement(Addressing + "Action", ProbeMatchesAction)),
                new XElement(Soap + "Body",
                    new XElement(Discovery + "ProbeMatches",
                        new XElement(Discovery + "ProbeMatch",
                            new XElement(Addressing + "EndpointReference", new XElement(Addressing + "Address", endpoint)),
                            new XElement(Discovery + "Types", match.Types),
                            new XElement(Discovery + "Scopes", match.Scopes),
                            new XElement(Discovery + "XAddrs", match.XAddr),
                            new XElement(Discovery + "MetadataVersion", match.MetadataVersion)))));
            return Encoding.UTF8.GetBytes(answer.ToString(SaveOptions.DisableFormatting));
        }

        private static string LocalName(string qname)
        {
            int colon = qname.LastIndexOf(':');
            return colon < 0 ? qname : qname.Substring(colon + 1);
        }
    }
}
