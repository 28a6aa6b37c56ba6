namespace Quasaren.Common.Enums;

/// <summary>
/// State an embedded server reports through GetServerStatus.
/// </summary>
public enum ServerState
{
    ServerStatusReady,
    ServerStatusRunning,
    ServerStatusNotRunning
}
