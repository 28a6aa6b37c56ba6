using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Quasaren.Common.Base.Devices;
using Quasaren.Devices.Welnolio;
using Quasaren.Net.mDNS;
using Xunit;

namespace Quasaren.Tests.Welnolio
{
    /// <summary>
    /// The encoder search (WelnolioSearch over the mDNS of Quasaren.Net.mDNS): an encoder on
    /// 127.0.0.1 answers the service with its PTR record and the TXT record of its settings, and the
    /// search reports the encoder with the name, firmware and RTSP port the TXT record carries.
    /// </summary>
    public class WelnolioSearchTests
    {
        private static void AddName(List<byte> p, string name)
        {
            foreach (string label in name.Split('.'))
            {
                p.Add((byte)label.Length);
                p.AddRange(Encoding.ASCII.GetBytes(label));
            }
            p.Add(0);
        }

        private static void AddRecord(List<byte> p, string name, int type, byte[] data)
        {
            AddName(p, name);
            p.AddRange(new byte[] { 0, (byte)type, 0, 1, 0, 0, 0x0E, 0x10, (byte)(data.Length >> 8), (byte)data.Length });
            p.AddRange(data);
        }

        [Fact]
        public void EncoderAnsweringTheServiceIsReportedWithItsSettings()
        {
            var search = new WelnolioSearch();
            var found = new List<DeviceFound>();
            using (var done = new ManualResetEventSlim())
            {
                search.DeviceFound += (s, e) => { found.Add(e.DeviceInfo); done.Set(); };
                var mdns = new JmDNS(IPAddress.Loopback, "_enc2-video._tcp.local");
                Assert.True(mdns.IsInitialized);
                mdns.AddServiceListener("_enc2-video._tcp.local.", search);

                // The answer: PTR to the instance, then the TXT record with "name=value|..." settings.
                var packet = new List<byte> { 0, 0, 0x84, 0, 0, 0, 0, 2, 0, 0, 0, 0 };
                var ptr = new List<byte>();
                AddName(ptr, "enc1._enc2-video._tcp.local");
                AddRecord(packet, "_enc2-video._tcp.local", 12, ptr.ToArray());
                string settings = "cmd=reply|prod_sname=NVIP-ENC-1|firmware=2.1.4|rtsp_port=8554|web_port=80";
                var txt = new List<byte> { (byte)settings.Length };
                txt.AddRange(Encoding.ASCII.GetBytes(settings));
                AddRecord(packet, "enc1._enc2-video._tcp.local", 16, txt.ToArray());

                using (var encoder = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                    encoder.Send(packet.ToArray(), packet.Count, new IPEndPoint(IPAddress.Loopback, JmDNS.MDNS_PORT));

                bool answered = done.Wait(5000);
                mdns.Close();
                Assert.True(answered);
            }

            DeviceFound device = Assert.Single(found);
            Assert.Equal("NVIP-ENC-1", device.Name);
            Assert.Equal("2.1.4", device.FirmwareVersion);
            Assert.Equal(8554, device.Port);
            Assert.Equal("127.0.0.1", device.Address.ToString());
        }
    }
}
