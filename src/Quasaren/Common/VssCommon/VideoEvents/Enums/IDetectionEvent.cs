/*
 * Exposes which kind of video detection an event carries.
 */
namespace Quasaren.Common.VssCommon.VideoEvents.Enums
{
    public interface IDetectionEvent
    {
		VideoDetectionEventType EventType { get; }
	}
}
