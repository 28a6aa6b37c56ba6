namespace Licensing.Core.Converters.PdfConverters
{
    /// <summary>
    /// PDF-side component of the access-control product, with IsActive and ExpirationDate computed
    /// at conversion time.
    /// </summary>
    public class PdfLicenseComponent
    {
        public Guid Guid { get; init; }
        public string? HardwareId { get; init; }
        public int OperatorStations { get; init; }
        public int Points { get; init; }
        public bool IsLprOn { get; init; }
        public int LprVehicles { get; init; }
        public bool IsTnaOn { get; init; }
        public int TnaUsers { get; init; }
        public bool IsMultiserverOn { get; init; }
        public DateTime? ExpirationDate { get; init; }
        public bool IsActive { get; init; }
        public bool IsFree { get; init; }
    }
}
