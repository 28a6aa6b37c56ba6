/*
 * A working queue that hands every enqueued element to one action fixed at construction. Each
 * element is wrapped in an ActionQueueItem and run by the base class's single worker.
 */
using System;

namespace Seldelor.Utilities.WorkingQueue
{
    public class ActionWorkingQueue<TInput> : WorkingQueueBase<ActionQueueItem<TInput>>
    {
        public ActionWorkingQueue(Action<TInput> action, int starvationFactor = 10, int overflowLimit = 1000,
            int overflowTimeoutSeconds = 10)
            : base(starvationFactor, overflowLimit, TimeSpan.FromSeconds(overflowTimeoutSeconds))
        {
            Action = action;
        }

        private Action<TInput> Action { get; set; }

        public void Enqueue(TInput elementToProcess)
        {
            Enqueue(elementToProcess, PriorityQueue.Medium);
        }

        public void Enqueue(TInput elementToProcess, PriorityQueue priority)
        {
            var item = new ActionQueueItem<TInput>(Action, elementToProcess);
            AddItemToQueue(item, priority);
        }

        /// <summary>
        /// Returns false when the queue is stopped or the underlying queue refuses the item. The
        /// timeout and maxCapacity go to that queue unchanged, with 200 as the default capacity
        /// here.
        /// </summary>
        public bool TryEnqueue(TInput elementToProcess, PriorityQueue priority, int timeout = -1, int maxCapacity = 200)
        {
            var item = new ActionQueueItem<TInput>(Action, elementToProcess);
            return TryAddItemToQueue(item, priority, timeout, maxCapacity);
        }
    }
}
