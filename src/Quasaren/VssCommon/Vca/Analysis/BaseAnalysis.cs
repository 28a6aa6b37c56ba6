/*
 * Shared core of the analysis state machines. Derived classes fill transitions in their
 * constructors; in Set they look up the (state, command) pair with GetTransitionEvent and write
 * the result to CurrentState. Writing a non-default state stamps Timestamp. That stamp keeps
 * IsAnalysisIconToShow true until it times out by StateRetentionPeriod, after the state has gone
 * back to its default.
 */
using System;
using System.Xml.Serialization;
using Seldelor.Utilities.Date;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Vss.VssCommon.Vca;

namespace Quasaren.VssCommon.Vca.Analysis
{
	[Serializable]
	public abstract class BaseAnalysis<
		TState,
		TCommand,
		TOutEventType> : IAnalysis
		where TState : Enum
		where TCommand : Enum
		where TOutEventType : Enum
	{
		protected const int StateRetentionPeriod = 1000; // ms. How long the analysis stays in the Analysis List after the Stop command.
		protected const int AnalysisResetPeriod = 10000; // ms.
		protected AnalysisType type;

		[XmlIgnore]
		private TState currentState;

		public abstract void Clear();
		/// <summary>
		/// Marked NonSerialized, so a restored instance can hold null here; the first
		/// GetTransitionEvent overload throws in that case.
		/// </summary>
		[NonSerialized]
		public TransitionTable<TState, TCommand, TOutEventType> transitions;

		public abstract Enum Set(AnalysisDetection detectionEvent);

		public AnalysisType Type
		{
			get => type;
			set => type = value;
		}

		public string Name => type.ToString();

		public TState CurrentState
		{
			get => currentState;
			// Only non-default states refresh the stamp. Repeated On writes, such as each
			// Continues, move it forward, while writing Off keeps the last On time.
			protected set
			{
				currentState = value;
				if (IsAnalysisInActive)
					Timestamp = DateTime.Now;
			}
		}

		/// <summary>
		/// True for any state other than the enum's zero value, for example SimpleAnalysisState.On.
		/// </summary>
		public bool IsAnalysisInActive => !currentState.Equals(default(TState));

		[XmlIgnore]
		private DateTime timestamp;

		public DateTime Timestamp
		{
			get => timestamp;
			protected set => timestamp = value;
		}

		public BaseAnalysis()
		{
			transitions = new();
		}
		
		/// <summary>
		/// Looks up the pair for CurrentState. A pair that is not registered throws rather than
		/// returning null.
		/// </summary>
		protected TransitionEvent<TState, TOutEventType> GetTransitionEvent(TCommand command)
		{
			if (CurrentState == null) throw new Exception("CurrentState is null " + command);
			
			var state = new TransitionState<TState, TCommand>(CurrentState,command);
			if (transitions == null)
				throw new Exception("Invalid transition: transitions is null " + CurrentState + " -> " + command);
			if (!transitions.TryGetValue(state, out TransitionEvent<TState, TOutEventType> transitionEvent))
				throw new Exception("Invalid transition: " + CurrentState + " -> " + command);

			return transitionEvent;
		}

		/// <summary>
		/// Same lookup, but for a state the caller supplies, so CurrentState plays no part in the
		/// key.
		/// </summary>
		protected TransitionEvent<TState, TOutEventType> GetTransitionEvent(TCommand command, TState CurrentXXState)
		{
			var state = new TransitionState<TState, TCommand>(CurrentXXState,command);

			if (!transitions.TryGetValue(state, out TransitionEvent<TState, TOutEventType> transitionEvent))
				throw new Exception("Invalid transition: " + CurrentState + " -> " + command);

			return transitionEvent;
		}

		public bool IsAnalysisIconToShow => ((IAnalysis)this).IsAnalysisInActive || IsInRetentionPeriod;

		private bool IsInRetentionPeriod => !Timestamp.IsTimeout(StateRetentionPeriod);
	}
}
