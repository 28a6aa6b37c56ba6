using System.Net;
using System.Net.Sockets;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Devices.gen;
using Xunit;

namespace Quasaren.Tests.Gen
{
    /// <summary>
    /// the output switch (HTTP /httpapi/SetState on the camera's web port), as DIO's SetOutput
    /// calls it before it shows the new output state.
    /// </summary>
    [Collection("Root")]
    public class GenDeviceOutputTests
    {
        [Fact]
        public void OutputSwitchThatGetsNoAnswerIsReportedAsNotSet()
        {
            // A web port nothing listens on: the camera is off or the request fails.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            GenDevice device = GenDevice.Create(new AddressIP("127.0.0.1"), DeviceType.NVIP_3DN3010HIRH1P);
            device.WWWPort = port;

            Assert.False(device.SetOutputOnDevice(0, true));
        }
    }
}
