using System.Collections.Generic;

namespace Licensing.Shared.Data;

/// <summary>
/// Licensing and installation information shared by <see cref="LicensingInfo"/> and <see cref="LicensingInfo{TILicenseType}"/>.
/// </summary>
public interface ILicensingInfoCommon<TILicenseType>
{
	bool IsRegistered { get; set; }

	IEnumerable<TILicenseType> LicenseComponents { get; }

	InstallerData InstallerData { get; }

	ObjectUserData ObjectUserData { get; }

	bool IsOfflineOperationAwaiting { get; }
}
