using Quasaren.Devices.Zenvolin.Rtsp;
using Xunit;

namespace Quasaren.Tests.Devices
{
    // A Zenvolin camera answers a command with "CmdCount: N" and N config lines, among its other headers.
    public class ZenvolinResponseTests
    {
        [Fact]
        public void CmdCount_after_another_unknown_header_is_read_with_its_config_lines_and_the_header_is_kept()
        {
            string reply = "RTSP/1.0 200 OK\r\nCSeq: 3\r\nX-Vendor: zv\r\nCmdCount: 1\r\nSET AUDIO_OUT enable.i=1, gain.i=7\r\n\r\n";
            var response = new ZenvolinResponse();

            Assert.True(response.Parse(ref reply) > 0);

            Assert.NotNull(response.HeaderZenvolinCommand);
            var audioOut = (CfgAudioOut)response.HeaderZenvolinCommand.FindConfig(typeof(CfgAudioOut));
            Assert.True(audioOut.Enable);
            Assert.Equal(7, audioOut.gain);
            Assert.Equal("X-Vendor", response.GetGenericHeaders(0).HeaderName);
        }
    }
}
