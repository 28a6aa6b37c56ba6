/*
 * Runs queued items one at a time on a single long-running task that picks among four priority
 * queues sharing one lock. AddItemToQueue and TryAddItemToQueue enqueue and then signal the worker
 * through _workerLock and _workerSignaled. The worker chooses a queue with ChoosePriorityQueue,
 * processes one item, and sleeps only once every queue is empty. Overflow events of the High,
 * Medium and Low queues are re-raised with their priority, and Stop cancels the token, wakes the
 * worker, optionally waits for it and cancels the items left queued.
 */
using Seldelor.Utilities.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Seldelor.Utilities.WorkingQueue
{
    public abstract class WorkingQueueBase<T> where T : QueueItemBase
    {
        /// <summary>
        /// Shared with all four queues, and taken here to read their counts together and to drain
        /// them on Stop.
        /// </summary>
        private readonly object _queuesLock = new object();
        private readonly object _workerLock = new object();
        /// <summary>
        /// Set by the worker so Stop can tell whether it is running on the worker thread.
        /// </summary>
        private long _workerThreadId;
        /// <summary>
        /// Remembers a signal sent while the worker was not waiting, so the signal is not lost.
        /// </summary>
        private bool _workerSignaled;
        private Task _workerTask;
        private CancellationTokenSource _cancellationSource;
        private CancellationToken _cancelToken;

        protected WorkingQueueBase(int starvationFactor, int overflowLimit, TimeSpan overflowTimeout)
        {
            StarvationFactor = starvationFactor;

            Queues = new Dictionary<PriorityQueue, QueueWithOverflow<T>>
            {
                {PriorityQueue.Immediately, new QueueWithOverflow<T>(overflowLimit, overflowTimeout, _queuesLock)},
                {PriorityQueue.High, new QueueWithOverflow<T>(overflowLimit, overflowTimeout, _queuesLock)},
                {PriorityQueue.Medium, new QueueWithOverflow<T>(overflowLimit, overflowTimeout, _queuesLock)},
                {PriorityQueue.Low, new QueueWithOverflow<T>(overflowLimit, overflowTimeout, _queuesLock)},
            };

            AttachHandlers();
            StartWorkerTask();
        }

        /// <summary>
        /// Stays false after Stop; the token source is created only in the constructor, so a
        /// stopped queue never restarts.
        /// </summary>
        private bool IsWorking => !_cancelToken.IsCancellationRequested;

        private int StarvationFactor { get; }

        private IDictionary<PriorityQueue, QueueWithOverflow<T>> Queues { get; }

        private QueueWithOverflow<T> ImmediatelyQueue => Queues[PriorityQueue.Immediately];

        private QueueWithOverflow<T> HighQueue => Queues[PriorityQueue.High];

        private QueueWithOverflow<T> MediumQueue => Queues[PriorityQueue.Medium];

        private QueueWithOverflow<T> LowQueue => Queues[PriorityQueue.Low];

        public event EventHandler<(PriorityQueue priority, IReadOnlyList<T> notWrittenItems)> QueueOverflowed;

        public event EventHandler<PriorityQueue> QueueOverflowHasEnded;

        public event EventHandler<PriorityQueue> QueueOverflowTooLong;

        /// <summary>
        /// After Stop, every later enqueue is silently ignored or returns false, because IsWorking
        /// stays false; a caller waiting for a dropped item gets OperationCanceledException.
        /// </summary>
        public void Stop(int miliseconds = 0)
        {
            if (IsWorking)
            {
                // Cancelling before waking the worker makes its loop see IsWorking as false and
                // exit.
                _cancellationSource.Cancel(throwOnFirstException: false);
                DetachHandlers();
                ResumeWorker();

                // When Stop runs inside an item on the worker thread, waiting would block on its
                // own task, so the wait is skipped.
                if (_workerThreadId != Thread.CurrentThread.ManagedThreadId)
                    _workerTask.Wait(miliseconds);

                // Items the worker has not reached are drained under the queue lock and cancelled,
                // which releases their waiters.
                lock (_queuesLock)
                    foreach (var queue in Queues.Values)
                        while (queue.Count > 0)
                            queue.Dequeue().Cancel();
            }
        }

        public int GetCountItemsOfQueue(PriorityQueue priority)
        {
            return Queues[priority].Count;
        }

        protected void AddItemToQueue(T item, PriorityQueue priority)
        {
            if (IsWorking)
            {
                var queue = Queues[priority];
                queue.Enqueue(item);
                // Signalled after enqueuing, so a woken worker finds the item.
                ResumeWorker();
            }
            else
                item.Cancel();
        }

        protected bool TryAddItemToQueue(T item, PriorityQueue priority, int timeout = -1, int maxCapacity = 100)
        {
            if (IsWorking)
            {
                lock (_queuesLock)
                {
                    var queue = Queues[priority];
                    // A refusal returns false without waking the worker.
                    if (!queue.TryEnqueue(item, timeout, maxCapacity)) return false;
                    ResumeWorker();
                    return true;
                }
            }
            return false;
        }

        private void StartWorkerTask()
        {
            _cancellationSource = new CancellationTokenSource();
            _cancelToken = _cancellationSource.Token;
            // LongRunning asks for a dedicated thread, since the worker blocks for the queue's
            // lifetime. The token keeps the task from running if it is cancelled before it starts.
            _workerTask = new Task(QueueWorker, _cancelToken, TaskCreationOptions.LongRunning);
            _workerTask.Start();
        }

        private void QueueWorker()
        {
            _workerThreadId = Thread.CurrentThread.ManagedThreadId;
            while (IsWorking)
            {
                var priority = ChoosePriorityQueue();
                var queue = Queues[priority];
                if (queue.Count > 0)
                {
                    var item = queue.Dequeue();
                    if (item != null)
                    {
                        // After each item the loop goes back to ChoosePriorityQueue, so priorities
                        // are weighed again for every item.
                        item.Process();
                        continue;
                    }
                }

                // must check global count, not only in choosen queue

                lock (_queuesLock)
                {
                    // Catches items added after ChoosePriorityQueue ran, for example one put into
                    // High while the empty Low queue was chosen.
                    if (Queues.Values.Any(x => x.Count > 0))
                        continue; // do not wait, keet loop running
                }

                // A pulse arriving between the check above and this wait leaves the signal flag
                // set, so the worker does not sleep and loops again.
                lock (_workerLock)
                {
                    // free lock or start waiting until somebody
                    // adds new element to any queueue
                    if (!_workerSignaled)
                        Monitor.Wait(_workerLock);
                    _workerSignaled = false;
                }
            }
        }

        private PriorityQueue ChoosePriorityQueue()
        {
            // do not lock to long the queues object
            int counterImmediately = 0, counterHigh = 0, counterMedium = 0, counterLow = 0;
            lock (_queuesLock)
            {
                counterImmediately = ImmediatelyQueue.Count;
                counterHigh = HighQueue.Count;
                counterMedium = MediumQueue.Count;
                counterLow = LowQueue.Count;
            }

            if (counterImmediately > 0) return PriorityQueue.Immediately;
            // With StarvationFactor 10, High holding 2 and Medium holding 25, 25 > 2 * 10 picks
            // Medium although High has items; with Medium at 20, High is kept.
            if (counterHigh > 0 && counterMedium > (counterHigh * StarvationFactor)) return PriorityQueue.Medium;
            // Likewise, Medium 3 and Low 31 give 31 > 30 and pick Low even when High has items.
            // With Medium empty this never applies, so Low waits until High has emptied.
            if (counterMedium > 0 && counterLow > (counterMedium * StarvationFactor)) return PriorityQueue.Low;

            if (counterHigh > 0) return PriorityQueue.High;
            if (counterMedium > 0) return PriorityQueue.Medium;

            // Also returned when all queues are empty; the worker then finds no item and goes on
            // to the global check.
            return PriorityQueue.Low;
        }

        private void ResumeWorker()
        {
            lock (_workerLock)
            {
                _workerSignaled = true;
                // Pulse wakes one waiter, which is enough because only the worker waits on
                // _workerLock.
                Monitor.Pulse(_workerLock);
            }
        }

        /// <summary>
        /// The Immediately queue gets no handlers, so its overflow events are never re-raised here.
        /// </summary>
        private void AttachHandlers()
        {
            HighQueue.Overflowed += HighQueueOverflowed;
            MediumQueue.Overflowed += MediumQueueOverflowed;
            LowQueue.Overflowed += LowQueueOverflowed;

            HighQueue.OverflowHasEnded += HighQueueOverflowHasEnded;
            MediumQueue.OverflowHasEnded += MediumQueueOverflowHasEnded;
            LowQueue.OverflowHasEnded += LowQueueOverflowHasEnded;

            HighQueue.OverflowTooLong += HighQueueOverflowTooLong;
            MediumQueue.OverflowTooLong += MediumQueueOverflowTooLong;
            LowQueue.OverflowTooLong += LowQueueOverflowTooLong;
        }

        private void DetachHandlers()
        {
            HighQueue.Overflowed -= HighQueueOverflowed;
            MediumQueue.Overflowed -= MediumQueueOverflowed;
            LowQueue.Overflowed -= LowQueueOverflowed;

            HighQueue.OverflowHasEnded -= HighQueueOverflowHasEnded;
            MediumQueue.OverflowHasEnded -= MediumQueueOverflowHasEnded;
            LowQueue.OverflowHasEnded -= LowQueueOverflowHasEnded;

            HighQueue.OverflowTooLong -= HighQueueOverflowTooLong;
            MediumQueue.OverflowTooLong -= MediumQueueOverflowTooLong;
            LowQueue.OverflowTooLong -= LowQueueOverflowTooLong;
        }

        /// <summary>
        /// Each handler re-raises a queue event with this object as sender and the queue's
        /// priority. For example, Medium overflowing raises QueueOverflowed with Medium and the
        /// items that queue reported.
        /// </summary>
        private void HighQueueOverflowed(object sender, IReadOnlyList<T> e)
        {
            QueueOverflowed?.Invoke(this, (PriorityQueue.High, e));
        }

        private void MediumQueueOverflowed(object sender, IReadOnlyList<T> e)
        {
            QueueOverflowed?.Invoke(this, (PriorityQueue.Medium, e));
        }

        private void LowQueueOverflowed(object sender, IReadOnlyList<T> e)
        {
            QueueOverflowed?.Invoke(this, (PriorityQueue.Low, e));
        }

        private void HighQueueOverflowHasEnded(object sender, EventArgs e)
        {
            QueueOverflowHasEnded?.Invoke(this, PriorityQueue.High);
        }

        private void MediumQueueOverflowHasEnded(object sender, EventArgs e)
        {
            QueueOverflowHasEnded?.Invoke(this, PriorityQueue.Medium);
        }

        private void LowQueueOverflowHasEnded(object sender, EventArgs e)
        {
            QueueOverflowHasEnded?.Invoke(this, PriorityQueue.Low);
        }

        private void HighQueueOverflowTooLong(object sender, EventArgs e)
        {
            QueueOverflowTooLong?.Invoke(this, PriorityQueue.High);
        }

        private void MediumQueueOverflowTooLong(object sender, EventArgs e)
        {
            QueueOverflowTooLong?.Invoke(this, PriorityQueue.Medium);
        }

        private void LowQueueOverflowTooLong(object sender, EventArgs e)
        {
            QueueOverflowTooLong?.Invoke(this, PriorityQueue.Low);
        }
    }
}
