/*
 * Key for the transition table, pairing a state with a command and compared by value. A subclass
 * instance equals a plain one that holds the same values.
 */
using System;

namespace Quasaren.VssCommon.Vca.Analysis
{
	public class TransitionState<TState, TCommand>
		where TState : Enum
		where TCommand : Enum
	{
		private readonly TState CurrentState;
		private readonly TCommand Command;

		public TransitionState(TState currentState, TCommand command)
		{
			CurrentState = currentState;
			Command = command;
		}

		public override int GetHashCode()
		{
			// The hash is additive: for int-backed enums, (Off=0, On=1) and (On=1, Off=0) both
			// hash to 17+0+31=48, and only Equals tells them apart.
			int hash = 17;
			hash = hash + 31 * CurrentState.GetHashCode();
			hash = hash + 31 * Command.GetHashCode();
			return hash;
		}

		public override bool Equals(object obj)
		{
			return obj is TransitionState<TState, TCommand> transitionState &&
			       CurrentState.Equals(transitionState.CurrentState) && Command.Equals(transitionState.Command);
		}
	}
}
