/*
 * Maps a PDF VSS license component onto a component-info record field by field, renaming Guid to
 * Key. It derives nothing itself, so IsActive and ExpirationDate are whatever
 * PdfLicenseComponentVssConverter computed when it built the source.
 */
namespace Licensing.Core.Converters.PdfConverters
{
    public class PdfLicenseComponentInfoConverter
    {
        /// <summary>
        /// Returns a new instance on each call and leaves the source untouched.
        /// </summary>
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
