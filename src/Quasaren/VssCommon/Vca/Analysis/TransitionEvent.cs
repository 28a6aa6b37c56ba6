/*
 * Transition result: the state to move to, given as the first constructor argument, and the event
 * to report.
 */
using System;

namespace Quasaren.VssCommon.Vca.Analysis
{
	public class TransitionEvent<TState, TOutEventType>
		where TState : Enum
	{
		internal readonly TState NextState;
		internal readonly TOutEventType OutEvent;

		internal TransitionEvent(TState currentState, TOutEventType outEvent)
		{
			NextState = currentState;
			OutEvent = outEvent;
		}
	}
}
