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
    /// State of one element the watchdog tracks. The engine restarts an element it finds Stopped.
    /// </summary>
    public enum WatchDogStatusElement
    {
        Idle,
        Running,
        Stopped,
        Continuing,
        Free,
        block,
        none
    }
}
