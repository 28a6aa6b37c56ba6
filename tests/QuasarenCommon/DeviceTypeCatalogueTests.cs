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
