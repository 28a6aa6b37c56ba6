namespace Quasaren.InputOutputModule.InputOutputEngine.Enums
{
    /// <summary>
    /// Output switching modes, plain or timed.
    /// </summary>
    public enum EDevOutActionType
    {
        OutputOn,
        OutputOff,
        OutputTimeOn,
        OutputTimeOff,

        // The names the output settings control (CtrlCfgDevOut2) gives them
        AlwaysActivate = OutputOn,
        AlwaysDeactivate = OutputOff,
        TimeActivate = OutputTimeOn,
        TimeDeactivate = OutputTimeOff
    }
}
