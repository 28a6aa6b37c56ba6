using Licensing.Shared.Data;

namespace Licensing.Core.Converters.PdfConverters
{
    /// <summary>
    /// Display record of a VSS component for the licence report; Key is the licence Guid.
    /// </summary>
    public record LicenseComponentInfoVss : ILicenseComponentInfoVss
    {
        public Guid Key { get; init; }
        public string HardwareId { get; init; }
        public int Points { get; init; }
        public bool CalsavexOpen { get; init; }
        public bool CalsavexOpenClient { get; init; }
        public bool CalsavexOpenServer { get; init; }
        public int WebAppClients { get; init; }
        public DateTime? ExpirationDate { get; init; }
        public bool IsActive { get; init; }
        public bool IsFree { get; init; }
    }
}
