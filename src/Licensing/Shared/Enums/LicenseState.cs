namespace Licensing.Shared.Enums;

/// <summary>
/// State of a license component, as <see cref="Licensing.Shared.Data.LicenseComponentInfo.GetState"/> reports it.
/// </summary>
public enum LicenseState
{
	Active,
	ExpiresSoon,
	Expired
}
