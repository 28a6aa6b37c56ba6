using System;
using Licensing.External.Interfaces;
using Licensing.Shared.Enums;

namespace Licensing.Shared.Data;

/// <summary>
/// Data structure that contains license component information.
/// </summary>
[Serializable]
public record LicenseComponentInfo : ILicenseComponentInfo
{
	/// <inheritdoc />
	public Guid Key { get; init; }

	/// <inheritdoc />
	public string HardwareId { get; init; }

	/// <inheritdoc />
	public int OperatorStations { get; init; }

	/// <inheritdoc />
	public int Points { get; init; }

	/// <inheritdoc />
	public bool IsLprOn { get; init; }

	/// <inheritdoc />
	public int LprVehicles { get; init; }

	/// <inheritdoc />
	public bool IsTnaOn { get; init; }

	/// <inheritdoc />
	public int TnaUsers { get; init; }

	/// <inheritdoc />
	public bool IsMultiserverOn { get; init; }

	/// <inheritdoc />
	public bool HasApiAccess { get; init; }

	/// <inheritdoc />
	public DateTime? ExpirationDate { get; init; }

	/// <inheritdoc />
	public bool IsActive { get; init; }

	/// <inheritdoc />
	public bool IsFree { get; init; }

	/// <inheritdoc />
	public bool IsQuasarenVssOpen { get; init; }

	/// <inheritdoc />
	public bool IsHidOpen { get; init; }

	/// <inheritdoc />
	public bool IsKaDeOpen { get; init; }

	/// <inheritdoc />
	public bool IsLprOpen { get; init; }

	/// <inheritdoc />
	public bool TestMode { get; init; }

	/// <inheritdoc />
	public int WebClients { get; init; }

	/// <summary>
	/// Gets license state.
	/// </summary>
	/// <returns></returns>
	public LicenseState GetState()
	{
		// With no expiration date the component is always reported as active, whatever IsActive
		// says.
		if (ExpirationDate.HasValue)
		{
			// An active component counts as expiring soon once less than 14 days remain, and also
			// after the date has passed, since there is no lower bound.
			if (IsActive && DateTime.UtcNow.AddDays(14) > ExpirationDate)
			{
				return LicenseState.ExpiresSoon;
			}
			// An inactive component is only expired when the date has passed; an inactive one with
			// a future date falls through and is reported as active.
			if (!IsActive && DateTime.UtcNow > ExpirationDate)
			{
				return LicenseState.Expired;
			}
		}

		return LicenseState.Active;
	}
}
