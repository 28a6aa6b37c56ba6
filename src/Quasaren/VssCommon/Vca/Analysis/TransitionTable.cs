/*
 * Thin dictionary wrapper that maps each (state, command) key to the transition it triggers.
 */
using System;
using System.Collections.Generic;

namespace Quasaren.VssCommon.Vca.Analysis
{
	public class TransitionTable<TState, TCommand, TOutEventType>
		where TState : Enum
		where TCommand : Enum
		where TOutEventType : Enum
	{
		private Dictionary<TransitionState<TState, TCommand>, TransitionEvent<TState, TOutEventType>> transitions;

		public TransitionTable()
		{
			transitions = new();
		}
		/// <summary>
		/// Dictionary.Add throws on a key that is already present, and aliases such as Start share
		/// On's value, so each pair can be registered only once.
		/// </summary>
		public void Add(TransitionState<TState, TCommand> transitionState, TransitionEvent<TState, TOutEventType> transitionEvent)
		{
			transitions.Add(transitionState, transitionEvent);
		}

		public bool TryGetValue(TransitionState<TState, TCommand> transitionState, out TransitionEvent<TState, TOutEventType> transitionEvent)
		{
			return transitions.TryGetValue(transitionState, out transitionEvent);
		}
	}
}
