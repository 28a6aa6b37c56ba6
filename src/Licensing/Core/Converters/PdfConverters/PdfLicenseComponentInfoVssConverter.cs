/*
 * Maps a PDF VSS license component onto a component-info record, with Guid renamed to Key and
 * every other value copied as it is. For the same input its result equals that of
 * PdfLicenseComponentInfoConverter, whose mapping is the same.
 */
namespace Licensing.Core.Converters.PdfConverters
{
    public class PdfLicenseComponentInfoVssConverter
    {
        public LicenseComponentInfoVss Convert(PdfLicenseComponentVss source)
        {
            return new LicenseComponentInfoVss
            {
                Key = source.Guid,
                HardwareId = source.HardwareId,
                Points = source.Points,
                CalsavexOpen = source.CalsavexOpen,
                CalsavexOpenClient = source.CalsavexOpenClient,
                CalsavexOpenServer = source.CalsavexOpenServer,
                WebAppClients = source.WebAppClients,
                ExpirationDate = source.ExpirationDate,
                IsActive = source.IsActive,
                IsFree = source.IsFree
            };
        }
    }
}
