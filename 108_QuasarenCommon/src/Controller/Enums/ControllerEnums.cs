namespace Quasaren.Common.Controller.Enums;

/// <summary>
/// Values follow declaration order, so inserting a member shifts every later value. Names joined by
/// an underscore cover two functions of one button.
/// </summary>
public enum ControllerButtonFunction
{
    /// <summary>
    /// NoOperation is the first member, so a default value means no operation.
    /// </summary>
    NoOperation,
    num0,
    num1,
    num2,
    num3,
    num4,
    num5,
    num6,
    num7,
    num8,
    num9,
    Cam,
    Mouse,
    Ptz_Skip,
    Layout,
    OSD,
    DigitalZoom,
    Play_Live,
    Division,
    DivisionPrev,
    DivisionNext,
    FocusNear_Plus,
    FocusNear_Minus,
    IrisOpen_NexDay,
    IrisClose_PrevDay,
    Preset_PlayerNavigarorPrev,
    Pattern_PlayerNavigatorNext,
    Tour_FramePrev,
    Autoscan_FrameNext,
    PANIC_LeftMouse,
    Autofocus_PlayReverse_RightMouse,
    Autoiris_Pause,
    Home_PlayForward

}

public enum ControllerAxisFunction
{
    pan,
    tilt,
    zoom,
    zoomDigital

}

public enum Directions
{
    right,
    left,
    up,
    down,
    zero
}

/// <summary>
/// controller can pan tilt physical devices, pcontrol video player window or play like media player.
/// </summary>
public enum EnumControllerMode
{
    PTZ,
    Window,
    Play
}
