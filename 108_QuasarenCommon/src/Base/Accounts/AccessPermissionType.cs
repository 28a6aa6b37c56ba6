namespace Quasaren.Common.Base.Accounts;

/// <summary>
/// PlayBack is 0, so an unset value reads as PlayBack.
/// </summary>
public enum AccessPermissionType
{
    PlayBack,
    Playback = PlayBack,
    Ptz
}
