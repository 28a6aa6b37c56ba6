namespace BelvoRix.Enums
{
    /// <summary>
    /// Category passed with each log call; Exceptions is the default value.
    /// </summary>
    public enum RsLogCategory
    {
        Exceptions,
        Info,
        Status,
        Playback,
        Live,
        Records
    }
}
