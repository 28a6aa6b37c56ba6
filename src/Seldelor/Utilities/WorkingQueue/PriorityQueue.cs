namespace Seldelor.Utilities.WorkingQueue
{
    /// <summary>
    /// The queue an item waits in. Immediately goes before all others; High, Medium and Low are
    /// taken in turn so that none starves.
    /// </summary>
    public enum PriorityQueue
    {
        Low,
        Medium,
        High,
        Immediately
    }
}
