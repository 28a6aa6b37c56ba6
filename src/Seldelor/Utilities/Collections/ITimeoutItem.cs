using System;

namespace Seldelor.Utilities.Collections
{
	/// <summary>
	/// The outcome of a TimeoutCollection wait: the signaled result, whether the wait ran out,
	/// and how long the reply took.
	/// </summary>
	public interface ITimeoutItem<T>
	{
		T Result { get; }
		bool Expired { get; }
		TimeSpan Delay { get; }
	}
}
