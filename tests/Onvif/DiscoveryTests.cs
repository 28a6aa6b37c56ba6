using System.Collections.Generic;
using System.Net;
using System.Threading;
using Quasaren.Net.Onvif;
using Quasaren.Net.WsDiscovery.Client;
using Quasaren.Net.WsDiscovery.Client.Messages;
using Quasaren.Net.WsDiscovery.Server;
using Xunit;

namespace Quasaren.Tests.Onvif
{
    public class DiscoveryTests
    {
        /// <summary>
        /// The ONVIF search probes (pointed at this machine instead of the multicast group) and a device
        /// answering WS-Discovery (the program's own discovery server) is reported once, with the
        /// address of its device service and its scopes; a second probe does not report it again.
        /// </summary>
        [Fact]
        public void ProbeReportsTheAnsweringDeviceOnce()
        {
            var server = new DeviceDiscoveryServer(new ProbeMatch
            {
                Types = "dn:NetworkVideoTransmitter",
                Scopes = "onvif://www.onvif.org/name/Cam_1  onvif://www.onvif.org/MAC/00-11-22-33-44-55",
                XAddr = "http://127.0.0.1:8080/onvif/device_service",
                MetadataVersion = "1"
            });
            server.Open();
            var discovery = new Discovery { ProbeEndPoint = new IPEndPoint(IPAddress.Loopback, DeviceDiscoveryServer.DiscoveryPort) };
            var found = new List<DeviceWS>();
            var first = new ManualResetEventSlim();
            discovery.Devices.Discovered += (s, e) => { lock (found) found.Add(e.Device); first.Set(); };
            try
            {
                discovery.Probe();
                Assert.True(first.Wait(5000));
                discovery.Probe();
                Thread.Sleep(500);
            }
            finally
            {
                discovery.Abort();
                server.Close();
            }

            DeviceWS device = Assert.Single(found);
            Assert.Equal("http://127.0.0.1:8080/onvif/device_service", device.EndPoint);
            Assert.Equal(new[] { "onvif://www.onvif.org/name/Cam_1", "onvif://www.onvif.org/MAC/00-11-22-33-44-55" }, device.Scopes);
            Assert.Equal(IPAddress.Loopback, ((IPEndPoint)device.SourceEndPoint).Address);
        }
    }
}
