/*
 * Adds a settable recording flag to the HddStatus inherited from IStatusReport.
 */
namespace Quasaren.Common.Interfaces
{
    public interface IChannelStatusReport:IStatusReport
    {
        bool RecordingState { get; set; }
    }
}
