// Stands in for the NuGet package Zeroconf (ZeroconfResolver.ResolveAsync and the hosts it gives back),
// which isn't served here; the HidSearcher resolves its mDNS services through it. The query is made
// for real by the program's own mDNS code (Quasaren.Net.mDNS.JmDNS): a PTR question for each service
// on every local IPv4 interface, and each host that answers during the scan is given back with the
// key=value pairs of the TXT records of its answer. Compiled into the library, whose JmDNS it uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Quasaren.Net.mDNS;

namespace Zeroconf
{
    /// <summary>A service a host answered: the TXT records of the answer, one dictionary a record.</summary>
    public interface IService
    {
        string Name { get; }
        IReadOnlyList<IReadOnlyDictionary<string, string>> Properties { get; }
    }

    /// <summary>A host that answered, with its services by the name asked for.</summary>
    public interface IZeroconfHost
    {
        string IPAddress { get; }
        IReadOnlyDictionary<string, IService> Services { get; }
    }

    public static class ZeroconfResolver
    {
        class Service : IService
        {
            public string Name { get; set; }
            public List<IReadOnlyDictionary<string, string>> PropertyList = new List<IReadOnlyDictionary<string, string>>();
            public IReadOnlyList<IReadOnlyDictionary<string, string>> Properties => PropertyList;
        }

        class Host : IZeroconfHost
        {
            public string IPAddress { get; set; }
            public Dictionary<string, IService> ServiceMap = new Dictionary<string, IService>();
            public IReadOnlyDictionary<string, IService> Services => ServiceMap;
        }

        /// <summary>Gathers the answers of all the interfaces' queries, one host an address.</summary>
        class Listener : IServiceListener
        {
            readonly Dictionary<string, string> protocols;
            public readonly Dictionary<string, Host> Hosts = new Dictionary<string, Host>();

            public Listener(IEnumerable<string> protocols)
            {
                this.protocols = protocols.ToDictionary(p => p.TrimEnd('.'), p => p, StringComparer.OrdinalIgnoreCase);
            }

            public void ServiceAdded(object event_sender, ServiceEvent e)
            {
                if (e.Info?.Address == null || !protocols.TryGetValue(e.Type, out string protocol))
                    return;
                lock (Hosts)
                {
                    string address = e.Info.Address.ToString();
                    if (!Hosts.TryGetValue(address, out Host host))
                        Hosts[address] = host = new Host { IPAddress = address };
                    if (host.ServiceMap.ContainsKey(protocol))
                        return;
                    var service = new Service { Name = protocol };
                    foreach (DNSRecord record in e.Info.IcomingPacket.answers)
                        if (record.Type == Text.TYPE_TXT)
                            service.PropertyList.Add(ReadProperties(record.Data));
                    host.ServiceMap[protocol] = service;
                }
            }

            public void ServiceRemoved(object event_sender, ServiceEvent e)
            {
            }

            public void ServiceResolved(object event_sender, ServiceEvent e)
            {
            }
        }

        /// <summary>The length-prefixed strings of a TXT record, each "key=value" (a key alone has an empty value).</summary>
        static IReadOnlyDictionary<string, string> ReadProperties(byte[] data)
        {
            var properties = new Dictionary<string, string>();
            for (int i = 0; i < data.Length; i += 1 + data[i])
            {
                string item = Encoding.UTF8.GetString(data, i + 1, Math.Min(data[i], data.Length - i - 1));
                int equals = item.IndexOf('=');
                string key = equals < 0 ? item : item.Substring(0, equals);
                if (key.Length > 0 && !properties.ContainsKey(key))
                    properties[key] = equals < 0 ? "" : item.Substring(equals + 1);
            }
            return properties;
        }

        /// <summary>
        /// Asks for the services (e.g. "_hid2._tcp.local.") on every local IPv4 interface and gives back
        /// the hosts that answered within scanTime (2 s by default).
        /// </summary>
        public static Task<IReadOnlyList<IZeroconfHost>> ResolveAsync(IEnumerable<string> protocols, TimeSpan scanTime = default(TimeSpan),
            CancellationToken cancellationToken = default(CancellationToken))
        {
            List<string> asked = protocols.ToList();
            if (scanTime == default(TimeSpan))
                scanTime = TimeSpan.FromSeconds(2);
            return Task.Run<IReadOnlyList<IZeroconfHost>>(() =>
            {
                var listener = new Listener(asked);
                var queries = new List<JmDNS>();
                try
                {
                    foreach (IPAddress address in Dns.GetHostEntry(Dns.GetHostName()).AddressList.Where(a => a.AddressFamily == AddressFamily.InterNetwork))
                    {
                        var mdns = new JmDNS(address, asked.FirstOrDefault() ?? "");
                        if (!mdns.IsInitialized)
                            continue;
                        queries.Add(mdns);
                        foreach (string protocol in asked)
                            mdns.AddServiceListener(protocol, listener);
                        mdns.Refresh();
                    }
                    cancellationToken.WaitHandle.WaitOne(scanTime);
                }
                finally
                {
                    foreach (JmDNS mdns in queries)
                        mdns.Close();
                }
                lock (listener.Hosts)
                    return listener.Hosts.Values.Cast<IZeroconfHost>().ToList();
            }, cancellationToken);
        }
    }
}
