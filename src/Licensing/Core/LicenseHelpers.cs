using Licensing.Common.Interfaces;
using Licensing.External.GrpcClientImplementation.Data;
using Licensing.External.Interfaces;
using Quasaren.Common.Interfaces.Licenses;
using Quasaren.Common.Static;
namespace Licensing.Core;
public class LicenseHelpers : ILicenseHelpers
{
    public string GenerateLicenseDescription(ILicensingManager licenseManager)
    {
        var labelText = "";
        if (!licenseManager.Licenses.LicensingInfo.IsRegistered)
        {
            return StaticTexts.text_unregisteredVersion;
        }

        if (licenseManager.GetLicenseHelpers().HasTrialLicenseOnly(licenseManager.Licenses))
        {
            // Only the first licence is read; with all licences free, it is taken as the trial.
            var license = licenseManager.Licenses.LicensingInfo.Licenses.First();
            // A trial without both dates falls through to the checks below.
            if (license.RegisteredDate.HasValue && license.ExpirationTime.HasValue)
            {
                // Math.Round here versus Ceiling in FirstLicenseWhichWillExpire, so trial and
                // expiring-soon counts can differ by a day.
                var d = licenseManager.GetLicenseHelpers().TrialExpiredAfterDays(license);
                if (licenseManager.GetLicenseHelpers().HasActiveTrial(license))
                {
                    // Singular label only when d is exactly 1; d is rounded, so 0.4 days left
                    // reads as 0 days.
                    labelText = labelText + StaticTexts.text_Licenses_Trial.ToUpper() + " " + StaticTexts.text_daysToExpire + " " + d.ToString() + (d != 1 ? " " + StaticTexts.text_days : " " + StaticTexts.text_day);
                }
                else
                {
                    labelText = labelText + StaticTexts.text_Licenses_Trial + " " + StaticTexts.text_Licenses_Expired.ToLower();
                }
                return labelText;
            }
        }
        // Both conditions require at least one licence, so an empty list never reports all
        // expired.
        if (licenseManager.GetLicenseHelpers().IsAllTimeLimitedLicensesExpired(licenseManager.Licenses) && licenseManager.GetLicenseHelpers().IsNoPermanentLicense(licenseManager.Licenses))
        {
            return StaticTexts.text_Licenses_AllLicensesExpired;
        }
        else if (licenseManager.Licenses.LicensingInfo.Licenses.Any(l => IsLicenseExpiredSoon(l)))
        {
            int firstToExpire = FirstLicenseWhichWillExpire(licenseManager.Licenses.LicensingInfo.Licenses);
            string days = "";
            // A negative value means some licence is already past its expiry date.
            if (firstToExpire < 0) return "";
            if (firstToExpire == 1) days = StaticTexts.text_day;
            else days = StaticTexts.text_days;
            return "One of the licenses expired after " + firstToExpire + " " + days;
        }
        return labelText;
    }

    private int FirstLicenseWhichWillExpire(IEnumerable<LicenseComponentVss> licenses)
    {
        // Starts at 100, so a licence more than 100 days out never lowers the result.
        int mindiff = 100;
        foreach(var license in licenses)
        {
            if(license.RegisteredDate.HasValue && license.ExpirationTime.HasValue)
            {
                var regdate = license.RegisteredDate.Value;
                var exptime = license.ExpirationTime.Value;
                var exp = regdate.AddDays(exptime);
                // Ceiling rounds partial days up: 2.1 days left gives 3, while 0.5 days already
                // past gives 0.
                var diff = (int)Math.Ceiling((exp - DateTime.Now).TotalDays);
                if(diff <  mindiff) mindiff = diff;
            }
        }
        return mindiff;
    }
    public bool IsLicenseExpiredSoon(ILicenseComponentVss l)
    {
        if (l.RegisteredDate.HasValue && l.ExpirationTime.HasValue)
        {
            var regdate = l.RegisteredDate.Value;
            var exptime = l.ExpirationTime.Value;
            var exp = regdate.AddDays(exptime);
            // Already expired licences also count as expiring soon.
            if (exp <= DateTime.Now.AddDays(LicensingManager.LicenseExpiredSoonAfterDays)) return true;
        }
        return false;
    }

    public bool HasActiveTrial(LicenseComponentVss license)
    {
        // Throws if either date is null; callers check HasValue first.
        return license.RegisteredDate!.Value.AddDays(license.ExpirationTime!.Value) > DateTime.Now;
    }

    public bool HasTrialLicenseOnly(ILicensingInfoConfig<LicenseComponentVss> licenses)
    {
        return licenses.LicensingInfo.Licenses.Count() > 0 && licenses.LicensingInfo.Licenses.All(l => l.IsFree);
    }

    public bool IsAllTimeLimitedLicensesExpired(ILicensingInfoConfig<LicenseComponentVss> licenses)
    {
        // With no paid timed licences, All is true over an empty set, so the result is true
        // whenever any licence exists.
        return licenses.LicensingInfo.Licenses.Count() > 0 && licenses.LicensingInfo.Licenses.Where(lic => !lic.IsFree && lic.ExpirationTime != null).All(l => l.RegisteredDate!.Value.AddDays(l.ExpirationTime!.Value) < DateTime.Now);
    }

    public bool IsNoPermanentLicense(ILicensingInfoConfig<LicenseComponentVss> licenses)
    {
        return licenses.LicensingInfo.Licenses.Count() > 0 && !licenses.LicensingInfo.Licenses.Any(l => l.ExpirationTime == null);
    }

    public double TrialExpiredAfterDays(LicenseComponentVss license)
    {
        return Math.Round((license.RegisteredDate!.Value.AddDays(license.ExpirationTime!.Value) - DateTime.Now).TotalDays);
    }
}
