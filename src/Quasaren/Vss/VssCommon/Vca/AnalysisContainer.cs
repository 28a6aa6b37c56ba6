/*
 * Keeps one IAnalysis per configured AnalysisType and routes incoming analytic events to it.
 * Initialize must run first: it clears the map and builds an AdvancedAnalysis,
 * SimpleAnalysisWithAreas or SimpleAnalysis for each type. Set then looks up the event's
 * AnalysisType and returns that analysis's status through an out parameter, or
 * SimpleChangeEventType.Error on any mismatch or exception. Reset clears each analysis's state but
 * keeps the types, and the remaining properties compare motion detection with the other analytics.
 */
using Seldelor.Utilities.Logger;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using System;
using System.Collections.Generic;
using Quasaren.Vss.VssCommon.Vca;
using Quasaren.VssCommon.Vca;
using Quasaren.VssCommon.Vca.Enums;

namespace Quasaren.Vss.VssCommon.Vca
{
    [Serializable]
    public class AnalysisContainer
    {
        /// <summary>
        /// Excluded from serialization, so it is null in a deserialized container; every use is
        /// written with ?. so logging is simply skipped then.
        /// </summary>
        [NonSerialized]
        ILogger _logger;

        /// <summary>
        /// Holds at most one analysis per type and is filled only by Initialize.
        /// </summary>
        Dictionary<AnalysisType, IAnalysis> _analytics = new Dictionary<AnalysisType, IAnalysis>();

        public AnalysisContainer(ILogger logger)
        {
            _logger = logger;
        }

        public void Initialize(AnalysisType[] availableType)
        {
            // Clearing first means each call replaces the whole configuration. A null array leaves
            // the container empty, so Contains is false for every type.
            _analytics.Clear();
            if (availableType != null)
            {
                foreach (AnalysisType atype in availableType)
                {
                    // Each type is added in its own try, so one failure is logged and the rest
                    // still load. A duplicate in availableType, for example, makes Dictionary.Add
                    // throw while the first instance stays.
                    try
                    {

                        switch (atype)
                        {
                            /////
                            /// Analisis with a specific class to more poperly to resolve the state
                            /// Perimeter,
                            /// Single Virtual Fence,
                            /// Loiter,
                            /// Illegal Parking,
                            /// Object Protection,
                            /// Counting By Area,
                            /// Objects Counting,
                            /// Face Detection,
                            /// Face Detection Alarm,
                            /// Region Entrance,
                            /// Region Exit,
                            /// Video Abnormality,
                            /// Audio Alarm,
                            /// Lpr 6500,
                            /// Lpr Not Specified,
                            /// Temperature Fire Detection,
                            /// Temperature Detection,
                            case AnalysisType.Perimeter:
                            case AnalysisType.SingleVirtualFence:
                            case AnalysisType.Loiter:
                            case AnalysisType.IllegalParking:
                            case AnalysisType.ObjectProtection:
                            case AnalysisType.CountingByArea:
                            case AnalysisType.ObjectsCounting:
                            case AnalysisType.FaceDetection:
                            case AnalysisType.FaceDetectionAlarm:
                            case AnalysisType.RegionEntrance:
                            case AnalysisType.RegionExit:
                            case AnalysisType.VideoAbnormality:
                            case AnalysisType.AudioAlarm:
                            case AnalysisType.Lpr6500:
                            case AnalysisType.LprNotSpecified:
                            case AnalysisType.TemperatureFireDetection:
                            case AnalysisType.TemperatureDetection:
                            case AnalysisType.CrossingTheLine:
                            case AnalysisType.CrowdDensity:
                            case AnalysisType.QueueLength:
                            case AnalysisType.RareSound:
                            case AnalysisType.LicensePlateDetection:
                                _analytics.Add(atype, new AdvancedAnalysis(_logger) { Type = atype });
                                break;
                            case AnalysisType.ThermalFaceDetection:
                                _analytics.Add(atype, new AdvancedAnalysis(_logger) { Type = atype });
                                break;
                            default:
                                // Any other type lands here. The four temperature warning and
                                // alarm types listed in AnalysisTypeClass get an area-aware
                                // SimpleAnalysisWithAreas, and everything else, MotionDetection
                                // included, gets a plain SimpleAnalysis.
                                if (AnalysisTypeClass.IsStoredInSimpleAnalysisWithAreas(atype))
                                    _analytics.Add(atype, new SimpleAnalysisWithAreas(_logger) { Type = atype });
                                else
                                    _analytics.Add(atype, new SimpleAnalysis(_logger) { Type = atype });
                                break;
                        }

                    }
                    catch (Exception ex)
                    {
                        _logger?.Error($"AnalyticsInitialization AnalysisType: {atype}, {ex}");
                    }
                }
            }
        }
        /// <summary>
        /// Check if specific type of the analysis was set up
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool Contains(AnalysisType type)
        {
            return _analytics.ContainsKey(type);
        }
        
