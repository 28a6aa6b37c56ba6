using Quasaren.Tests.Net;
using SearcherDevices;
using Xunit;

namespace Quasaren.Tests.DeviceSearcher
{
    /// <summary>
    /// Resetting a Series4000 device to its defaults (loadDefault) tries Basic authorization, then
    /// retries answering the device's challenge (DigestAuthorization); a device that refuses both is
    /// not reset.
    /// </summary>
    public class Series4000ResetTests
    {
        [Fact]
        public void ADeviceThatRefusesTheLoginIsNotReset()
        {
            using (var device = new LoopbackDevice(context =>
            {
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"device\"");
                context.Response.StatusCode = 401;
            }))
            {
                Assert.False(Series4000.ResetToDefault("127.0.0.1:" + device.Port, "admin", "wrong").Result);
            }
        }
    }
}
