namespace Quasaren.Common.Enums;

public enum ColorSpace : uint
{
    /// <summary>Any color space. </summary>
    Any = 0,

    /// <summary>YUY2 Color space. </summary>
    YUY2 = 0x32595559,

    /// <summary>YV12 Color space. </summary>
    YV12 = 0x32315659,

}

public enum CloseReturn
{
    OK,
    Abort
}

public enum ControlAlign : short
{
    Left = 0,
    Center = 1,
    Right = 2,

    Normal = 3,
    Custom = 4,
    LeftAlign = Left
}

/// <summary>
/// Values step by 100, not 1, so a tab index cannot be cast to this enum as if it ran 0..3.
/// </summary>
public enum ConfigTabs
{
    Users = 100,
    Recorder = 200,
    Devices = 300,
    General = 400
}
