using System;
using Licensing.External.Interfaces.Registration;
using Licensing.Shared.Enums;

namespace Licensing.Shared.Data;

/// <summary>
/// Data of the user of the object (site) the system is installed in. Country and object type go to
/// the licensing service as their names.
/// </summary>
[Serializable]
public class ObjectUserData : IObjectUserData
{
	public Country Country { get; set; }

	public string Address { get; set; }

	public string City { get; set; }

	public string ZipCode { get; set; }

	public ObjectType ObjectType { get; set; }

	public string CompanyName { get; set; }

	public string Nip { get; set; }

	public string Regon { get; set; }

	public string FullName { get; set; }

	public string Email { get; set; }

	public string PhoneNumber { get; set; }

	string IInstallerData.Country => Country.ToString();

	string IObjectUserData.ObjectType => ObjectType.ToString();
}
