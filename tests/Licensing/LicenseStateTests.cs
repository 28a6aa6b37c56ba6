using Licensing.Shared.Data;
using Licensing.Shared.Enums;
using Xunit;

namespace Quasaren.Tests.Licensing
{
    public class LicenseStateTests
    {
        [Fact]
        public void InactiveComponentPastItsDateIsExpired()
        {
            var component = new LicenseComponentInfo { ExpirationDate = DateTime.UtcNow.AddDays(-1), IsActive = false };

            Assert.Equal(LicenseState.Expired, component.GetState());
        }
    }
}
