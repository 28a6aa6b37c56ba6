namespace Seldelor.Utilities.Interfaces.Logging
{
    /// <summary>
    /// Text logging by level. Seldelor.Utilities.Logger.ILogger adds the exception overloads.
    /// </summary>
    public interface ILogger
    {
        void Debug(string text);
        void Information(string text);
        void Warning(string text);
        void Error(string text);
    }
}
