using System.Collections.Generic;
using System.Net;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Config.Config_GUI;
using Quasaren.Config.Config_GUI.Engine;
using Quasaren.Vss.Devices;
using SearcherDevices;
using SearcherDevices.Enums;
using SearcherDevices.Interfaces;
using Xunit;

namespace Quasaren.Tests.DeviceFactory
{
    using DeviceFactory = global::Quasaren.Config.Config_GUI.Engine.DeviceFactory;
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// the device factory builds, for the type of a device being added, the driver of its family:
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

        /// <summary>
        /// The searchers' replies as the converter turns them into found devices: an ONVIF camera
        /// and a recorder of the DvrHD family that the series-4000 search reports (NVR-4...). The
        /// series-6000 recorder is in FoundNvr6kTests.cs.pending.
        /// </summary>
        public static IEnumerable<object[]> FoundDevices()
        {
            byte[] mac = { 0x00, 0x11, 0x22, 0x33, 0xAA, 0xBB };
            yield return new object[] { new FoundedOnvifDevice(IPAddress.Loopback, mac, "Gate", "1.0", 17), typeof(Quasaren.Devices.OnvifDevice.GenericOnvifDevice) };
            yield return new object[] { new FoundedS4000Device(IPAddress.Loopback, mac, "127.0.0.254", "255.255.255.0", "NVR-4116-H1", "Hall", "V4.0", "16", 9000,
                QuasarenDeviceType.Recorder, 0, 4114, false, "127.0.0.53"), typeof(Quasaren.Devices.DvrHD.DvrHDDevice) };
        }

        /// <summary>
        /// A found device is built by the type the search gives it (the name the search uses for
        /// the type the factory and the driver use), as DeviceFactory.CreateDevice builds it.
        /// </summary>
        [Theory]
        [MemberData(nameof(FoundDevices))]
        public void AFoundDeviceIsBuiltAsTheDriverOfItsFamily(IFoundedNetworkDevice reply, Type driver)
        {
            var oldRoot = Root.BaseQuasarenRoot;
            Root.BaseQuasarenRoot = null;
            try
            {
                DeviceFound found = FoundedDeviceConverter.ConvertToQuasarenVssObjects(reply);

                Assert.Equal(AddingResult.ok, DeviceFactory.CreateDeviceIP(new AddressIP(found.Address), found.DevType, out IDeviceIP device));
                Assert.IsType(driver, device);
            }
            finally
            {
                Root.BaseQuasarenRoot = oldRoot;
            }
        }
    }
}
