// PENDING (not compiled: .pending): a found series-6000 recorder gets NVR6, which is the Nvr6kDevice, but
// DeviceFactory.CreateDeviceIP reaches Nvr6kDev.Create only after the WelrinixDevice.CreateDevice, whose
// typeof(WelrinixDevice).Assembly.GetTypes() throws ReflectionTypeLoadException under Mono (the library's
// WPF types need PresentationFramework). It passes once WelrinixDevice.CreateDevice takes the loadable
// types (ReflectionTypeLoadException.Types, skipping nulls). Rename it to FoundNvr6kTests.cs then.
using System.Net;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Config.Config_GUI;
using Quasaren.Config.Config_GUI.Engine;
using Quasaren.Vss.Devices;
using SearcherDevices;
using SearcherDevices.Enums;
using Xunit;

namespace Quasaren.Tests.DeviceFactory
{
    using DeviceFactory = global::Quasaren.Config.Config_GUI.Engine.DeviceFactory;
    using Root = global::Quasaren.Common.Root;

    [Collection("Root")]
    public class FoundNvr6kTests
    {
        /// <summary>
        /// A series-6000 recorder's search reply (model NVR-6...) is built as the recorder driver.
        /// </summary>
        [Fact]
        public void AFoundSeries6000RecorderIsBuiltAsTheNvr6kDriver()
        {
            var oldRoot = Root.BaseQuasarenRoot;
            Root.BaseQuasarenRoot = null;
            try
            {
                DeviceFound found = FoundedDeviceConverter.ConvertToQuasarenVssObjects(new FoundedS6000Device(IPAddress.Loopback,
                    new byte[] { 0x00, 0x11, 0x22, 0x33, 0xAA, 0xBB }, "127.0.0.254", "255.255.255.0", "NVR-6016", "Hall", "V3.1", "", 6036,
                    QuasarenDeviceType.Nvr, "", true, true, "127.0.0.53"));

                Assert.Equal(AddingResult.ok, DeviceFactory.CreateDeviceIP(new AddressIP(found.Address), found.DevType, out IDeviceIP device));
                Assert.IsType<Quasaren.Devices.Nvr6k.Nvr6kDev>(device);
            }
            finally
            {
                Root.BaseQuasarenRoot = oldRoot;
            }
        }
    }
}
