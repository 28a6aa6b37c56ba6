/*
 * Delegate signature for handlers receiving AnalysisDetectionEventArgs from a sender.
 */
using Quasaren.Common.VssCommon.VideoEvents.Data;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling
{
    public delegate void AnalysisDetectionEventHandler(object sender, AnalysisDetectionEventArgs e);
}
