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
        OutputTimeOff
    }
}
