namespace Quasaren.Common.Base.Accounts;

/// <summary>
/// PlayBack is 0, so an unset value reads as PlayBack.
/// </summary>
public enum AccessPermissionType
{
    PlayBack,
    Ptz,
    /// <summary>Live view: the camera or its device is among the group's devices.</summary>
    View,

    // Other spellings, as the playback server (062), the forms (070) and the group settings (005) name them.
    Playback = PlayBack,
    Execute = PlayBack,
    CONFIG_PLAYBACK = PlayBack,
    PTZ = Ptz,
}
