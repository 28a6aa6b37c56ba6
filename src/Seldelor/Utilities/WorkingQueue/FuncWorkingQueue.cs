/*
 * Queues functions whose results go to an optional callback or back to a blocked caller. Every
 * Enqueue overload ends in EnqueueItem, which wraps the function and callback in a FuncQueueItem.
 * EnqueueAndWaitForResult then waits until the worker has run both, and returns Result or rethrows
 * the function's exception.
 */
using System;

namespace Seldelor.Utilities.WorkingQueue
{
    public class FuncWorkingQueue<TResult> : WorkingQueueBase<FuncQueueItem<TResult>>
    {
        public FuncWorkingQueue(int starvationFactor = 10, int overflowLimit = 100, int overflowTimeoutSeconds = 10)
            : base(starvationFactor, overflowLimit, TimeSpan.FromSeconds(overflowTimeoutSeconds))
        {
        }

        public void Enqueue(Func<TResult> func)
        {
            Enqueue(func, PriorityQueue.Medium);
        }

        public void Enqueue(Func<TResult> func, PriorityQueue priority)
        {
            Enqueue(func, priority, null);
        }

        public void Enqueue(Func<TResult> func, PriorityQueue priority, Action<TResult> callback)
        {
            EnqueueItem(func, priority, callback);
        }

        public TResult EnqueueAndWaitForResult(Func<TResult> func)
        {
            return EnqueueAndWaitForResult(func, PriorityQueue.Medium, null);
        }

        public TResult EnqueueAndWaitForResult(Func<TResult> func, PriorityQueue priority, Action<TResult> callback)
        {
            // If the queue was stopped, the item is never added and WaitForCompletion throws
            // OperationCanceledException.
            var item = EnqueueItem(func, priority, callback);
            // Must not be called from inside a queued function, because the single worker would
            // then wait for an item that only it can run.
            item.WaitForCompletion();
            return item.Result;
        }

        private FuncQueueItem<TResult> EnqueueItem(Func<TResult> func, PriorityQueue priority, Action<TResult> callback)
        {
            var item = new FuncQueueItem<TResult>(func, callback);
            AddItemToQueue(item, priority);
            return item;
        }
    }
}
