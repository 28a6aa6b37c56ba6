// Stand-in for the data classes of the maker's licensing service client library
// (namespace Licensing.External.GrpcClientImplementation.Data), which is not in the tree: plain
// holders with the members the project reads and writes.
using Licensing.External.Interfaces;
using Licensing.External.Interfaces.Data;
using Licensing.External.Interfaces.Registration;

namespace Licensing.External.GrpcClientImplementation.Data
{
    [Serializable]
    public class LicenseComponentVss : ILicenseComponentVss
    {
        public Guid Guid { get; set; }
        public string HardwareId { get; set; }
        public DateTime? RegisteredDate { get; set; }
        public int? ExpirationTime { get; set; }
        public bool IsFree { get; set; }
        public int Points { get; set; }
        public bool CalsavexOpen { get; set; }
        public bool CalsavexOpenClient { get; set; }
        public bool CalsavexOpenServer { get; set; }
        public int WebAppClients { get; set; }
    }

    [Serializable]
    public class LicenseComponent : ILicenseComponent
    {
        public Guid Guid { get; set; }
        public string HardwareId { get; set; }
        public DateTime? RegisteredDate { get; set; }
        public int? ExpirationTime { get; set; }
        public bool IsFree { get; set; }
        public int OperatorStations { get; set; }
        public int Points { get; set; }
        public bool IsLprOn { get; set; }
        public int LprVehicles { get; set; }
        public bool IsTnaOn { get; set; }
        public int TnaUsers { get; set; }
        public bool IsMultiserverOn { get; set; }
    }

    [Serializable]
    public class LicensingInfo<T> : ILicensingInfo<T>
    {
        public bool IsRegistered { get; set; }
        public IEnumerable<T> Licenses { get; set; }
        public IInstallerData InstallerData { get; set; }
        public IObjectUserData ObjectUserData { get; set; }
    }
}
