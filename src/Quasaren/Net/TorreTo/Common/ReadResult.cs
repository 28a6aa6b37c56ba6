namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// Outcome of reading a message from received bytes: whole, not whole yet, or not readable.
    /// </summary>
    public enum ReadResult
    {
        Success,
        MoreDataRequired,
        Error,
    }
}