        /// <summary>
        /// Every path assigns detectionstatus, either from the matching IAnalysis.Set or as Error.
        /// For example, an AoiEntryEvent tagged RegionEntrance reaches the AdvancedAnalysis created
        /// for RegionEntrance.
        /// </summary>
        public void Set(IDetectionEvent videoEvent, out Enum detectionstatus)
        {
            try
            {
                var analysisEvent = videoEvent as AnalysisDetection;
                // Input, output and "none" events do not derive from AnalysisDetection, so "as"
                // gives null and they are rejected here.
                if (analysisEvent==default)
                {
                    detectionstatus = SimpleChangeEventType.Error;
                    _logger?.Warning("The Analytics Container: income notcompatible VideoEvent" + videoEvent.EventType.ToString()) ;
                    return;
                }

                if (_analytics.ContainsKey(analysisEvent.AnalysisType))
                {
                    // An abnormality event is looked up under its refined type, and the analysis
                    // receives only the On detection built from it, not the payload.
                    var abnormalityEvent = analysisEvent as VideoAbnormalityDetectionEvent;
                    if (abnormalityEvent != null)
                        // If a sbnormal, convert the outgoing event into Chang event
                        detectionstatus = _analytics[analysisEvent.AnalysisType].Set(abnormalityEvent.GetSimpleDetection());
                    else
                        detectionstatus = _analytics[analysisEvent.AnalysisType].Set(analysisEvent);

                }
                else
                {
                    detectionstatus = SimpleChangeEventType.Error;
                    _logger?.Warning("The Analytics Container does not contain the received VideoAnalyticType" + analysisEvent.AnalysisType.ToString());
                }
            }
            catch (Exception ex)
            {
                detectionstatus = SimpleChangeEventType.Error;
                _logger?.Error("VideoAnalyticContainer - Set: " + videoEvent.EventType.ToString(), ex);

            }
        }

        /// <summary>
        /// Keeps the registered types, so Contains answers are unchanged. An exception stops the
        /// loop, leaving any later analyses uncleared.
        /// </summary>
        public void Reset()
        {
            try
            {
                foreach (var analise in _analytics)
                {
                    analise.Value.Clear();
                }
            }
            catch (Exception ex)
            {
                _logger?.Error("VideoAnalyticContainer - Reset", ex);
            }
        }
        /// <summary>
        /// Motiosn detection keeps in the memmory that a movement was detected despite the last report was a a change in the whole analytics container
        /// </summary>
        public bool IsMotionContinous
        {
            get
            {
                // False when MotionDetection was never configured; otherwise it is that analysis's
                // IsAnalysisInActive value.
                if (_analytics.ContainsKey(AnalysisType.MotionDetection))
                {
                    IAnalysis analysis = _analytics[AnalysisType.MotionDetection];
                    return analysis.IsAnalysisInActive;
                }
                return false;
            }
        }

        [Obsolete("Przeniesione z QUASAREN 1")]
        public DateTime IsMotionContinousStamp
        {
            get
            {
                // Requires MotionDetection to be registered; otherwise the indexer throws
                // KeyNotFoundException.
                IAnalysis analysis = _analytics[AnalysisType.MotionDetection];
                return analysis.Timestamp;
            }
        }

        /// <summary>
        /// return is true if any is ON
        /// </summary>
        public bool IsAnalyticsWithoutMotion
        {
            get {
                // Returns true at the first non-motion analysis that reports IsAnalysisInActive,
                // and false for an empty container.
                foreach (var analysis in _analytics.Values)
                {
                    
                    if (analysis.IsAnalysisInActive && analysis.Type != AnalysisType.MotionDetection)
                         return true;
                }
                return false;
            }
        }

    }
}
