/*
 * Contract pairing licensing info for one license type with a hardware ID, with a fluent setter
 * for the licenses.
 */
using Licensing.External.Interfaces.Data;

namespace Licensing.Common.Interfaces
{
    public interface ILicensingInfoConfig<TLicenseType>
    {
        ILicensingInfo<TLicenseType> LicensingInfo { get; set; }

        string HardwareId { get; set; }

        ILicensingInfoConfig<TLicenseType> SetLicenses(ILicensingInfo<TLicenseType> licensesInfo);
    }
}
