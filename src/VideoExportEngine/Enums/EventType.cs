/*
 * Severity levels for events: informational, warning or error.
 */
namespace VideoExportEngine.Enums
{
    public enum EventType
    {
        Info,
        Warning,
        Error
    }
}
