// Stand-in for the maker's licensing server and its gRPC client (namespace
// Licensing.External.GrpcClientImplementation), which can't be had here. The server it stands for
// ALWAYS REFUSES: it answers, but grants no licence, no trial, no test licence, no key and no
// registration, and it reads no offline response file as granting anything.
using Licensing.External.Interfaces;
using Licensing.External.Interfaces.Data;
using Licensing.External.Interfaces.Registration;
using Licensing.External.Interfaces.Responses;

namespace Licensing.External.GrpcClientImplementation
{
    public class LicensingServerApi : ILicensingServerApi
    {
        public Task<bool> IsOnline() => Task.FromResult(true);

        public Task<ILicensingInfo<T>> GetLicensingInfo<T>(string hardwareId) => Task.FromResult<ILicensingInfo<T>>(null);

        public Task<ILicensingInfo<T>> GetTestLicensingInfo<T>(string password) => Task.FromResult<ILicensingInfo<T>>(null);

        public Task<IActivateLicenseResponse<T>> ActivateKey<T>(Guid guid, string hardwareId)
            => Task.FromResult<IActivateLicenseResponse<T>>(new Refused<T>());

        public Task<bool> DeactivateKey(Guid guid, string hardwareId) => Task.FromResult(false);

        public Task<IActivateTrialResponse> ActivateTrial(string hardwareId) => Task.FromResult<IActivateTrialResponse>(new Refused<object>());

        public Task<bool> Register(IRegisterRequest request) => Task.FromResult(false);

        private class Refused<T> : IActivateLicenseResponse<T>, IActivateTrialResponse
        {
            public bool Succeed => false;
            public T LicenseComponent => default;
        }
    }

    /// <summary>Keeps the pending offline operations in memory; a response file never grants
    /// licences, since only the maker's server could have made one.</summary>
    public class OfflineOperationsCache : IOfflineOperationsCache
    {
        private readonly Dictionary<string, byte[]> _pending = new Dictionary<string, byte[]>();

        public void Add(string operation, byte[] requestData) => _pending[operation] = requestData;

        public ILicensingInfo<T> ReadResponse<T>(byte[] responseData) => null;

        public void Clear() => _pending.Clear();
    }
}
