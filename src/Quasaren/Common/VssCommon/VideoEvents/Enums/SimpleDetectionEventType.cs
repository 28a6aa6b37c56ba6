/*
 * Two-valued detection command, Off 0 and On 1. Every other name is an alias of one of them.
 */
namespace Quasaren.Common.VssCommon.VideoEvents.Enums
{
	public enum SimpleDetectionEventType
	{
		Off,
		On,

		Start = On,
		Started = On,
		StartDetection = On,
		EventStarted = On,
		Active = On,
		End = Off,
		Finished = Off,
		StopDetection = Off,
		EventFinished = Off,
		Inactive = Off,
		NotActive = Off
	}
}
