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
    Home_PlayForward,

    // The VideoTec DCZ keyboard's own functions, after the others so their values stay.
    Player_Rewind,
    Player_FastForward,
    Player_Last,
    Player_First,
    Player_Stop,
    Split_1,
    Split_4,
    Split_6,
    Split_7,
    Split_8,
    Split_9,
    Split_12,
    Split_13,
    Split_16,
    Split_25,
    Split_36,
    Split_49,
    Split_64,
    GoTo_Preset_1,
    GoTo_Preset_2,
    GoTo_Preset_3,
    GoTo_Preset_4,
    GoTo_Preset_5,
    GoTo_Preset_6,
    GoTo_Preset_7,
    GoTo_Preset_8,

    // The DCZ's names of functions above.
    Default = NoOperation,
    Player_Play = Home_PlayForward,
    Player_Pause = Autoiris_Pause,
    Player_Step = Autoscan_FrameNext,
    Player_StepBack = Tour_FramePrev,
    Toggle_Zoom = DigitalZoom,
    Toggle_PTZ = Ptz_Skip
}

public enum ControllerAxisFunction
{
    pan,
    tilt,
    zoom,
    zoomDigital,
    /// <summary>
    /// The DCZ's shuttle ring (the joystick's feather), which sets the playback speed.
    /// </summary>
    Shuttle,

    // The DCZ's names of the axes above.
    Default = pan,
    Tilt = tilt,
    Zoom = zoom
}

public enum Directions
{
    right,
    left,
    up,
    down,
    zero,

    // The DCZ's names of the directions above.
    Right = right,
    Left = left,
    Up = up,
    Down = down,
    Center = zero
}

/// <summary>
/// controller can pan tilt physical devices, pcontrol video player window or play like media player.
/// </summary>
public enum EnumControllerMode
{
    PTZ,
    Window,
    Play,

    // The DCZ's names of the modes above.
    CAMERA_PTZ = PTZ,
    LIVE_NAVIGATOR = Window,
    PLAYER_NAVIGATOR = Play
}
