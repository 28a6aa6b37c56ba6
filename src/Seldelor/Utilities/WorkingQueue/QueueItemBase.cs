namespace Seldelor.Utilities.WorkingQueue
{
    /// <summary>
    /// The executing thread signals completion so that a waiting caller can pick up the result.
    /// </summary>
    public abstract class QueueItemBase
    {
        private readonly object waitLock = new object();
        private bool completed;

        protected abstract void Execute();
        protected abstract void CallbackAction();

        internal void WaitForCompletion()
        {
            // The loop guards against spurious wakeups, and it also returns at once if Process
            // already finished before the wait began.
            lock (waitLock)
                while (!completed) System.Threading.Monitor.Wait(waitLock);
        }

        internal void Process()
        {
            // The callback runs before completion is signalled, so a waiter resumes only after
            // both have run.
            Execute();
            CallbackAction();
            lock (waitLock)
            {
                completed = true;
                System.Threading.Monitor.Pulse(waitLock);
            }
        }
    }
}
