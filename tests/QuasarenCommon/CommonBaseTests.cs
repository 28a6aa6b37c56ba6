using Quasaren.Common.Base;
using Quasaren.Vss.DataStream;
using Xunit;

namespace Quasaren.Tests.QuasarenCommon
{
    public class CommonBaseTests
    {
        // The add-device window makes its address from the text typed, e.g. a host name and a port.
        [Fact]
        public void HostNameWithPortAndNoSchemeKeepsHostAndPort()
        {
            var address = new AddressIP("camera1.local:8080/stream");

            Assert.Equal("camera1.local", address.Domain);
            Assert.Equal(8080, address.Port);
        }

        // Stepping one frame back asks the buffer for its last frame, also before any frame came.
        [Fact]
        public void EmptyBufferHasNoLastFrame()
        {
            Assert.Null(new DataItemBuffer().GetLastFrame());
        }
    }
}
