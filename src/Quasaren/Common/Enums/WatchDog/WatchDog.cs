namespace Quasaren.Common.Enums.WatchDog
{
    /// <summary>
    /// State of the watchdog engine. The engine sets Running and Stoped; its settings page asks
    /// for Start and Stop, which are the same values.
    /// </summary>
    public enum WatchDogStatus
    {
        Stoped,
        Running,
        Stop = Stoped,
        Start = Running
    }

    /// <summary>
    /// State of one element the watchdog tracks. The engine restarts an element it finds Stopped;
    /// an element starts Idle, which is the same value, so the engine starts it on its first check.
    /// </summary>
    public enum WatchDogStatusElement
    {
        Idle,
        Running,
        Continuing,
        Free,
        block,
        none,
        Stopped = Idle
    }
}
