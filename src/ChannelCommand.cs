/// <summary>
/// Two-value command: Run or Stop.
/// </summary>
public enum ChannelCommand
{
    Run,
    Stop
}
