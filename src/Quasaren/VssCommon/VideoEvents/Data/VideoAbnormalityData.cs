/*
 * Serializable payload holding only the abnormality kind, which VideoAbnormalityDetectionEvent
 * reads to refine its AnalysisType; its log text is always empty.
 */
using System;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.VssCommon.VideoEvents;
using Quasaren.VssCommon.VideoEvents.Data;

namespace Quasaren.VssCommon.VideoEvents.Data
{
    [Serializable]
    public class VideoAbnormalityData : IDetectionData
    {
        public VideoAbnormalityType Type;

        public string LogMessage => string.Empty;
    }
}
