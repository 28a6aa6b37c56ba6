/*
 * Discovers controllers over UDP. For each IPv4 address on Ethernet and Wi‑Fi interfaces it binds
 * a UdpClient, sends a fixed query packet to the configured endpoint and turns each 26‑byte reply
 * into a FoundedControllerDevice. Search holds a lock shared by every instance and reuses the
 * single _udpClient field, so SendPackage must come before ReceivePackage on each address and
 * before the client is closed. Devices are raised through FoundDevice and added to FoundDevices.
 * With an IP argument, Search instead returns only the device whose address matches, and
 * GetInfoController wraps that lookup and uses the host's ARP table to pick among several results.
 */
using SearcherDevices;
using SearcherDevices.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using DeviceSearcher.Interfaces;

namespace DeviceSearcher.DeviceSearchers
{
    public class ControllerSearcher : IDevSearcher
    {
        public event Action<IFoundedNetworkDevice> FoundDevice;
        /// <summary>
        /// Search does not clear this list, so each run appends to what earlier runs found.
        /// </summary>
        public List<IFoundedNetworkDevice> FoundDevices { get; set; }
        public bool IsStop { get => _isStop; }

        private UdpClient _udpClient;
        private IPEndPoint _ipEndPoint;
        /// <summary>
        /// Caps the receive attempts per local address: 512 attempts with a 10 ms pause between
        /// them keep one address busy for at least about 5 seconds when replies keep coming.
        /// </summary>
        private int _askIndex;
        private int _port;
        private int _timeOut;
        /// <summary>
        /// Static, so Search calls on different instances run one at a time.
        /// </summary>
        private static readonly object s_sync = new object();

        private volatile bool _isStop;

        /// <summary>
        /// endIPAddress and port form the destination of the query packet. timeout is in
        /// milliseconds, because it is applied to the socket's ReceiveTimeout and passed on to each
        /// found device.
        /// </summary>
        public ControllerSearcher(IPAddress endIPAddress, int port, int timeout)
        {
            FoundDevices = new List<IFoundedNetworkDevice>();
            _port = port;
            _timeOut = timeout;
            _ipEndPoint = new IPEndPoint(endIPAddress, port);
            _askIndex = 512;
        }

        /// <summary>
        /// Runs a full blocking Search on the calling thread and reports true whatever it finds,
        /// discarding the returned list.
        /// </summary>
        public bool Start()
        {
            Search();
            return true;
        }
        /// <summary>
        /// Only sets the flag exposed through IsStop.
        /// </summary>
        public void Stop()
        {
            _isStop = true;
        }

