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
        Records,
        // The spellings of the recorder driver's loggers
        error = Exceptions,
        Error = Exceptions,
        info = Info
    }
}
