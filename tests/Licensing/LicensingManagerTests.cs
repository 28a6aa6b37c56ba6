using Licensing.Common.Models;
using Licensing.Core;
using Licensing.External.GrpcClientImplementation;
using Licensing.External.GrpcClientImplementation.Data;
using PointsProvider;
using Quasaren.Common.Static;
using Xunit;

namespace Quasaren.Tests.Licensing
{
    public class LicensingManagerTests
    {
        // Built as the program builds it, with the licensing server of stubs/, which refuses.
        private static LicensingManager NewManager()
        {
            var hardwareId = new FakeHardwareIdProvider();
            return new LicensingManager(null, null, new OfflineOperationsCache(), hardwareId, new LicensingServerApi(),
                new LicensingInfoConfig<LicenseComponentVss>(hardwareId), new LicensingInfo<LicenseComponentVss>(),
                new DevicePointsProvider(), new IntegrationTypeProvider(), new LicenseHelpers());
        }

        [Fact]
        public async Task WithoutLicenceNothingIsGranted()
        {
            var manager = NewManager();

            Assert.False(await manager.SynchronizeLicensesWithServer());
            Assert.False(await manager.GetTestLicense("password"));
            Assert.False(manager.Licenses.LicensingInfo.IsRegistered);
            Assert.Equal(0, manager.GetAvailablePoints());
            Assert.Equal(StaticTexts.text_unregisteredVersion, manager.GetDescriptionStatus());
        }

        [Fact]
        public void ExpiredLicenceGivesNoPoints()
        {
            var manager = NewManager();
            manager.Licenses.LicensingInfo.Licenses = new List<LicenseComponentVss>
            {
                new LicenseComponentVss { Guid = Guid.NewGuid(), HardwareId = manager.HardwareId, Points = 16, RegisteredDate = DateTime.Now.AddDays(-61), ExpirationTime = 60 }
            };

            Assert.Equal(0, manager.GetAvailablePoints());
        }
    }
}
