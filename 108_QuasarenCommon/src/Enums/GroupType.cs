namespace Quasaren.Common.Enums;

/// <summary>
/// The role of a user group. The group editor lists Enum.GetValues and casts the selected index
/// back, so the values run 0, 1, 2… with no repeats: Admin is 0 and USERS is 1. Admin is the
/// administrators' group, which every administrator check names.
/// </summary>
public enum GroupType
{
    Admin,
    USERS,
    Base,
    Configurator,
    Director,
    Domain,
    Editor,
    Full,
    Limit,
    Local,
    MultiDivisionView,
    OneCamera,
    Operator,
    STANDARDVERSION,
    User,
    client,
    deviceGroup
}
