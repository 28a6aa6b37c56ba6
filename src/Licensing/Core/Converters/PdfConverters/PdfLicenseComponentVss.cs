/*
 * Holds the flattened VSS license component values used on the PDF path, with value equality
 * across all ten properties. Identity, points, expiry, active and free values are init-only, while
 * the three Calsavex flags and WebAppClients can still be changed after construction.
 */
namespace Licensing.Core.Converters.PdfConverters
{
    public class PdfLicenseComponentVss : IEquatable<PdfLicenseComponentVss>
    {
        public Guid Guid { get; init; }
        public string? HardwareId { get; init; }
        public int Points { get; init; }
        public bool CalsavexOpen { get; set; }
        public bool CalsavexOpenClient { get; set; }
        public bool CalsavexOpenServer { get; set; }
        public int WebAppClients { get; set; }
        public DateTime? ExpirationDate { get; init; }
        public bool IsActive { get; init; }
        public bool IsFree { get; init; }

        /// <summary>
        /// A null argument gives false. Hardware ids compare as strings by value, and two null
        /// hardware ids or two null expiration dates count as equal.
        /// </summary>
        public bool Equals(PdfLicenseComponentVss? other)
        {
            return other is not null
                && Guid == other.Guid
                && HardwareId == other.HardwareId
                && Points == other.Points
                && CalsavexOpen == other.CalsavexOpen
                && CalsavexOpenClient == other.CalsavexOpenClient
                && CalsavexOpenServer == other.CalsavexOpenServer
                && WebAppClients == other.WebAppClients
                && ExpirationDate == other.ExpirationDate
                && IsActive == other.IsActive
                && IsFree == other.IsFree;
        }
    }
}
