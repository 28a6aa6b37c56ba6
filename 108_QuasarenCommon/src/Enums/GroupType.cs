namespace Quasaren.Common.Enums;

/// <summary>
/// The role of a user group. The group editor lists Enum.GetValues and casts the selected index
/// back, so the values run 0, 1, 2… with no repeats: ADMINISTRATORS is 0 and USERS is 1.
/// </summary>
public enum GroupType
{
    ADMINISTRATORS,
    USERS,
    ADMINISTRATOR,
    Admin,
    Administrator,
    Administrators,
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
    SuperAdministrator,
    User,
    admin,
    client,
    deviceGroup
}
