using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Quasaren.Net.WsDiscovery.Client.Messages;
using Quasaren.Net.WsDiscovery.Server;
using Xunit;
using QuasarenServerEngine = Quasaren.Net.QuasarenServer.QuasarenServer_Engine.QuasarenServer;

namespace Quasaren.Tests.QuasarenServer
{
    public class DiscoveryTests
    {
        static string Probe(string id, string types) =>
            "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:a=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\" " +
            "xmlns:d=\"http://schemas.xmlsoap.org/ws/2005/04/discovery\" xmlns:dn=\"http://www.onvif.org/ver10/network/wsdl\">" +
            "<s:Header><a:MessageID>" + id + "</a:MessageID><a:To>urn:schemas-xmlsoap-org:ws:2005:04:discovery</a:To>" +
            "<a:Action>http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe</a:Action></s:Header>" +
            "<s:Body><d:Probe><d:Types>" + types + "</d:Types></d:Probe></s:Body></s:Envelope>";

        [Fact]
        public void ProbeForVideoTransmittersIsAnsweredWithTheServersMatch()
        {
            var server = new DeviceDiscoveryServer(new ProbeMatch
            {
                Types = "dn:NetworkVideoTransmitter",
                Scopes = "onvif://www.onvif.org/hardware/QuasarenServer",
                XAddr = "http://127.0.0.1/onvif/device_service",
                MetadataVersion = "1"
            });
            server.Open();
            using (var client = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                try
                {
                    client.Client.ReceiveTimeout = 3000;
                    var to = new IPEndPoint(IPAddress.Loopback, DeviceDiscoveryServer.DiscoveryPort);
                    byte[] other = Encoding.UTF8.GetBytes(Probe("urn:uuid:1", "dn:NetworkVideoDisplay"));
                    client.Send(other, other.Length, to);
                    byte[] probe = Encoding.UTF8.GetBytes(Probe("urn:uuid:2", "dn:NetworkVideoTransmitter"));
                    client.Send(probe, probe.Length, to);

                    IPEndPoint from = null;
                    string answer = Encoding.UTF8.GetString(client.Receive(ref from));
                    // The probe for another type gets no answer, so the first answer is for the second probe.
                    Assert.Contains("RelatesTo>urn:uuid:2<", answer);
                    Assert.Contains("XAddrs>http://127.0.0.1/onvif/device_service<", answer);
                    Assert.Contains("ProbeMatches", answer);
                }
                finally
                {
                    server.Close();
                }
            }
        }

        /// <summary>
        /// The server's discovery answers with the address of a device service on this machine.
        /// </summary>
        [Fact]
        public void ServersAnswerAdvertisesAnAddressOfThisMachine()
        {
            var server = new QuasarenServerEngine();
            server.DiscoveryService.Open();
            using (var client = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                try
                {
                    client.Client.ReceiveTimeout = 3000;
                    byte[] probe = Encoding.UTF8.GetBytes(Probe("urn:uuid:3", "dn:NetworkVideoTransmitter"));
                    client.Send(probe, probe.Length, new IPEndPoint(IPAddress.Loopback, DeviceDiscoveryServer.DiscoveryPort));

                    IPEndPoint from = null;
                    string answer = Encoding.UTF8.GetString(client.Receive(ref from));
                    var host = IPAddress.Parse(new Uri(Regex.Match(answer, "XAddrs>([^<]+)<").Groups[1].Value).Host);
                    var own = NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address);
                    Assert.Contains(host, own);
                }
                finally
                {
                    server.DiscoveryService.Close();
                }
            }
        }
    }
}
