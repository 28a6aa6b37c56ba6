namespace Quasaren.Common.TimeChangeMonitor;

/// <summary>
/// Encapsulates time access.
/// </summary>
public interface IClock
{
    DateTime UtcNow { get; }
}
