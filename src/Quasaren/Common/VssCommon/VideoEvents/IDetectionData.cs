/*
 * Detection payload that can describe itself as a log line.
 */
namespace Quasaren.Common.VssCommon.VideoEvents
{
    public interface IDetectionData
    {
		string LogMessage { get; }
	}
}
