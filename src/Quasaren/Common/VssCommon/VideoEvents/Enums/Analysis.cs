/*
 * Builds the analytic event hierarchy. AnalysisDetection tags a VideoDetectionEvent of kind
 * Analysis with an AnalysisType, SimpleAnalysisDetection adds an On/Off state, and
 * VideoAnalyticDetectionEventWithData carries one IDetectionData payload. Each further subclass
 * exposes that same Data slot through a typed property that casts with "as", so reading it gives
 * null when Data holds another payload type, and writing it replaces Data. Constructors with
 * arguments fix the AnalysisType for the event kind, while most parameterless ones leave it at its
 * default.
 */
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Newtonsoft.Json;
using System;

namespace Quasaren.Common.VssCommon.VideoEvents.Enums
{
    [Serializable]
    public class AnalysisDetection : VideoDetectionEvent
    {
        /// <summary>
        /// AnalysisContainer.Set looks up the analysis that handles the event by this value. It
        /// stays settable because VideoAbnormalityDetectionEvent and CreateLpr6500Event change it
        /// after the base constructor has run.
        /// </summary>
        public AnalysisType AnalysisType
        {
            get;
            set;
        }

        /// <summary>
        /// Empty at this level; VideoAnalyticDetectionEventWithData overrides it to forward its
        /// payload's log text.
        /// </summary>
        public virtual string LogMessage => string.Empty;

        /// <summary>
        /// Leaves EventType at its default rather than Analysis, because only the typed constructor
        /// below passes Analysis to the base.
        /// </summary>
        public AnalysisDetection()
        {
        }
        public AnalysisDetection(AnalysisType type) : base(VideoDetectionEventType.Analysis)
        {
            this.AnalysisType = type;
        }

        public override string ToString()
        {
            return $"Analytics: {this.AnalysisType}";
        }

    }


    [Serializable]
    public class SimpleAnalysisDetection : AnalysisDetection
    {
        public SimpleDetectionEventType DetectionEventType
        {
            get;
            set;
        }

        public SimpleAnalysisDetection()
        {

        }

        /// <summary>
        /// Json.NET deserializes through this constructor in preference to the parameterless one.
        /// </summary>
        [JsonConstructor]
        public SimpleAnalysisDetection(AnalysisType type, SimpleDetectionEventType detectionState) : base(type)
        {
            DetectionEventType = detectionState;
        }
        public SimpleAnalysisDetection(AnalysisType type, bool? detectionStateBool) : base(type)
        {
            // A null state counts as false, so null and false both give Off and only true gives
            // On.
            SimpleDetectionEventType simpleDetectionEventType = (detectionStateBool.GetValueOrDefault()) ? SimpleDetectionEventType.On : SimpleDetectionEventType.Off;
            this.DetectionEventType = simpleDetectionEventType;
        }
        public override string ToString()
        {
            // Appends the state to the base text, for example "Analytics: Perimeter On".
            return base.ToString() + $" {this.DetectionEventType.ToString()}";
        }
    }
    /// <summary>
    /// Wrapper for VideoAnalyticEvents with Data
    /// </summary>
    [Serializable]
    public class VideoAnalyticDetectionEventWithData: AnalysisDetection
    {
        /// <summary>
        /// Single payload slot; every typed property in the subclasses reads and writes this same
        /// value.
        /// </summary>
        public IDetectionData Data
        {
            get;
            set;
        }
        
        public override string LogMessage
        {
            get
            {
                // Without a payload the text is the "{.....}" placeholder. With one, it is the
                // payload's own text, which can be empty or null (an InfoData with no Info, for
                // example).
                if (this.Data != null)
                    return this.Data.LogMessage;
                return "{.....}";
            }
        }

        public string ImagePath
        {
            get;
            set;
        }

        public VideoAnalyticDetectionEventWithData():base()
        {

        }

        public VideoAnalyticDetectionEventWithData(AnalysisType type) : base(type)
        {

        }

