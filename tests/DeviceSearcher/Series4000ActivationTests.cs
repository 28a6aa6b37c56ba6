using Quasaren.Tests.Net;
using SearcherDevices;
using Xunit;

namespace Quasaren.Tests.DeviceSearcher
{
    /// <summary>
    /// Activating a Series4000 device starts by asking it for its transport key; a device that
    /// gives none (an answer without data, as one that refuses the request) is not activated.
    /// </summary>
    public class Series4000ActivationTests
    {
        [Fact]
        public void ADeviceThatGivesNoTransportKeyIsNotActivated()
        {
            using (var device = new LoopbackDevice(context => LoopbackDevice.Write(context, "{\"result\":\"fail\"}")))
            {
                Assert.False(Series4000.ActivateDevice("127.0.0.1:" + device.Port, "Secret123").Result);
            }
        }
    }
}
