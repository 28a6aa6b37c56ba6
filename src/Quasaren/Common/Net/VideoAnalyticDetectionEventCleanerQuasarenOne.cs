/*
 * Creates a serializable cleaner event that passes -1 to the base constructor, then stores the
 * real analysis type in both its own field and the inherited AnalysisType.
 */
using System;

namespace Quasaren.Common.Net
{
    [Serializable]
    public class VideoAnalyticDetectionEventCleanerQuasarenOne : Quasaren.Common.VssCommon.VideoEvents.Enums.VideoAnalyticDetectionEventCleaner
    {
        public Quasaren.Common.VssCommon.VideoEvents.Enums.AnalysisType QuasarenOneAType;

        public VideoAnalyticDetectionEventCleanerQuasarenOne(Quasaren.Common.VssCommon.VideoEvents.Enums.AnalysisType type) : base((Quasaren.Common.VssCommon.VideoEvents.Enums.AnalysisType)(-1))
        {
            QuasarenOneAType = type;
            AnalysisType = type;
        }
    }
}
