/*
 * Describes serializable start, stop and cleaner frames for an analysis event, created through
 * static factory methods. A start frame carries the detection data. Stop and cleaner frames leave
 * Data null and IsStartedFrame false, so a receiver can tell a cleaner from an ordinary stop only
 * by its runtime type.
 */
using System;
using Quasaren.Common.Base;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Common.Net
{
    [Serializable]
    public class AnalyticEventFrame
    {
        public AnalysisType type;

        public bool IsStartedFrame { get; set; }

        public string Message;
 

        public VssCommon.VideoEvents.IDetectionData Data;

        public static AnalyticEventFrame CreateStartFrame(AnalysisType type, string description, VssCommon.VideoEvents.IDetectionData data)
        {
            return new AnalyticEventFrame { IsStartedFrame = true, type = type, Message = description, Data = data };
        }
        public static AnalyticEventFrame CreateStopFrame(AnalysisType type, string description)
        {
            return new AnalyticEventFrame { IsStartedFrame = false, type = type, Message = description };
        }
    }

    [Serializable]
    public class AnalyticEventCleanerFrame : AnalyticEventFrame
    {
        /// <summary>
        /// Built like a stop frame with no detection data; the derived type is what marks it as a
        /// cleaner.
        /// </summary>
        public static AnalyticEventCleanerFrame CreateFrame(AnalysisType type, string description)
        {
            return new AnalyticEventCleanerFrame { IsStartedFrame = false, type = type, Message = description };
        }
    }
}
