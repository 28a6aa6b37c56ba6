using Licensing.External.Interfaces.Registration;
using Licensing.Shared.Data;
using Licensing.Shared.Enums;

namespace Licensing.Core.Converters.PdfConverters;

/// <summary>
/// Maps installer details for the document, parsing the country name into the enum.
/// </summary>
public class PdfInstallerDataConverter
{
    /// <summary>
    /// A null Country maps to Unknown; a non-null name must match an enum member exactly or
    /// Enum.Parse throws, as in PdfObjectUserDataConverter.
    /// </summary>
    public InstallerData Convert(IInstallerData target)
    {
        return new InstallerData
        {
            Country = target.Country != null
                ? (Country)Enum.Parse(typeof(Country), target.Country)
                : Shared.Enums.Country.Unknown,
            Address = target.Address,
            City = target.City,
            ZipCode = target.ZipCode,
            CompanyName = target.CompanyName,
            Nip = target.Nip,
            Regon = target.Regon,
            FullName = target.FullName,
            Email = target.Email,
            PhoneNumber = target.PhoneNumber
        };
    }
}
