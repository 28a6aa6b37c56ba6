/*
 * Tracks an on/off analytic separately for each area of a thermal detection. Areas holds only the
 * areas that are currently on, and the overall CurrentState is On while any area is. Each
 * detection carrying ThermalWithAreas data is looked up against its own area's state, the area map
 * is updated, and the table's out event is returned. Any other input returns
 * ThermalChangeEventType.Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Seldelor.Utilities.Logger;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.VssCommon.Vca.Analysis;
using Quasaren.VssCommon.Vca.Enums;

namespace Quasaren.VssCommon.Vca
{
	[Serializable]
	public class SimpleAnalysisWithAreas : BaseAnalysis<SimpleAnalysisState, SimpleDetectionEventType, SimpleChangeEventType>
	{
		[NonSerialized]
		private ILogger _logger;
		/// <summary>
		/// Marked NonSerialized and created lazily by Areas, so a null map, whether after restore
		/// or after setting null, is replaced by an empty one.
		/// </summary>
		[NonSerialized]
		private Dictionary<int, SimpleAnalysisState> areas;

		public SimpleAnalysisWithAreas(ILogger logger)
		{
			_logger = logger;

			transitions.Add(new SimpleTransitionState(SimpleAnalysisState.Off, SimpleDetectionEventType.On),
				new SimpleTransitionEvent(SimpleAnalysisState.On, SimpleChangeEventType.Start));

			transitions.Add(new SimpleTransitionState(SimpleAnalysisState.On, SimpleDetectionEventType.On),
				new SimpleTransitionEvent(SimpleAnalysisState.On, SimpleChangeEventType.Continues));

			transitions.Add(new SimpleTransitionState(SimpleAnalysisState.On, SimpleDetectionEventType.Off),
				new SimpleTransitionEvent(SimpleAnalysisState.Off, SimpleChangeEventType.Stop));

			// An Off for an area that is already off reports IsInStop and leaves the area off.
			transitions.Add(new SimpleTransitionState(SimpleAnalysisState.Off, SimpleDetectionEventType.Off),
				new SimpleTransitionEvent(SimpleAnalysisState.Off, SimpleChangeEventType.IsInStop));
		}

		public Dictionary<int, SimpleAnalysisState> Areas
		{
			get => areas ??= new();
			set => areas = value;
		}

		private bool IsAnalysisOnArea(int areaId) => Areas.ContainsKey(areaId);

		/// <summary>
		/// On if at least one area is on; an empty map means Off.
		/// </summary>
		public SimpleAnalysisState CurrentGlobalState => Areas.Any(a => a.Value == SimpleAnalysisState.On) ? SimpleAnalysisState.On : SimpleAnalysisState.Off;
		
		public override Enum Set(AnalysisDetection detectionEvent)
		{
			if (detectionEvent is VideoAnalyticDetectionEventWithData evDetection && evDetection.Data is ThermalWithAreas thermalDetection)
			{
				// An area that is not in the map counts as Off.
				var currentAnalysisState = IsAnalysisOnArea(thermalDetection.AreaId) ? Areas[thermalDetection.AreaId] : SimpleAnalysisState.Off;
				// The area's own state, not CurrentState, is used for the lookup.
				TransitionEvent<SimpleAnalysisState, SimpleChangeEventType> transition = GetTransitionEvent(thermalDetection.DetectionType, currentAnalysisState);
				if (transition == null)
				{
					_logger?.Error("SimpleAnalysisWithAreas - Set:" + evDetection);
				}

				// Example: area 3 On with an empty map gives Start and adds 3, and area 5 On adds
				// 5. Area 3 Off then gives Stop and removes 3, but the global state stays On.
				// Finally, area 5 Off empties the map and turns it Off.
				if (currentAnalysisState == SimpleAnalysisState.Off)
				{
					if (transition.NextState != SimpleAnalysisState.Off)
				        Areas.Add(thermalDetection.AreaId, transition.NextState);
				}
				else 
				{
					if (transition.NextState == SimpleAnalysisState.Off)
                        Areas.Remove(thermalDetection.AreaId);
				}

				// Writing the global state here stamps Timestamp for as long as any area stays on.
				CurrentState = CurrentGlobalState;
				return transition.OutEvent;
			}
			return ThermalChangeEventType.Error;
		}

        public override void Clear()
        {
        }

        private class SimpleTransitionState : TransitionState<SimpleAnalysisState, SimpleDetectionEventType>
		{
			public SimpleTransitionState(SimpleAnalysisState currentState, SimpleDetectionEventType command) : base(currentState, command)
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
