/*
 * Builds a summary from active components only, summing Points and WebAppClients and setting each
 * Calsavex flag when any active component has it.
 */
using Licensing.Shared.Data;

namespace Licensing.Utilities
{
    public class LicensesSummaryVss
    {
        /// <summary>
        /// Reads the components off the licensing info and hands them to the sequence constructor.
        /// </summary>
        public LicensesSummaryVss(LicensingInfo<ILicenseComponentInfoVss> licensingInfo) : this(licensingInfo.LicenseComponents)
        {
        }

        public LicensesSummaryVss(IEnumerable<ILicenseComponentInfoVss> licenseComponents)
        {
            // Deferred filter: each of the five properties re-enumerates it, and an empty or
            // all-inactive input yields zero totals and false flags.
            var activeLicenseComponents = licenseComponents.Where(c => c.IsActive);

            Points = activeLicenseComponents.Sum(c => c.Points);
            CalsavexOpen = activeLicenseComponents.Any(c => c.CalsavexOpen);
            CalsavexOpenClient = activeLicenseComponents.Any(c => c.CalsavexOpenClient);
            CalsavexOpenServer = activeLicenseComponents.Any(c => c.CalsavexOpenServer);
            WebAppClients = activeLicenseComponents.Sum(c => c.WebAppClients);
        }

        public int Points { get; init; }

        public bool CalsavexOpen { get; init; }

        public bool CalsavexOpenClient { get; init; }

        public bool CalsavexOpenServer { get; init; }

        public int WebAppClients { get; init; }
    }
}
