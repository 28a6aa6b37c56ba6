/*
 * License queries on LicenseComponentVss: a description built from a licensing manager, and trial
 * checks on one license or the whole config. It also checks for expired time-limited or missing
 * permanent licenses and gives the days until trial expiry as a double.
 */
using Licensing.External.GrpcClientImplementation.Data;
using Licensing.Common.Interfaces;

namespace Quasaren.Common.Interfaces.Licenses
{
    public interface ILicenseHelpers
    {
        string GenerateLicenseDescription(ILicensingManager licenseManager);

        bool HasActiveTrial(LicenseComponentVss license);

        bool HasTrialLicenseOnly(ILicensingInfoConfig<LicenseComponentVss> licenses);

        bool IsAllTimeLimitedLicensesExpired(ILicensingInfoConfig<LicenseComponentVss> licenses);

        bool IsNoPermanentLicense(ILicensingInfoConfig<LicenseComponentVss> licenses);

        double TrialExpiredAfterDays(LicenseComponentVss license);
    }
}
