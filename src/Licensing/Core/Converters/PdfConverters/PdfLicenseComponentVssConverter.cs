/*
 * Builds the PDF VSS record from a VSS license component by copying its fields and deriving the
 * active flag and the expiration date. It uses the same rules as the non-VSS converter: a
 * component is registered only when it has both a date and a non-empty hardware id, and
 * ExpirationTime counts days added to RegisteredDate. Each derived value reads DateTime.UtcNow
 * separately.
 */
using Licensing.External.GrpcClientImplementation.Data;

namespace Licensing.Core.Converters.PdfConverters;

internal class PdfLicenseComponentVssConverter
{
    public PdfLicenseComponentVss Convert(LicenseComponentVss entity)
    {
        var pdfLicenseComponent = new PdfLicenseComponentVss
        {
            Guid = entity.Guid,
            HardwareId = entity.HardwareId,
            Points = entity.Points,
            CalsavexOpen = entity.CalsavexOpen,
            CalsavexOpenClient = entity.CalsavexOpenClient,
            CalsavexOpenServer = entity.CalsavexOpenServer,
            WebAppClients = entity.WebAppClients,
            IsActive = IsAcitve(entity, DateTime.UtcNow),
            ExpirationDate = ExpirationDate(entity, DateTime.UtcNow),
            IsFree = entity.IsFree
        };
        return pdfLicenseComponent;
    }

    /// <summary>
    /// For example, a component registered on the 10th with ExpirationTime 5 expires on the 15th.
    /// Without registration or ExpirationTime the result is null.
    /// </summary>
    private DateTime? ExpirationDate(LicenseComponentVss entity, DateTime utcNow)
    {
        if (IsRegistered(entity) && entity.ExpirationTime.HasValue)
        {
            var date = entity.RegisteredDate!.Value;
            return date.AddDays(entity.ExpirationTime!.Value);
        }

        return default;
    }

    /// <summary>
    /// A registered component with no ExpirationTime never lapses. Otherwise the comparison is
    /// strict, so the component is inactive from its end instant onward.
    /// </summary>
    private bool IsAcitve(LicenseComponentVss entity, DateTime now)
    {
        if (IsRegistered(entity))
        {
            if (entity.ExpirationTime.HasValue)
            {
                var acitveTo = entity.RegisteredDate!.Value.AddDays(entity.ExpirationTime!.Value);
                return now < acitveTo;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Both derived values depend on this check, so changing it changes the active flag and the
    /// expiration date together.
    /// </summary>
    private bool IsRegistered(LicenseComponentVss entity)
    {
        return entity.RegisteredDate != null && !string.IsNullOrEmpty(entity.HardwareId);
    }
}
