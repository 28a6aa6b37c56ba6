using System.Text;
using Quasaren.Devices.gen;
using Xunit;

namespace Quasaren.Tests.Gen
{
    /// <summary>
    /// The discovery answer of the NVIP-3DN cameras (GenSearch, UDP 2999): NUL-terminated texts
    /// at fixed offsets and the DHCP and HTTP port bytes, as GenSearch reads each answer.
    /// </summary>
    public class GenSearchTests
    {
        private static void Put(byte[] frame, int offset, string text)
        {
            Encoding.ASCII.GetBytes(text).CopyTo(frame, offset);
        }

        [Fact]
        public void DiscoveryAnswerIsReadAtItsFieldOffsets()
        {
            var frame = new byte[128];
            Put(frame, 10, "00:1b:9d:12:34:56");
            Put(frame, 30, "V2.4.1");
            Put(frame, 50, "NVIP-3DN3010HIRH");
            Put(frame, 70, "192.168.1.64");
            Put(frame, 86, "255.255.255.0");
            Put(frame, 102, "192.168.1.1");
            frame[119] = 1;
            frame[123] = 80;

            GenSearch.GenFrame answer = new GenSearch().GetFrame(frame);

            Assert.Equal("00:1b:9d:12:34:56", answer.Mac);
            Assert.Equal("V2.4.1", answer.Firmware);
            Assert.Equal("NVIP-3DN3010HIRH", answer.Name);
            Assert.Equal("192.168.1.64", answer.Ip);
            Assert.Equal("255.255.255.0", answer.Mask);
            Assert.Equal("192.168.1.1", answer.Gate);
            Assert.True(answer.IsStatic);
            Assert.Equal(80, answer.Port_http);
        }
    }
}
