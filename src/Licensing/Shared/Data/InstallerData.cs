using System;
using Licensing.External.Interfaces.Registration;
using Licensing.Shared.Enums;

namespace Licensing.Shared.Data;

/// <summary>
/// Data of the installer who registers the system. The licensing service takes the country as its
/// name, so the interface gives the enum's name.
/// </summary>
[Serializable]
public class InstallerData : IInstallerData
{
	public Country Country { get; set; }

	public string Address { get; set; }

	public string City { get; set; }

	public string ZipCode { get; set; }

	public string CompanyName { get; set; }

	public string Nip { get; set; }

	public string Regon { get; set; }

	public string FullName { get; set; }

	public string Email { get; set; }

	public string PhoneNumber { get; set; }

	string IInstallerData.Country => Country.ToString();
}
