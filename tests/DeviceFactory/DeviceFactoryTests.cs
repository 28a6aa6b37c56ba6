using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Config.Config_GUI.Engine;
using Quasaren.Vss.Devices;
using Xunit;

namespace Quasaren.Tests.DeviceFactory
{
    using DeviceFactory = global::Quasaren.Config.Config_GUI.Engine.DeviceFactory;
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// 005's device factory builds, for the type of a device being added, the driver of its family:
    /// by type for the ONVIF cameras and the recorders, by model through the families' creators.
    /// </summary>
    [Collection("Root")]
    public class DeviceFactoryTests
    {
        [Theory]
        [InlineData(DeviceType.ONVIF_GENERIC, typeof(Quasaren.Devices.OnvifDevice.GenericOnvifDevice))]
        [InlineData(DeviceType.Nvr7k, typeof(Quasaren.Devices.DvrHD.DvrHDDevice))]
        [InlineData(DeviceType.Nvr7k_Analog, typeof(Quasaren.Devices.DvrHDAnalog.DvrHDDevice))]
        [InlineData(DeviceType.Nvr5k, typeof(NvrRs.NvrRsDevice))]
        [InlineData(DeviceType.NvIP_TC5401C_MPX2, typeof(Quasaren.Devices.Hunt.HuntIP.NvIP_TC5401C_MPX2))]
        [InlineData(DeviceType.Cynix_2DN6020SD, typeof(Quasaren.Devices.CynixIP.NvIP_2DN6020SD))]
        public void ATypeIsBuiltAsTheDriverOfItsFamily(DeviceType type, Type driver)
        {
            // Built as the configuration builds a device before listing it: with no program root
            // (another test's root, with its login, would look the new device up in its list).
            var oldRoot = Root.BaseQuasarenRoot;
            Root.BaseQuasarenRoot = null;
            try
            {
                AddingResult result = DeviceFactory.CreateDeviceIP(new AddressIP("127.0.0.1"), type, out IDeviceIP device);

                Assert.Equal(AddingResult.ok, result);
                Assert.IsType(driver, device);
                Assert.Equal("127.0.0.1", device.Address.GetAddress());
            }
            finally
            {
                Root.BaseQuasarenRoot = oldRoot;
            }
        }
    }
}
