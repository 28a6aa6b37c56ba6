/*
 * Adds more analytic events on VideoAnalyticDetectionEventWithData: video abnormality, license
 * plate and thermal, each exposing Data through a typed property, plus a payload-free event. The
 * abnormality event refines its AnalysisType from the payload's kind. It can also produce an On
 * SimpleAnalysisDetection, which AnalysisContainer.Set passes on in place of the event itself.
 */
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.VssCommon.VideoEvents.Data;
using System;

namespace Quasaren.Common.VssCommon.VideoEvents.Enums
{
    [Serializable]
    public class VideoAbnormalityDetectionEvent : VideoAnalyticDetectionEventWithData
    {
        public VideoAbnormalityData Abnormality
        {
            get => Data as VideoAbnormalityData;
            set => Data = value;
        }

        public VideoAbnormalityDetectionEvent()
        {

        }
        public VideoAbnormalityDetectionEvent( VideoAbnormalityData frame) : base( AnalysisType.VideoAbnormality)
        {
                // frame must not be null, since frame.Type is read first. A kind other than these
                // three keeps the VideoAbnormality type given to the base.
                switch (frame.Type)
                {
                    case VideoAbnormalityType.ClarityAbnormal:
                        this.AnalysisType = AnalysisType.ClarityAbnormal;
                        break;
                    case VideoAbnormalityType.ColorAbnormal:
                        this.AnalysisType = AnalysisType.ColorAbnormal;
                        break;
                    case VideoAbnormalityType.SceneChange:
                        this.AnalysisType = AnalysisType.SceneChange;
                        break;
                }
            this.Abnormality = frame;
        }

        [Obsolete("Trytkowo")]
        public SimpleAnalysisDetection GetSimpleDetection()
        {

            // The result carries the refined AnalysisType, so AnalysisContainer routes it to the
            // analysis registered for that type, and its state is always On.
            return new SimpleAnalysisDetection(AnalysisType, SimpleDetectionEventType.On);
        }
    }

    [Serializable]
    public class LprVideoDetectionEvent : VideoAnalyticDetectionEventWithData
    {
        public PlateData PlateData
        {
            get => Data as PlateData;
            set => Data = value;
        }
        public LprVideoDetectionEvent(): base(AnalysisType.LprNotSpecified)
        {

        }
        public LprVideoDetectionEvent(PlateData frame) : base(AnalysisType.LprNotSpecified)
        {
            this.PlateData = frame;
        }
        /// <summary>
        /// Builds the event like the payload constructor, then the object initializer, which runs
        /// after the constructor, retags it Lpr6500.
        /// </summary>
        public static LprVideoDetectionEvent CreateLpr6500Event(PlateData frame)
        {
            LprVideoDetectionEvent result = new LprVideoDetectionEvent(frame)
            {
                AnalysisType = AnalysisType.Lpr6500
            };
            return result;
        }
    }

    [Serializable]
    public class ThermalVideoDetectionEvent : VideoAnalyticDetectionEventWithData
    {
        public ThermalWithAreas Thermal
        {
            get => Data as ThermalWithAreas;
            set => Data = value;
        }
        /// <summary>
        /// Here the caller supplies the AnalysisType, so one class serves several thermal
        /// analytics.
        /// </summary>
        public ThermalVideoDetectionEvent(AnalysisType type, ThermalWithAreas frame) : base(type)
        {
            this.Data = frame;
        }
    }

    /// <summary>
    /// Carries only an AnalysisType, with no payload and no state.
    /// </summary>
    [Serializable]
    public class VideoAnalyticDetectionEventCleaner : AnalysisDetection
    {
        public VideoAnalyticDetectionEventCleaner(AnalysisType type) :base(type)
        {

        }
    }
}
