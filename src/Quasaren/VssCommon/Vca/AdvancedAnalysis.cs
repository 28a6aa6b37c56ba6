/*
 * Tracks an on/off analytic that accepts two kinds of detection. A detection that carries data
 * always switches it on: the transition table is used only to find the next state, and Start is
 * reported. A plain on/off detection is handled by direct comparisons with CurrentState rather
 * than by the table. Any other detection returns Error and leaves the state unchanged, and Clear
 * forces Off.
 */
using System;
using Seldelor.Utilities.Interfaces.Logging;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.VssCommon.Vca.Analysis;
using Quasaren.VssCommon.Vca.Enums;

namespace Quasaren.VssCommon.Vca
{
	[Serializable]
	public class AdvancedAnalysis : BaseAnalysis<SimpleAnalysisState, SimpleDetectionEventType, SimpleChangeEventType>
	{
		[NonSerialized]
		private ILogger _logger;

		/// <summary>
		/// Registers Off/On, On/On and On/Off. No Off/Off entry is needed, because the table is
		/// consulted only with On.
		/// </summary>
		public AdvancedAnalysis(ILogger logger)
		{
			_logger = logger;
			transitions.Add(new EventWithDataTransitionState(SimpleAnalysisState.Off, SimpleDetectionEventType.On),
				new EventWithDataTransitionEvent(SimpleAnalysisState.On, SimpleChangeEventType.Start));
			transitions.Add(new EventWithDataTransitionState(SimpleAnalysisState.On, SimpleDetectionEventType.On),
				new EventWithDataTransitionEvent(SimpleAnalysisState.On, SimpleChangeEventType.Continues));
			transitions.Add(new EventWithDataTransitionState(SimpleAnalysisState.On, SimpleDetectionEventType.Off),
				new EventWithDataTransitionEvent(SimpleAnalysisState.Off, SimpleChangeEventType.Stop));
		}

		public override Enum Set(AnalysisDetection detectionEvent)
		{
			// The lookup always uses On, and both states have an On entry. The table's Continues
			// for On/On is not reported; Start is returned even when the analytic is already on.
			if (detectionEvent is VideoAnalyticDetectionEventWithData evDetection)
			{
				TransitionEvent<SimpleAnalysisState, SimpleChangeEventType> transition =
					GetTransitionEvent(SimpleDetectionEventType.On);
				if (transition == null)
				{
                    _logger?.Error("AdvancedAnalysis - Set:" + detectionEvent);
                }
				CurrentState = transition.NextState;
				return SimpleChangeEventType.Start;
			}

			// Example: On while Off gives On and Start, a second On gives Continues, Off then
			// gives Stop, and a further Off stays Off with IsInStop.
			if (detectionEvent is SimpleAnalysisDetection evDetectionOnOff)
			{
				if (evDetectionOnOff.DetectionEventType == SimpleDetectionEventType.On)
				{
					if (CurrentState == SimpleAnalysisState.Off)
					{
						CurrentState = SimpleAnalysisState.On;
						return SimpleChangeEventType.Start;
					}

					return SimpleChangeEventType.Continues;
				}

				if (CurrentState == SimpleAnalysisState.Off)
					return SimpleChangeEventType.IsInStop;

				CurrentState = SimpleAnalysisState.Off;
				return SimpleChangeEventType.Stop;
			}

			return SimpleChangeEventType.Error;
		}

        public override void Clear()
        {
            CurrentState = SimpleAnalysisState.Off;
        }

        private class EventWithDataTransitionState : TransitionState<SimpleAnalysisState, SimpleDetectionEventType>
		{
			public EventWithDataTransitionState(SimpleAnalysisState currentState, SimpleDetectionEventType command) : base(
				currentState, command)
			{
			}
		}

		private class EventWithDataTransitionEvent : TransitionEvent<SimpleAnalysisState, SimpleChangeEventType>
		{
			public EventWithDataTransitionEvent(SimpleAnalysisState currentState, SimpleChangeEventType outEvent) : base(
				currentState, outEvent)
			{
			}
        }
    }
}
