// Stand-in for the maker's licensing service client library "Licensing.External" (namespace
// Licensing.External.Interfaces), which is not in the tree: the licence component contracts and the
// licensing server API, with only the members the project calls.
namespace Licensing.External.Interfaces
{
    /// <summary>Fields shared by every licence component.</summary>
    public interface ILicenseComponentBase
    {
        Guid Guid { get; }
        string HardwareId { get; }
        DateTime? RegisteredDate { get; }
        /// <summary>Validity in days counted from RegisteredDate; null means no expiry.</summary>
        int? ExpirationTime { get; }
        bool IsFree { get; }
    }

    /// <summary>Licence component of the access-control product.</summary>
    public interface ILicenseComponent : ILicenseComponentBase
    {
        int OperatorStations { get; }
        int Points { get; }
        bool IsLprOn { get; }
        int LprVehicles { get; }
        bool IsTnaOn { get; }
        int TnaUsers { get; }
        bool IsMultiserverOn { get; }
    }

    /// <summary>Licence component of the VMS product.</summary>
    public interface ILicenseComponentVss : ILicenseComponentBase
    {
        int Points { get; }
        bool CalsavexOpen { get; }
        bool CalsavexOpenClient { get; }
        bool CalsavexOpenServer { get; }
        int WebAppClients { get; }
    }

    /// <summary>The licensing server as the client library reaches it.</summary>
    public interface ILicensingServerApi
    {
        Task<bool> IsOnline();
        Task<Data.ILicensingInfo<T>> GetLicensingInfo<T>(string hardwareId);
        Task<Data.ILicensingInfo<T>> GetTestLicensingInfo<T>(string password);
        Task<Responses.IActivateLicenseResponse<T>> ActivateKey<T>(Guid guid, string hardwareId);
        Task<bool> DeactivateKey(Guid guid, string hardwareId);
        Task<Responses.IActivateTrialResponse> ActivateTrial(string hardwareId);
        Task<bool> Register(Registration.IRegisterRequest request);
    }

    /// <summary>Holds the offline operations whose request file was written and whose response
    /// file is awaited; it reads a response file for the library.</summary>
    public interface IOfflineOperationsCache
    {
        void Add(string operation, byte[] requestData);
        /// <summary>Returns the licences a response file grants, or null when it grants none.</summary>
        Data.ILicensingInfo<T> ReadResponse<T>(byte[] responseData);
        void Clear();
    }
}

namespace Licensing.External.Interfaces.Data
{
    /// <summary>Licences and registration data as the licensing server returns them.</summary>
    public interface ILicensingInfo<T>
    {
        bool IsRegistered { get; set; }
        IEnumerable<T> Licenses { get; set; }
        Registration.IInstallerData InstallerData { get; set; }
        Registration.IObjectUserData ObjectUserData { get; set; }
    }
}

namespace Licensing.External.Interfaces.Registration
{
    public interface IInstallerData
    {
        string Country { get; }
        string Address { get; }
        string City { get; }
        string ZipCode { get; }
        string CompanyName { get; }
        string Nip { get; }
        string Regon { get; }
        string FullName { get; }
        string Email { get; }
        string PhoneNumber { get; }
    }

    public interface IObjectUserData : IInstallerData
    {
        string ObjectType { get; }
    }

    public interface IRegisterRequest
    {
        IInstallerData InstallerData { get; }
        IObjectUserData ObjectUserData { get; }
        string HardwareId { get; }
    }
}

namespace Licensing.External.Interfaces.Responses
{
    public interface IActivateLicenseResponse<T>
    {
        bool Succeed { get; }
        T LicenseComponent { get; }
    }

    public interface IActivateTrialResponse
    {
        bool Succeed { get; }
    }
}

namespace Licensing.External.Interfaces.Configuration
{
    public enum IntegrationType
    {
        VmsServer
    }

    public interface IIntegrationTypeProvider
    {
        IntegrationType GetIntegrationType();
    }
}
