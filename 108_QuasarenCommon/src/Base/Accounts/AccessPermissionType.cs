namespace Quasaren.Common.Base.Accounts;

/// <summary>
/// PlayBack is 0, so an unset value reads as PlayBack.
/// </summary>
public enum AccessPermissionType
{
    PlayBack,
    Ptz,
    // Other spellings of the same two rights.
    CONFIG_PLAYBACK = PlayBack,
    PTZ = Ptz
}
