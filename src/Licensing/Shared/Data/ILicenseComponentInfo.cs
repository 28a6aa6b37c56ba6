using System;

namespace Licensing.Shared.Data;

/// <summary>
/// License component as shown in reports: the key and its computed expiry and activity.
/// </summary>
public interface ILicenseComponentInfoBase
{
	Guid Key { get; }

	string HardwareId { get; }

	int Points { get; }

	DateTime? ExpirationDate { get; }

	bool IsActive { get; }

	bool IsFree { get; }
}

/// <summary>
/// License component of the access-control product.
/// </summary>
public interface ILicenseComponentInfo : ILicenseComponentInfoBase
{
	int OperatorStations { get; }

	bool IsLprOn { get; }

	int LprVehicles { get; }

	bool IsTnaOn { get; }

	int TnaUsers { get; }

	bool IsMultiserverOn { get; }

	bool HasApiAccess { get; }

	bool IsQuasarenVssOpen { get; }

	bool IsHidOpen { get; }

	bool IsKaDeOpen { get; }

	bool IsLprOpen { get; }

	bool TestMode { get; }

	int WebClients { get; }
}

/// <summary>
/// License component of the VMS product.
/// </summary>
public interface ILicenseComponentInfoVss : ILicenseComponentInfoBase
{
	bool CalsavexOpen { get; }

	bool CalsavexOpenClient { get; }

	bool CalsavexOpenServer { get; }

	int WebAppClients { get; }
}
