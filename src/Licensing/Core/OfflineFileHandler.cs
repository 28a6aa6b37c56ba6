using System.Text;
using System.Text.Json;
using Licensing.Common.Interfaces;
using Licensing.External.GrpcClientImplementation.Data;
using Licensing.External.Interfaces;
using Licensing.External.Interfaces.Configuration;
using Licensing.Shared.Requests;
using Seldelor.Utilities.Interfaces;

namespace Licensing.Core;

/// <summary>
/// Offline licensing: writes an encrypted request file for the licensing service and reads the
/// encrypted response file it returns. Only the licensing client can read a response; what it
/// grants replaces the stored licences.
/// </summary>
public class OfflineFileHandler : IOfflineFileHandler
{
	private readonly IOfflineOperationsCache _cache;
	private readonly IHardwareIdProvider _hardwareIdProvider;
	private readonly IOfflineDataEncryption _encryption;
	private readonly ILicensingInfoConfig<LicenseComponentVss> _licenses;
	private readonly Action _updateAndSave;
	private readonly IIntegrationTypeProvider _integrationProvider;

	public OfflineFileHandler(IOfflineOperationsCache cache, IHardwareIdProvider hardwareIdProvider, IOfflineDataEncryption encryption,
		ILicensingInfoConfig<LicenseComponentVss> licenses, Action updateAndSave, IIntegrationTypeProvider integrationProvider)
	{
		_cache = cache;
		_hardwareIdProvider = hardwareIdProvider;
		_encryption = encryption;
		_licenses = licenses;
		_updateAndSave = updateAndSave;
		_integrationProvider = integrationProvider;
	}

	public GetOfflineFileResponse GenerateOfflineRequestFile(GetOfflineFileRequest getOfflineFileRequest)
	{
		var operation = getOfflineFileRequest.Request.GetType().Name;
		var data = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new
		{
			HardwareId = _hardwareIdProvider.GetHardwareId(),
			IntegrationType = _integrationProvider.GetIntegrationType().ToString(),
			Operation = operation,
			getOfflineFileRequest.Request
		}));
		_cache.Add(operation, data);
		return new GetOfflineFileResponse { FileData = _encryption.Encrypt(data) };
	}

	public LoadOfflineFileResponse LoadOfflineFile(LoadOfflineFileRequest loadOfflineFileRequest)
	{
		var info = _cache.ReadResponse<LicenseComponentVss>(_encryption.Decrypt(loadOfflineFileRequest.FileData));
		if (info == null)
			return new LoadOfflineFileResponse { Succeed = false };

		_licenses.SetLicenses(info);
		_cache.Clear();
		_updateAndSave();
		return new LoadOfflineFileResponse { Succeed = true };
	}

	public void CancelOfflineFileProcedure()
	{
		_cache.Clear();
	}
}
