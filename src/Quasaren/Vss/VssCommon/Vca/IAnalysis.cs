/*
 * State machine for one analytic: feed detections to Set, reset with Clear, and query activity and
 * timing.
 */
using System;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Vss.VssCommon.Vca
{
	public interface IAnalysis
	{
		AnalysisType Type { get; }
		DateTime Timestamp { get; }
		bool IsAnalysisInActive { get; }
		bool IsAnalysisIconToShow { get; }
		Enum Set(AnalysisDetection detectionEvent);
		void Clear();
	}
}
