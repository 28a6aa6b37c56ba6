using Quasaren.Common.VssCommon.VideoEvents.Data;
using System;

namespace Quasaren.Common.VssCommon.VideoEvents.Enums
{
    /// <summary>
    /// How a detection was found.
    /// </summary>
    public enum DetectionMethod
    {
        /// <summary>
        /// Found by the device's analytic that locates objects (faces) in the picture.
        /// </summary>
        AnalyticObjectLocator,
    }

    /// <summary>
    /// A face found by a device's analytic; Data holds the face's details.
    /// </summary>
    [Serializable]
    public class FacialDetectionEvent : VideoAnalyticDetectionEventWithData
    {
        public DetectionMethod DetectionMethod { get; set; }

        public int Intensity { get; set; }

        public FacialDetectionEvent(IDetectionData data) : base(AnalysisType.FaceDetection, data)
        {
        }
    }
}
