namespace Quasaren.Common.Enums;

/// <summary>
/// The role of a user group. The group editor lists Enum.GetValues and casts the selected index
/// back, so the values run 0, 1, 2… with no repeats: Admin is 0 and User is 1. Admin is the
/// administrators' group, which every administrator check names; User is the users' group, the
/// role a new group takes.
/// </summary>
public enum GroupType
{
    Admin,
    User,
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
    client,
    deviceGroup
}
