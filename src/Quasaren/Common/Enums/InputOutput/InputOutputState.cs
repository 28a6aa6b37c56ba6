namespace Quasaren.Common.Enums.InputOutput
{
    /// <summary>
    /// State of an input or output element. The parts of the program name the same two states in
    /// their own words (On/ON/I/_active/Enabled/open, Off/OFF/IL/_inactive/Disabled/closed), so
    /// those names share one value and compare equal. U (unknown) stands for an element that is not
    /// bound; Changes is reported once after a change.
    /// </summary>
    public enum InputOutputState
    {
        OFF = 0,
        ON = 1,
        U = 2,
        Changes = 3,

        Off = OFF,
        IL = OFF,
        _inactive = OFF,
        inactive = OFF,
        Disabled = OFF,
        closed = OFF,
        // An alarm partition reports CLOSED when its alarm comes in, OPENED otherwise.
        OPENED = OFF,

        On = ON,
        I = ON,
        _active = ON,
        active = ON,
        Enabled = ON,
        open = ON,
        CLOSED = ON,

        _unkonwn = U,
        NotConnected = U,
        Broken = U,
    }
}
