namespace Licensing.Shared.Enums;

/// <summary>
/// Country of the installer and of the object user. The values are stored and sent as numbers:
/// 139 is Poland (the report gives NIP and REGON fields to it).
/// </summary>
public enum Country
{
	Unknown = 0,
	Poland = 139
}
