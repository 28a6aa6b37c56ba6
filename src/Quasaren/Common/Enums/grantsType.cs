namespace Quasaren.Common.Enums;

/// <summary>
/// The category a set of grants belongs to in a group's GrantsCategories.
/// </summary>
public enum grantsType
{
    App
}
