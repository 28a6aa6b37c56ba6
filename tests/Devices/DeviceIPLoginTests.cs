using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Devices;
using Xunit;

namespace Quasaren.Tests.Devices
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// A device whose login the recorder has blocked for a while (DeviceIP.BlockLogin, as the
    /// recorder drivers call it): every connect within the block is refused, not only the first.
    /// </summary>
    [Collection("Root")]
    public class DeviceIPLoginTests
    {
        [Fact]
        public void ALoginBlockHoldsForEveryConnectWithinIt()
        {
            // A device made before it is in the device list: no program root here.
            var oldRoot = Root.BaseQuasarenRoot;
            Root.BaseQuasarenRoot = null;
            SRtspDev device;
            try { device = new SRtspDev(); }
            finally { Root.BaseQuasarenRoot = oldRoot; }
            device.Address = AddressIP.Create("rtsp://127.0.0.1:1/cam1");
            device.Enabled = true;
            device.BlockLogin(60);
            try
            {
                Assert.NotEqual(ReturnCode.OK, device.Connect());
                Assert.NotEqual(ReturnCode.OK, device.Connect());
                Assert.True(device.LoginIsBlocked());
            }
            finally
            {
                device.Disconnect();
            }
        }
    }
}
