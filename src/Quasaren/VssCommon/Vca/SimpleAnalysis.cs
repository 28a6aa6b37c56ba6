/*
 * Tracks an on/off analytic entirely through its transition table. Each plain on/off detection is
 * looked up against CurrentState, the next state is stored, and the table's out event is returned.
 * Any other detection returns Error without changing the state, and Clear forces Off without
 * reporting anything.
 */
using System;
using Seldelor.Utilities.Logger;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.VssCommon.Vca.Analysis;
using Quasaren.VssCommon.Vca.Enums;

namespace Quasaren.VssCommon.Vca
{
	[Serializable]
	public class SimpleAnalysis : BaseAnalysis<SimpleAnalysisState, SimpleDetectionEventType, SimpleChangeEventType>
	{
		[NonSerialized]
		private ILogger _logger;

		/// <summary>
		/// All four state/command pairs are registered, so every named command is accepted in
		/// either state.
		/// </summary>
		public SimpleAnalysis(ILogger logger)
		{
			_logger = logger;

			transitions.Add(new SimpleTransitionState(SimpleAnalysisState.Off, SimpleDetectionEventType.On),
				new SimpleTransitionEvent(SimpleAnalysisState.On, SimpleChangeEventType.Start));

			transitions.Add(new SimpleTransitionState(SimpleAnalysisState.On, SimpleDetectionEventType.On),
				new SimpleTransitionEvent(SimpleAnalysisState.On, SimpleChangeEventType.Continues));

			transitions.Add(new SimpleTransitionState(SimpleAnalysisState.On, SimpleDetectionEventType.Off),
				new SimpleTransitionEvent(SimpleAnalysisState.Off, SimpleChangeEventType.Stop));

			// A repeated Off stays Off and reports IsInStop. Timestamp is not touched, because Off
			// is the default.
			transitions.Add(new SimpleTransitionState(SimpleAnalysisState.Off, SimpleDetectionEventType.Off),
				new SimpleTransitionEvent(SimpleAnalysisState.Off, SimpleChangeEventType.IsInStop));
		}

		public override Enum Set(AnalysisDetection detectionEvent)
		{
			if (detectionEvent is SimpleAnalysisDetection evDetection)
			{
				TransitionEvent<SimpleAnalysisState, SimpleChangeEventType> transition =
					GetTransitionEvent(evDetection.DetectionEventType);
				if (transition == null)
				{
					_logger?.Error("SimpleAnalysis - Set:" + detectionEvent);
				}
				// Example: Off followed by On gives Start and stamps Timestamp; a second On gives
				// Continues and stamps it again.
				CurrentState = transition.NextState;
				return transition.OutEvent;
			}

			return SimpleChangeEventType.Error;
		}

        public override void Clear()
        {
            CurrentState = SimpleAnalysisState.Off;
        }

        private class SimpleTransitionState : TransitionState<SimpleAnalysisState, SimpleDetectionEventType>
		{
			public SimpleTransitionState(SimpleAnalysisState currentState, SimpleDetectionEventType command) : base(
				currentState, command)
			{
			}
		}

		private class SimpleTransitionEvent : TransitionEvent<SimpleAnalysisState, SimpleChangeEventType>
		{
			public SimpleTransitionEvent(SimpleAnalysisState currentState, SimpleChangeEventType outEvent) : base(
				currentState, outEvent)
			{
			}
        }
    }
}
