namespace Quasaren.Common.Enums;

public enum AuthorizationFlags
{
    /// <summary>
    /// NotRequired is -1, so the default value 0 means ByAuthorizationOrPass, not NotRequired.
    /// </summary>
    NotRequired = -1,
    ByAuthorizationOrPass = 0,
    ByPass = 1,
    ByAuthorization = 2,

    // The default of a group: the value 0.
    Default = ByAuthorizationOrPass
}
