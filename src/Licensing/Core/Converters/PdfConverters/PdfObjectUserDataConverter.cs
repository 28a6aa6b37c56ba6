/*
 * Converts registration user data into the shared ObjectUserData, copying the text fields
 * directly. The Country and ObjectType strings are turned into enum values by name.
 */
using Licensing.External.Interfaces.Registration;
using Licensing.Shared.Data;
using Licensing.Shared.Enums;

namespace Licensing.Core.Converters.PdfConverters;

public class PdfObjectUserDataConverter
{
    public ObjectUserData Convert(IObjectUserData target)
    {
        // A null country or object type becomes Unknown. Any other string goes through Enum.Parse,
        // which is case-sensitive and throws ArgumentException on an empty or unmatched name.
        return new ObjectUserData
        {
            Country = target.Country != null
                ? (Country)Enum.Parse(typeof(Country), target.Country)
                : Shared.Enums.Country.Unknown,
            Address = target.Address,
            City = target.City,
            ZipCode = target.ZipCode,
            ObjectType = target.ObjectType != null
                ? (ObjectType)Enum.Parse(typeof(ObjectType), target.ObjectType)
                : Shared.Enums.ObjectType.Unknown,
            CompanyName = target.CompanyName,
            Nip = target.Nip,
            Regon = target.Regon,
            FullName = target.FullName,
            Email = target.Email,
            PhoneNumber = target.PhoneNumber
        };
    }
}
