namespace Quasaren.Common.Base.Accounts;

/// <summary>
/// PlayBack is 0, so an unset value reads as PlayBack.
/// </summary>
public enum AccessPermissionType
{
    PlayBack,
    Playback = PlayBack,
    Ptz,
    /// <summary>Live view: the camera or its device is among the group's devices.</summary>
    View,

    // Other spellings, as the playback server and the group settings name them.
    Execute = PlayBack,
    CONFIG_PLAYBACK = PlayBack,
    PTZ = Ptz,
}
