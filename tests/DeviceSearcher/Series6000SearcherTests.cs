using System.Collections.Generic;
using System.Net;
using DeviceSearcher.DeviceSearchers;
using DeviceSearcher.Enums;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Config.Config_GUI;
using SearcherDevices;
using SearcherDevices.Enums;
using SearcherDevices.Interfaces;
using Xunit;

namespace Quasaren.Tests.DeviceSearcher
{
    /// <summary>
    /// The Series6000 searcher turns each multicast search reply into a found device; a searcher
    /// for recorders and servers reports NVRs and drops the other series. The search window takes a
    /// found device's type from its model (FoundedDeviceConverter).
    /// </summary>
    public class Series6000SearcherTests
    {
        static string Reply(string series, string ip, string mac) =>
            "<MulticastSearchResult><ProductInfo><ProductSeries>" + series + "</ProductSeries><ProductModel>NVR6016</ProductModel>" +
            "<DevName>Hall</DevName><Mac>" + mac + "</Mac><SoftwareVer>V3.1</SoftwareVer><DeviceActivated>0</DeviceActivated></ProductInfo>" +
            "<TcpIp><IpAddr><Item><Ip>" + ip + "</Ip><Mask>255.255.255.0</Mask><Route>127.0.0.254</Route><DhcpSwitch>true</DhcpSwitch></Item>" +
            "<Item><Ip>127.0.0.3</Ip></Item></IpAddr><Dns1>127.0.0.53</Dns1></TcpIp><Port><DataPort>6036</DataPort></Port></MulticastSearchResult>";

        [Fact]
        public void ARecorderSearchReportsTheNvrAndDropsACamera()
        {
            var searcher = new Series6000Searcher(SearcherType.RecordersAndServersOnly);
            var found = new List<IFoundedNetworkDevice>();
            searcher.FoundDevice += found.Add;

            searcher.SearchCallBack("", 0, Reply("NVR-6000", "127.0.0.2", "00-11-22-AA-BB-CC"), System.IntPtr.Zero);
            searcher.SearchCallBack("", 0, Reply("IPC", "127.0.0.4", "00-11-22-AA-BB-CD"), System.IntPtr.Zero);

            var nvr = Assert.IsType<FoundedS6000Device>(Assert.Single(found));
            Assert.Equal(IPAddress.Parse("127.0.0.2"), nvr.IPAddress);
            Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0xAA, 0xBB, 0xCC }, nvr.Mac);
            Assert.Equal(QuasarenDeviceType.Nvr, nvr.QuasarenFoundedDeviceType);
            Assert.Equal(6036u, nvr.MediaPort);
            Assert.Equal(true, nvr.IsActivated);
        }

        // A reply that names no model still gives a found device, of no known type.
        [Fact]
        public void ARecorderReplyWithoutAModelIsConvertedToADeviceOfNoType()
        {
            var searcher = new Series6000Searcher(SearcherType.RecordersAndServersOnly);
            var found = new List<IFoundedNetworkDevice>();
            searcher.FoundDevice += found.Add;

            searcher.SearchCallBack("", 0, Reply("NVR-6000", "127.0.0.2", "00-11-22-AA-BB-CC").Replace("<ProductModel>NVR6016</ProductModel>", ""), System.IntPtr.Zero);

            DeviceFound device = FoundedDeviceConverter.ConvertToQuasarenVssObjects(Assert.Single(found));
            Assert.Equal(DeviceType.None, device.DevType);
            Assert.Equal("Hall", device.Name);
        }
    }
}
