namespace Licensing.Shared.Enums;

/// <summary>
/// Type of the facility the system is installed in.
/// </summary>
public enum ObjectType
{
	Unknown = 0
}
