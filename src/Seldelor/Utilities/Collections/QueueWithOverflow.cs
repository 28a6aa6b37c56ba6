/*
 * Queue guarded by a lock, which the caller can share through syncRoot, that reports when its
 * length reaches an overflow limit. Enqueue raises Overflowed with a snapshot each time the count
 * hits a multiple of the limit. Dequeue and Clear raise OverflowHasEnded. OverflowTooLong reports
 * an overflow that outlasts its timeout. Every change pulses the lock so that blocked TryEnqueue
 * callers re-check the count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Seldelor.Utilities.Collections
{
    public class QueueWithOverflow<T>
    {
        private readonly object _syncRoot;
		private readonly int _overflowLimit;
		private readonly TimeSpan _overflowTimeout;
        private readonly Queue<T> _queue;
		private readonly TimeSpan _overflowTooLongDelay;
		private bool _isOverflowed;
		private DateTime _overflowTimestamp;
		private DateTime _overflowTooLongTimestamp;

		public event EventHandler<IReadOnlyList<T>> Overflowed;
		public event EventHandler OverflowHasEnded;
		public event EventHandler OverflowTooLong;

		public QueueWithOverflow( int overflowLimit, TimeSpan overflowTimeout, object syncRoot = null )
        {
            _overflowLimit = overflowLimit;
			_overflowTimeout = overflowTimeout;
            _syncRoot = syncRoot ?? new object();
            _queue = new Queue<T>();
            _overflowTooLongDelay = TimeSpan.FromSeconds( 1.0 );
			// Starting the throttle clock here means OverflowTooLong cannot fire within the first
			// second after construction.
			_overflowTooLongTimestamp = DateTime.Now;
		}

        public int Count => _queue.Count;
		public object SyncRoot => _syncRoot;
        public bool IsOverflowed => _isOverflowed;

		public T Dequeue()
		{
			T result;

			lock( _syncRoot )
			{
				result = _queue.Dequeue();

				// The overflow ends only when a dequeue brings the count to exactly the limit
				// minus one; with a limit of 3, going from 3 items to 2 ends it.
				if( _isOverflowed && Count == _overflowLimit - 1 )
                {
					_isOverflowed = false;
					OverflowHasEnded?.Invoke( this, EventArgs.Empty );
				}

                Monitor.PulseAll( _syncRoot );
			}

			return result;
        }

        public void Enqueue( T item )
        {
            var overflowTooLong = false;

            lock( _syncRoot )
            {
                _queue.Enqueue( item );

                if( Count >= _overflowLimit )
                {
                    // With a limit of 3, the 3rd, 6th and 9th queued items each raise Overflowed,
                    // while the 4th and 5th only check the timeout.
                    if( Count % _overflowLimit == 0 )
					{
						if( !_isOverflowed )
						{
							_isOverflowed = true;
							_overflowTimestamp = DateTime.Now;
						}

						var items = _queue.ToList().AsReadOnly();
						Overflowed?.Invoke( this, items );
					}

					var currentTime = DateTime.Now;
					// Fires when the overflow has lasted longer than overflowTimeout, at most once
					// per second; the event itself is raised after the lock is left.
					if( currentTime - _overflowTimestamp > _overflowTimeout && currentTime - _overflowTooLongTimestamp > _overflowTooLongDelay )
                    {
						overflowTooLong = true;
						_overflowTooLongTimestamp = currentTime;
                    }
                }

                Monitor.PulseAll( _syncRoot );
            }

            if( overflowTooLong ) 
                OverflowTooLong?.Invoke( this, EventArgs.Empty );
        }

        public bool TryEnqueue( T item, int timeout = -1, int maxCapacity = -1 )
        {
            lock( _syncRoot )
            {
                if( maxCapacity < 0 )
                    maxCapacity = _overflowLimit;

                // Unchecked tick arithmetic keeps the remaining wait correct across the TickCount
                // wrap; a negative timeout waits without limit, and each wake-up recomputes the
                // time left.
                var deadline = unchecked( Environment.TickCount + timeout );
                while( Count >= maxCapacity )
                    if( !Monitor.Wait( _syncRoot, timeout < 0 ? timeout : Math.Max( 0, unchecked( deadline - Environment.TickCount ) ) ) )
                        return false;

                // The lock is re-entered here, so on this path the events run while the caller
                // still holds the lock.
                Enqueue( item );
            }

            return true;
        }

        public void Clear()
        {
            lock( _syncRoot )
            {
                _queue.Clear();

                if( _isOverflowed )
                {
                    _isOverflowed = false;
                    OverflowHasEnded?.Invoke( this, EventArgs.Empty );
                }

                Monitor.PulseAll( _syncRoot );
            }
        }
    }
}