        /// <summary>
        /// With IP null, every 26-byte reply on every address becomes a device built with the local
        /// address it arrived on, and the accumulated FoundDevices is returned. With IP set,
        /// replies are built without a local address and the search ends at the first one whose
        /// IPAddress equals IP, returning a one-item list, or an empty list if none matches. An
        /// exception outside the per-address handler also yields an empty list.
        /// </summary>
        public List<IFoundedNetworkDevice> Search(string IP = null)
        {
            _udpClient = null;
            try
            {
                lock (s_sync)
                {
                    NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

                    foreach (NetworkInterface networkInterface in networkInterfaces)
                    {
                        // Only Wi-Fi and Ethernet adapters are probed; loopback, tunnel and other
                        // adapter types are skipped.
                        if (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ||
                            networkInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                        {
                            UnicastIPAddressInformationCollection ipAddresses = networkInterface.GetIPProperties().UnicastAddresses;

                            foreach (UnicastIPAddressInformation Ip in ipAddresses)
                            {
                                // Only IPv4 addresses are used as send sources.
                                if (Ip.Address.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    try
                                    {
                                        // SendPackage binds a fresh UdpClient to this address, so
                                        // replies are read on the same socket the query left from.
                                        byte[] packet = GetSearchControllerPacket();
                                        SendPackage(Ip.Address, packet);

                                        int index = 0;
                                        while (index < _askIndex)
                                        {
                                            byte[] answer = ReceivePackage();
                                            // Replies of any other length are ignored but still
                                            // count toward the attempt limit.
                                            if (answer.Length == 26)
                                            {
                                                if (IP == null)
                                                {
                                                    var localIp = Ip.Address.GetAddressBytes();
                                                    // The local address the reply arrived on is passed
                                                    // with the reply, which the IP-filtered branch below
                                                    // omits.
                                                    FoundedControllerDevice foundedControllerDevice = new FoundedControllerDevice(answer, localIp, _port, _timeOut);
                                                    FoundDevice?.Invoke(foundedControllerDevice);

                                                    FoundDevices.Add(foundedControllerDevice);
                                                }
                                                else
                                                {
                                                    FoundedControllerDevice foundedControllerDevice = new FoundedControllerDevice(answer, null, _port, _timeOut);

                                                    if (foundedControllerDevice.IPAddress.Equals(IP))
                                                    {
                                                        // Closed here because this early return skips the
                                                        // close that follows the loop.
                                                        _udpClient.Close(); _udpClient = null;
                                                        _isStop = true;
                                                        return new List<IFoundedNetworkDevice> { foundedControllerDevice };
                                                    }
                                                }
                                            }
                                            // When no reply arrives within _timeOut, Receive
                                            // throws a SocketException, so a quiet network ends
                                            // this address through the catch below rather than by
                                            // reaching the attempt limit.
                                            Thread.Sleep(10);
                                            index++;
                                            _isStop = false;
                                        }

                                        _udpClient.Close(); _udpClient = null;
                                    }
                                    catch (Exception ex)
                                    {
                                        // A receive timeout or socket error ends up here. The
                                        // client is closed and break abandons this interface's
                                        // remaining addresses, so the search moves on to the next
                                        // interface.
                                        Debug.WriteLine(ex.Message);
                                        if (_udpClient != null)
                                        {
                                            _udpClient.Close(); _udpClient = null;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    _isStop = true;
                    // When IP was given but never matched, an empty list is returned rather than
                    // FoundDevices.
                    return IP == null ? FoundDevices : new List<IFoundedNetworkDevice>();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                if (_udpClient != null)
                {
                    _udpClient.Close(); _udpClient = null;
                }
                return new List<IFoundedNetworkDevice>();
            }
        }
        // Find Contoller By IP
        public IFoundedNetworkDevice GetInfoController(string ip)
        {
            // When more than one device comes back, the host's ARP table picks the one whose Mac
            // equals the entry for ip; that gives null if no device matches, while with no ARP
            // entry the first result is returned.
            var foundDevices = Search(ip);

            if (foundDevices.Count > 1)
            {
                var foundMac = FindMac(ip);
                if (foundMac != null)
                    return foundDevices.Where(x => x.Mac.SequenceEqual(foundMac)).FirstOrDefault();
            }
            return foundDevices.FirstOrDefault();
        }

        private void SendPackage(IPAddress fromAddress, byte[] package)
        {
            // Port 0 lets the system choose a free source port on the given address. The new
            // client replaces _udpClient, which ReceivePackage then reads from.
            IPEndPoint ipeLocalEndPoint = new IPEndPoint(fromAddress, 0);
            _udpClient = new UdpClient(ipeLocalEndPoint);
            _udpClient.Send(package, package.Length, _ipEndPoint);
        }
        private byte[] ReceivePackage()
        {
            // Passing a local variable keeps _ipEndPoint unchanged, since Receive assigns the
            // sender's endpoint to its ref argument.
            var ipeLocalEndPoint = _ipEndPoint;
            _udpClient.Client.ReceiveTimeout = _timeOut;
            return _udpClient.Receive(ref ipeLocalEndPoint);
        }
        /// <summary>
        /// Returns a new array on each call, holding the fixed query sent from every local address.
        /// </summary>
        private byte[] GetSearchControllerPacket()
        {
            return new byte[8] { 0x53, 0x0d, 0x01, 0x02, 0xdf, 0xdf, 0x45, 0x0d };
        }
        /// <summary>
        /// Matches ip against the ARP entries as an exact string and returns null when none
        /// matches.
        /// </summary>
        private static byte[] FindMac(string ip)
        {
            var ipMacs = ObtainIPMacs();

            var foundIpMac = ipMacs.FirstOrDefault(x => x.IP == ip);

            return foundIpMac != null ? Parse(foundIpMac.Mac) : null;
        }

        private static List<IPMac> ObtainIPMacs()
        {
            var ipMacs = new List<IPMac>();

            string[] args;

            try
            {
                var arpResult = GetARPResult();

                // Splitting on both CR and LF leaves empty strings between them, which the check
                // below skips.
                var lines = arpResult.Split(new char[] { '\n', '\r' });

                foreach (var line in lines)
                {
                    if (!String.IsNullOrEmpty(line))
                    {
                        args = line.Split(new char[] { ' ', '\t' }).Where(piece => !String.IsNullOrEmpty(piece)).ToArray();

                        if (args.Length == 3)
                        {
                            ipMacs.Add(new IPMac(args[0], args[1]));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are only logged; any entries parsed before the failure are still
                // returned.
                Debug.WriteLine(e);
            }

            return ipMacs;
        }
        /// <summary>
        /// Runs "arp -a" without a window and reads all of its standard output; returns an empty
        /// string if the process can't be started or read.
        /// </summary>
        private static string GetARPResult()
        {
            Process p = null;
            var output = string.Empty;

            try
            {
                p = Process.Start(new ProcessStartInfo("arp", "-a")
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                });

                output = p.StandardOutput.ReadToEnd();

                p.Close();
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
            }
            finally
            {
                if (p != null)
                    p.Close();
            }

            return output;
        }

        /// <summary>
        /// Expects dash-separated hex octets, so "AA-BB-CC-DD-EE-FF" gives six bytes; a
        /// colon-separated MAC would make Convert.ToByte throw FormatException.
        /// </summary>
        private static byte[] Parse(string mac) => mac.Split('-').Select(x => Convert.ToByte(x, 16)).ToArray();
    }
    /// <summary>
    /// Pairs an ARP IP string with its MAC text, which the constructor upper-cases.
    /// </summary>
    internal class IPMac
    {
        internal IPMac(string ip, string mac)
        {
            IP = ip;
            Mac = mac.ToUpperInvariant();
        }

        internal string IP { get; }
        internal string Mac { get; }

        public override string ToString() => IP + " " + Mac;
    }
}