        public VideoAnalyticDetectionEventWithData(AnalysisType type, IDetectionData data) : base(type)
        {
            this.Data = data;
        }
    }
    [Serializable]
    public class VideoAnalyticInfoDataEvent : VideoAnalyticDetectionEventWithData
    {
        /// <summary>
        /// Returns null whenever Data holds something other than InfoData.
        /// </summary>
        public InfoData InfoData
        {
            get => Data as InfoData;
            set => Data = value;
        }
        public VideoAnalyticInfoDataEvent()
        {

        }
        public VideoAnalyticInfoDataEvent(AnalysisType analysisType, InfoData frame): base(analysisType)
        {
            this.InfoData = frame;
        }

        /// <summary>
        /// Returns the payload's ToString. InfoData has no override, so this is its type name, or
        /// null when no payload is set.
        /// </summary>
        public override string ToString() => InfoData?.ToString();
    }
    [Serializable]
    public class RegionStatisticsEvent : VideoAnalyticDetectionEventWithData
    {
        public AreaObjectCounters Counters
        {
            get => Data as AreaObjectCounters;
            set => Data = value;
        }

        /// <summary>
        /// Even the parameterless constructor tags the event as CountingByArea; Counters still has
        /// to be assigned afterwards.
        /// </summary>
        public RegionStatisticsEvent() : base(AnalysisType.CountingByArea)
        {
        }

        /// <summary>
        /// Uses AreaObjectCounters' text, which includes the direction, or null when Counters is
        /// unset or holds another type.
        /// </summary>
        public override string ToString() => Counters?.ToString();
    }
    [Serializable]
    public class ObjectsCountingEvent : VideoAnalyticDetectionEventWithData
    {
        public AreaObjectCounters Counters
        {
            get => Data as AreaObjectCounters;
            set => Data = value;
        }

        /// <summary>
        /// Same shape as RegionStatisticsEvent but tagged ObjectsCounting.
        /// </summary>
        public ObjectsCountingEvent() : base(AnalysisType.ObjectsCounting)
        {
        }

        public override string ToString() => Counters?.ToString();
    }

    [Serializable]
    public class FaceAnalyticDetectionEventEvent : VideoAnalyticDetectionEventWithData
    {
        /// <summary>
        /// Also accepts a FaceTemperatureImageEventData, since that class derives from
        /// ImageEventData.
        /// </summary>
        public ImageEventData FaceData
        {
            get => Data as ImageEventData;
            set => Data = value;
        }


        public FaceAnalyticDetectionEventEvent()
        {

        }
        public FaceAnalyticDetectionEventEvent(ImageEventData frame):base(AnalysisType.FaceDetection)
        {
            this.FaceData = frame;
        }

        public override string ToString() => FaceData?.ToString();
    }

    [Serializable]
    public class ThermalFaceVideoDetectionEvent : VideoAnalyticDetectionEventWithData
    {
        public FaceEventData FaceData
        {
            get => Data as FaceEventData;
            set => Data = value;
        }
        /// <summary>
        /// Always tagged ThermalFaceDetection; the only constructor requires the payload.
        /// </summary>
        public ThermalFaceVideoDetectionEvent(FaceEventData frame) : base(AnalysisType.ThermalFaceDetection)
        {
            this.FaceData = frame;
        }
    }

  
    [Serializable]
    public class AoiEntryEvent : VideoAnalyticDetectionEventWithData
    {
        public AoiData AoiEntry
        {
            get => Data as AoiData;
            set => Data = value;
        }
        public AoiEntryEvent()
        {

        }
        /// <summary>
        /// Tagged RegionEntrance. AoiLeaveEvent below is the RegionExit counterpart over the same
        /// AoiData payload.
        /// </summary>
        public AoiEntryEvent( AoiData frame) : base(AnalysisType.RegionEntrance)
        {
            AoiEntry = frame;
        }
        public override string ToString()
        {
            return AoiEntry?.ToString();
        }
    }

    [Serializable]
    public class AoiLeaveEvent : VideoAnalyticDetectionEventWithData
    {
        public AoiData AoiLeave
        {
            get => Data as AoiData;
            set => Data = value;
        }

        public AoiLeaveEvent(AoiData frame) : base(AnalysisType.RegionExit)
        {
            AoiLeave = frame;
        }
        public AoiLeaveEvent()
        {

        }
        public override string ToString()
        {
            return AoiLeave?.ToString();
        }
    }
}
