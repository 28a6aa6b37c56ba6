using System;
using System.Collections.Generic;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling
{
    /// <summary>
    /// One message of the long-polling client with the detection events made from it.
    /// </summary>
    public class AnalysisDetectionEventArgs : EventArgs
    {
        public PullMessage Message { get; set; }

        public List<VideoDetectionEvent> events { get; set; } = new List<VideoDetectionEvent>();
    }
}
