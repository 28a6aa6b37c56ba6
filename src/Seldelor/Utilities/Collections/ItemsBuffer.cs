/*
 * Collects items from any thread and hands them in batches to a derived class, using one
 * long-running background task that the constructor starts. Enqueue adds items to a blocking
 * collection. The task drains that collection in rounds of up to maxCount timed takes. Stop blocks
 * until the task has emptied the collection and exited.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Seldelor.Utilities.Collections
{
    public abstract class ItemsBuffer<T>
    {
        private readonly BlockingCollection<T> _collection;
        private readonly Task _task;
        private readonly int _maxCount;
        private readonly TimeSpan _itemTimeout;
        /// <summary>
        /// Once this is set, Enqueue drops new items, and the worker exits after the first round
        /// that leaves the collection empty.
        /// </summary>
        private bool isStopped;

        protected abstract void OnBuffered(List<T> items);

        protected virtual void OnWaitingForItems()
        { }

        protected ItemsBuffer(int maxCount, TimeSpan itemTimeout)
        {
            _maxCount = maxCount;
            _itemTimeout = itemTimeout;
            _collection = new BlockingCollection<T>();
            _task = new Task(Action, TaskCreationOptions.LongRunning);
            _task.Start();
        }

        public void Enqueue(T item)
        {
            if (!isStopped)
            {
                _collection.Add(item);
            }
        }

        public void Stop()
        {
            isStopped = true;

            _task.Wait();
        }

        private void Action()
        {
            while (true)
            {
                T item;
                var items = new List<T>();

                // Each attempt waits up to itemTimeout even after an earlier take came back empty,
                // so with maxCount 10 and 100 ms a sparse stream can hold a batch for up to one
                // second.
                for (var i = 0; i < _maxCount; i++)
                {
                    if (_collection.TryTake(out item, _itemTimeout))
                    {
                        items.Add(item);
                    }
                }

                if (items.Count > 0)
                {
                    OnBuffered(items);
                }
                else
                {
                    OnWaitingForItems();
                }

                if (isStopped && _collection.Count == 0)
                {
                    return;
                }
            }
        }
    }
}
