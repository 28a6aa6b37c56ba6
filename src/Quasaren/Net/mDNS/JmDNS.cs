using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Quasaren.Net.mDNS
{
    /// <summary>
    /// A resource record of a DNS message: owner name, type, class and time to live.
    /// </summary>
    public class DNSRecord
    {
        public string Name;
        public int Type;
        public int Clazz;
        public int Ttl;
        public byte[] Data;
        /// <summary>The name a PTR record points at (a service's instance), else null.</summary>
        public string Target;

        public DNSRecord(string name, int type, int clazz, int ttl, byte[] data)
        {
            Name = name;
            Type = type;
            Clazz = clazz;
            Ttl = ttl;
            Data = data ?? new byte[0];
        }
    }

    /// <summary>
    /// A text record. A TXT record (type 16) holds length-prefixed strings; a record of another type
    /// (the encoders' command record, type 50) holds the text as it stands.
    /// </summary>
    public class Text : DNSRecord
    {
        public const int TYPE_TXT = 16;

        public Text(string name, int type, int clazz, int ttl, byte[] data)
            : base(name, type, clazz, ttl, data)
        {
        }

        public string TextValue
        {
            get
            {
                if (Type != TYPE_TXT)
                    return Encoding.ASCII.GetString(Data);
                var sb = new StringBuilder();
                for (int i = 0; i < Data.Length; i += 1 + Data[i])
                    sb.Append(Encoding.ASCII.GetString(Data, i + 1, Math.Min(Data[i], Data.Length - i - 1)));
                return sb.ToString();
            }
        }
    }

    /// <summary>
    /// A DNS message as received; answers in the order the sender wrote them.
    /// </summary>
    public class DNSIncoming
    {
        public List<DNSRecord> answers = new List<DNSRecord>();
        public bool IsResponse;

        public DNSIncoming(byte[] packet)
        {
            int pos = 12;
            IsResponse = (packet[2] & 0x80) != 0;
            int questions = ReadUInt16(packet, 4);
            int answerCount = ReadUInt16(packet, 6);
            for (int i = 0; i < questions; i++)
            {
                ReadName(packet, ref pos);
                pos += 4;
            }
            for (int i = 0; i < answerCount; i++)
            {
                string name = ReadName(packet, ref pos);
                int type = ReadUInt16(packet, pos);
                int clazz = ReadUInt16(packet, pos + 2) & 0x7FFF;
                int ttl = (int)((uint)ReadUInt16(packet, pos + 4) << 16 | (uint)ReadUInt16(packet, pos + 6));
                int length = ReadUInt16(packet, pos + 8);
                pos += 10;
                byte[] data = new byte[length];
                Array.Copy(packet, pos, data, 0, length);
                int at = pos;
                pos += length;
                if (type == Text.TYPE_TXT || type == 50)
                    answers.Add(new Text(name, type, clazz, ttl, data));
                else
                    answers.Add(new DNSRecord(name, type, clazz, ttl, data) { Target = type == 12 ? ReadName(packet, ref at) : null });
            }
        }

        static int ReadUInt16(byte[] p, int pos) => p[pos] << 8 | p[pos + 1];

        /// <summary>Reads a name, following compression pointers.</summary>
        static string ReadName(byte[] p, ref int pos)
        {
            var labels = new List<string>();
            int next = -1;
            int i = pos;
            for (int jumps = 0; jumps < 64; jumps++)
            {
                int len = p[i];
                if (len == 0) { i++; break; }
                if ((len & 0xC0) == 0xC0)
                {
                    if (next < 0) next = i + 2;
                    i = (len & 0x3F) << 8 | p[i + 1];
                    continue;
                }
                labels.Add(Encoding.UTF8.GetString(p, i + 1, len));
                i += 1 + len;
            }
            pos = next >= 0 ? next : i;
            return string.Join(".", labels);
        }
    }

    /// <summary>
    /// The service that answered: the address the answer came from and the answer itself.
    /// </summary>
    public class ServiceInfo
    {
        public string Type;
        /// <summary>The service's instance name (the PTR answer's target without the type).</summary>
        public string Name;
        public IPAddress Address;
        public DNSIncoming IcomingPacket;
    }

    public class ServiceEvent : EventArgs
    {
        public ServiceInfo Info;
        public string Type => Info?.Type;
        public string Name => Info?.Name;

        public ServiceEvent(ServiceInfo info)
        {
            Info = info;
        }
    }

    public interface IServiceListener
    {
        void ServiceAdded(object event_sender, ServiceEvent event_Renamed);
        void ServiceRemoved(object event_sender, ServiceEvent event_Renamed);
        void ServiceResolved(object event_sender, ServiceEvent event_Renamed);
    }

    /// <summary>
    /// Multicast DNS (RFC 6762) on one local interface: Refresh asks 224.0.0.251:5353 for the
    /// services listened to (PTR questions), with AdditionalRR in the additional section, and each
    /// response naming such a service goes to its listeners' ServiceAdded.
    /// </summary>
    public class JmDNS
    {
        public const int MDNS_PORT = 5353;
        public static readonly IPAddress GROUP = IPAddress.Parse("224.0.0.251");

        public List<DNSRecord> AdditionalRR = new List<DNSRecord>();

        readonly IPAddress localAddress;
        readonly string name;
        readonly List<KeyValuePair<string, IServiceListener>> listeners = new List<KeyValuePair<string, IServiceListener>>();
        UdpClient socket;
        Thread receiver;

        public JmDNS(IPAddress address, string name)
        {
            localAddress = address;
            this.name = name;
            try
            {
                socket = new UdpClient(AddressFamily.InterNetwork);
                socket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                socket.Client.Bind(new IPEndPoint(IPAddress.Any, MDNS_PORT));
                try
                {
                    socket.JoinMulticastGroup(GROUP, address);
                    socket.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, address.GetAddressBytes());
                }
                catch (SocketException)
                {
                    // An interface without multicast still gets the answers sent to it directly.
                }
                receiver = new Thread(Receive) { IsBackground = true, Name = "mDNS " + address };
                receiver.Start();
            }
            catch (SocketException)
            {
                socket?.Close();
                socket = null;
            }
        }

        public bool IsInitialized => socket != null;

        public void AddServiceListener(string type, IServiceListener listener)
        {
            lock (listeners)
                listeners.Add(new KeyValuePair<string, IServiceListener>(type.TrimEnd('.'), listener));
        }

        public void UnregisterAllServices()
        {
            lock (listeners)
                listeners.Clear();
        }

        /// <summary>Sends the query for every service listened to.</summary>
        public void Refresh()
        {
            if (socket == null)
                return;
            List<string> types = new List<string>();
            lock (listeners)
                foreach (var l in listeners)
                    if (!types.Contains(l.Key)) types.Add(l.Key);

            var packet = new List<byte>();
            packet.AddRange(new byte[] { 0, 0, 0, 0 });
            AddUInt16(packet, types.Count);
            AddUInt16(packet, 0);
            AddUInt16(packet, 0);
            AddUInt16(packet, AdditionalRR.Count);
            foreach (string type in types)
            {
                AddName(packet, type);
                AddUInt16(packet, 12);
                AddUInt16(packet, 1);
            }
            foreach (DNSRecord rec in AdditionalRR)
            {
                AddName(packet, rec.Name);
                AddUInt16(packet, rec.Type);
                AddUInt16(packet, rec.Clazz);
                AddUInt16(packet, (rec.Ttl >> 16) & 0xFFFF);
                AddUInt16(packet, rec.Ttl & 0xFFFF);
                AddUInt16(packet, rec.Data.Length);
                packet.AddRange(rec.Data);
            }
            byte[] bytes = packet.ToArray();
            try
            {
                socket.Send(bytes, bytes.Length, new IPEndPoint(GROUP, MDNS_PORT));
            }
            catch (SocketException)
            {
            }
        }

        public void Close()
        {
            UdpClient s = socket;
            socket = null;
            s?.Close();
        }

        void Receive()
        {
            UdpClient s = socket;
            while (s != null && socket != null)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = s.Receive(ref from);
                }
                catch (Exception)
                {
                    return;
                }

                DNSIncoming incoming;
                try
                {
                    incoming = new DNSIncoming(data);
                }
                catch (Exception)
                {
                    continue;
                }
                if (!incoming.IsResponse)
                    continue;

                List<KeyValuePair<string, IServiceListener>> current;
                lock (listeners)
                    current = new List<KeyValuePair<string, IServiceListener>>(listeners);
                foreach (var l in current)
                {
                    if (incoming.answers.Exists(a => string.Equals(a.Name.TrimEnd('.'), l.Key, StringComparison.OrdinalIgnoreCase)))
                    {
                        string target = incoming.answers.Find(a => a.Target != null && string.Equals(a.Name.TrimEnd('.'), l.Key, StringComparison.OrdinalIgnoreCase))?.Target;
                        if (target != null && target.EndsWith("." + l.Key, StringComparison.OrdinalIgnoreCase))
                            target = target.Substring(0, target.Length - l.Key.Length - 1);
                        var info = new ServiceInfo { Type = l.Key, Name = target ?? "", Address = from.Address, IcomingPacket = incoming };
                        l.Value.ServiceAdded(this, new ServiceEvent(info));
                    }
                }
            }
        }

        static void AddUInt16(List<byte> p, int value)
        {
            p.Add((byte)(value >> 8));
            p.Add((byte)value);
        }

        static void AddName(List<byte> p, string name)
        {
            foreach (string label in name.TrimEnd('.').Split('.'))
            {
                byte[] b = Encoding.UTF8.GetBytes(label);
                p.Add((byte)b.Length);
                p.AddRange(b);
            }
            p.Add(0);
        }
    }
}
