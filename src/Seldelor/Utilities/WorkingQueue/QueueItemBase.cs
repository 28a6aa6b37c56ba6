namespace Seldelor.Utilities.WorkingQueue
{
    /// <summary>
    /// The executing thread signals completion so that a waiting caller can pick up the result.
    /// </summary>
    public abstract class QueueItemBase
    {
        private readonly object waitLock = new object();
        private bool completed;
        private System.Exception error;

        protected abstract void Execute();
        protected abstract void CallbackAction();

        internal void WaitForCompletion()
        {
            // The loop guards against spurious wakeups, and it also returns at once if Process
            // already finished before the wait began.
            lock (waitLock)
                while (!completed) System.Threading.Monitor.Wait(waitLock);
            // The waiter gets the exception of the job, as if it had run the job itself.
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        internal void Process()
        {
            // The callback runs before completion is signalled, so a waiter resumes only after
            // both have run. An exception is kept for the waiter and does not stop the worker.
            try
            {
                Execute();
                CallbackAction();
            }
            catch (System.Exception ex)
            {
                error = ex;
            }
            lock (waitLock)
            {
                completed = true;
                System.Threading.Monitor.Pulse(waitLock);
            }
        }

        /// <summary>
        /// Releases the waiter of an item that the queue drops without processing it.
        /// </summary>
        internal void Cancel()
        {
            lock (waitLock)
            {
                error = new System.OperationCanceledException();
                completed = true;
                System.Threading.Monitor.Pulse(waitLock);
            }
        }
    }
}
