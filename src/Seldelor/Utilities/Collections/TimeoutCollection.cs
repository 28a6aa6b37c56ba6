/*
 * Matches replies to requests by Guid. Wait registers a waiter, runs the caller's action, then
 * blocks until Signal delivers a result for that Guid, the timeout passes, or AbortAll cancels
 * every waiter. A waiter that times out stays in the dictionary, so a late Signal still finds it
 * and raises ReceivedAfterTimeout.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Seldelor.Utilities.Collections
{
	public class TimeoutCollection<T>
	{
		private ConcurrentDictionary<Guid, TimeoutItem<T>> Dict { get; }
		public event EventHandler<ITimeoutItem<T>> ReceivedAfterTimeout;
		private CancellationTokenSource CancellationTokenSource { get; }

		public TimeoutCollection()
		{
			Dict = new ConcurrentDictionary<Guid, TimeoutItem<T>>();
			CancellationTokenSource = new CancellationTokenSource();
		}

		public ITimeoutItem<T> Wait(Guid guid, int miliseconds, Action action) => Wait(guid, TimeSpan.FromMilliseconds(miliseconds), action);

		public ITimeoutItem<T> Wait(Guid guid, TimeSpan timeout, Action action)
		{
			var o = new TimeoutItem<T>(timeout, CancellationTokenSource.Token);

			// Registering before the action runs means a reply that arrives during the action is
			// not lost; a Guid that is already waiting throws.
			if (!Dict.TryAdd(guid, o))
				throw new InvalidOperationException($"{nameof(TimeoutCollection<T>)}<{typeof(T)}>.{nameof(Wait)}(): guid already exists");

			try
			{
				action.Invoke();
			}
			catch
			{
				Dict.TryRemove(guid, out _);
				throw;
			}
			o.Wait();

			return o;
		}

		public void Signal(Guid guid, T result)
		{
			if (!Dict.TryRemove(guid, out var o))
				return;

			o.Signal(result);

			if (o.Expired)
				ReceivedAfterTimeout?.Invoke(this, o);
		}

		/// <summary>
		/// The token source is never replaced, so after this call every later Wait returns at once
		/// as expired.
		/// </summary>
		public void AbortAll() => CancellationTokenSource.Cancel();
	}

	internal class TimeoutItem<T> : ITimeoutItem<T>
	{
		private TimeSpan Timeout { get; }
		private CancellationToken CancellationToken { get; }
		private DateTime CreatedTime { get; }
		private DateTime SignaledTime { get; set; }
		private ManualResetEventSlim ManualResetEvent { get; }
		public T Result { get; private set; }
		public bool Expired { get; private set; }
		/// <summary>
		/// Only meaningful after Signal; before that, SignaledTime holds the default DateTime.
		/// </summary>
		public TimeSpan Delay => SignaledTime - CreatedTime;

		internal TimeoutItem(TimeSpan timeout, CancellationToken cancellationToken)
		{
			Timeout = timeout;
			CancellationToken = cancellationToken;
			CreatedTime = DateTime.Now;
			ManualResetEvent = new ManualResetEventSlim(false);
			Result = default(T);
		}

		internal bool Wait()
		{
			bool result;
			try
			{
				result = ManualResetEvent.Wait(Timeout, CancellationToken);
			}
			catch (OperationCanceledException)
			{
				result = false;
			}
			finally
			{
				ManualResetEvent.Dispose();
			}

			// Both a timeout and a cancellation end as Expired, and the returned item then holds
			// the default Result.
			Expired = !result;
			return result;
		}

		internal void Signal(T result)
		{
			SignaledTime = DateTime.Now;
			Result = result;

			if (!Expired)
				ManualResetEvent.Set();
		}
	}
}
