/*
 * Folds a set of license components into one summary using only the active ones: counts are
 * summed, and each feature flag is true when any active component has it. The summed LprVehicles
 * limit and the IsLprOpen flag then feed the two vehicle checks at the end.
 */
using Licensing.Shared.Data;

namespace Licensing.Utilities
{
    public class LicensesSummary
    {
        /// <summary>
        /// Summarizes the components carried by the licensing info by passing them to the sequence
        /// constructor.
        /// </summary>
        public LicensesSummary(LicensingInfo licensingInfo) : this(licensingInfo.LicenseComponents)
        {
        }

        public LicensesSummary(IEnumerable<ILicenseComponentInfo> licenseComponents)
        {
            // Where is deferred, so each Sum and Any below walks the source again, fourteen passes
            // in all; an empty or all-inactive input gives zeros and false flags, except
            // OperatorStations.
            var activeLicenseComponents = licenseComponents.Where(c => c.IsActive);

            // Example: active components with 2 and 3 stations give 6; with none active the result
            // is 1.
            OperatorStations = activeLicenseComponents.Sum(c => c.OperatorStations) + 1; // "+ 1" means local operator station
            Points = activeLicenseComponents.Sum(c => c.Points);
            IsLprSystemOn = activeLicenseComponents.Any(c => c.IsLprOn);
            LprVehicles = activeLicenseComponents.Sum(c => c.LprVehicles);
            IsTnaSystemOn = activeLicenseComponents.Any(c => c.IsTnaOn);
            TnaUsers = activeLicenseComponents.Sum(c => c.TnaUsers);
            IsMultiserverOn = activeLicenseComponents.Any(c => c.IsMultiserverOn);
            HasApiAccess = activeLicenseComponents.Any(c => c.HasApiAccess);
            IsQuasarenVssOpen = activeLicenseComponents.Any(c => c.IsQuasarenVssOpen);
            IsHidOpen = activeLicenseComponents.Any(c => c.IsHidOpen);
            IsKaDeOpen = activeLicenseComponents.Any(c => c.IsKaDeOpen);
            IsLprOpen = activeLicenseComponents.Any(c => c.IsLprOpen);
            TestMode = activeLicenseComponents.Any(c => c.TestMode);
            WebClients = activeLicenseComponents.Sum(c => c.WebClients);
        }

        public int OperatorStations { get; init; }

        public int Points { get; init; }

        public bool CalsavexOpen { get; init; }

        public bool IsLprSystemOn { get; init; }

        public int LprVehicles { get; init; }

        public bool IsTnaSystemOn { get; init; }

        public int TnaUsers { get; init; }

        public bool IsMultiserverOn { get; init; }
        
        public bool HasApiAccess { get; init; }

        public bool IsQuasarenVssOpen { get; init; }

        public bool IsHidOpen { get; init; }

        public bool IsKaDeOpen { get; init; }

        public bool IsLprOpen { get; init; }
        
        public bool TestMode { get; init; }

        public int WebClients { get; init; }

        /// <summary>
        /// Strict comparison: with a limit of 5, 5 vehicles are not over the limit but 6 are;
        /// IsLprOpen lifts the limit entirely.
        /// </summary>
        public bool IsLprVehicleLimitExceeded(int currentVehicleNumber) => currentVehicleNumber > LprVehicles && !IsLprOpen;

        /// <summary>
        /// With a limit of 5, adding is allowed at 4 but not at 5, so at exactly the limit a
        /// vehicle is neither over the limit nor addable.
        /// </summary>
        public bool CanAddVehicle(int currentVehicleNumber) => currentVehicleNumber < LprVehicles || IsLprOpen;
    }
}
