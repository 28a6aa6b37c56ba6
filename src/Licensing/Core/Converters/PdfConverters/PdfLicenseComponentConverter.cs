/*
 * Converts a license component into a flat record for PDF output, copying its fields as they are
 * and deriving only the active flag and the expiration date. Both derived values rest on
 * IsRegistered, and both treat ExpirationTime as a day count added to RegisteredDate. Each one
 * reads DateTime.UtcNow on its own call.
 */
using Licensing.External.Interfaces;

namespace Licensing.Core.Converters.PdfConverters;

internal class PdfLicenseComponentConverter
{
    public PdfLicenseComponent Convert(ILicenseComponent entity)
    {
        var pdfLicenseComponent = new PdfLicenseComponent
        {
            Guid = entity.Guid,
            HardwareId = entity.HardwareId,
            OperatorStations = entity.OperatorStations,
            Points = entity.Points,
            IsLprOn = entity.IsLprOn,
            LprVehicles = entity.LprVehicles,
            IsTnaOn = entity.IsTnaOn,
            TnaUsers = entity.TnaUsers,
            IsMultiserverOn = entity.IsMultiserverOn,
            IsActive = IsAcitve(entity, DateTime.UtcNow),
            ExpirationDate = ExpirationDate(entity, DateTime.UtcNow),
            IsFree = entity.IsFree
        };
        return pdfLicenseComponent;
    }

    /// <summary>
    /// Gives the registration date plus ExpirationTime days. For example, a registration on the 1st
    /// with ExpirationTime 30 yields the 31st. It returns null when the component is unregistered
    /// or has no ExpirationTime.
    /// </summary>
    private DateTime? ExpirationDate(ILicenseComponent entity, DateTime utcNow)
    {
        if (IsRegistered(entity) && entity.ExpirationTime.HasValue)
        {
            var date = entity.RegisteredDate!.Value;
            return date.AddDays(entity.ExpirationTime!.Value);
        }

        return default;
    }

    /// <summary>
    /// A registered component with no ExpirationTime stays active. Otherwise it is active only
    /// strictly before its end date, so at the exact end instant it is already inactive.
    /// </summary>
    private bool IsAcitve(ILicenseComponent entity, DateTime now)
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

    private bool IsRegistered(ILicenseComponent entity)
    {
        // Registration needs both a date and a non-empty hardware id. A date without a hardware id
        // counts as unregistered.
        return entity.RegisteredDate != null && !string.IsNullOrEmpty(entity.HardwareId);
    }
}
