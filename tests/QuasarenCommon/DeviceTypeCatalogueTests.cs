using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Devices.OnvifDevice;
using Xunit;

namespace Quasaren.Tests.QuasarenCommon
{
    public class DeviceTypeCatalogueTests
    {
        // An ONVIF camera reports its model; the program maps it to its own device type.
        [Fact]
        public void ReportedModelMapsToItsDeviceType()
        {
            Assert.Equal(DeviceType.NVIP_2DN3036V_IR_1P, CalsavexDevice.IsCalsavexOnvifDevice("NVIP-2DN3036V/IR-1P"));
        }

        // A model named after other text, such as a device name, is matched by the fixed list: a
        // longer model maps to its own type, not to that of a shorter model it contains.
        [Theory]
        [InlineData("Gate NVIP-2H-6201-II", DeviceType.NV942)]
        [InlineData("Gate NVIP-2H-6602M", DeviceType.NV933)]
        [InlineData("Gate NVIP-1DN3034V/IR-1P", DeviceType.NV401)]
        [InlineData("Gate NVIP-6DN3618V/940IR-1P", DeviceType.NV382)]
        public void ALongerModelAfterOtherTextMapsToItsOwnType(string reported, DeviceType type)
        {
            Assert.Equal(type, CalsavexDevice.IsCalsavexOnvifDevice(reported));
        }

        [Fact]
        public void ForeignModelIsNotRecognised()
        {
            Assert.Equal(DeviceType.None, CalsavexDevice.IsCalsavexOnvifDevice("AXIS M3044-V"));
        }

        // A series device accepts only models of its own series; the series digit follows the letters.
        [Fact]
        public void SeriesDeviceChecksTheReportedSubmodel()
        {
            Assert.True(DeviceTypeSupported.IsDeviceSubmodelCorrect(DeviceType.NVIP_3000, "NVIP-2DN3001H"));
            Assert.False(DeviceTypeSupported.IsDeviceSubmodelCorrect(DeviceType.NVIP_2000, "NVIP-2DN3001H"));
        }
    }
}
