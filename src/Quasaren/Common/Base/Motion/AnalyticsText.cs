/*
 * Turns video analytics event types into display texts taken from StaticTexts. The static
 * constructor adds AnalyticDescription and ThermalDescription to the TranslateFunc members of
 * Analytics and ThermalAnalytics, once some member of this class is first used.
 * ContinuesDescription picks the text for an event that is still going on. AnalyticDescription
 * names an analysis type, and ThermalanalyticsDescription names a thermal event type. For unknown
 * values the last two differ: the first falls back to the enum name, the second to an empty
 * string.
 */
using System;
using Quasaren.Globalizator;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Common.Static;

namespace Quasaren.Common.Base.Motion
{
    public static class AnalyticsText
    {
        /// <summary>
        /// The method groups bind to the overloads that take Analytics and ThermalAnalytics
        /// objects, which read the type from the object and pass it on.
        /// </summary>
        static AnalyticsText()
        {
            Analytics.TranslateFunc += AnalyticDescription;
            ThermalAnalytics.TranslateFunc += ThermalDescription;
        }
        /// <summary>
        /// Any type not listed falls through to the generic continuing-event text; for example,
        /// IntelMotion returns text_LogEventContinoues. Object removal gets the no-object text, and
        /// the three zone-based types get the object-in-zone text.
        /// </summary>
        public static string ContinuesDescription(AnalysisType type)
        {
            switch (type)
            {
                case AnalysisType.IntelObjectRemove:
                    {
                        return StaticTexts.text_LogNoObject;
                    }
                case AnalysisType.IntelPerimeter:
                case AnalysisType.IntelMultiLoiter:
                case AnalysisType.IntelCrossArea:
                    {
                        return StaticTexts.text_LogObjectInTheZone;
                    }
                // List and plate recognition events get no continuation text.
                case AnalysisType.BlackList:
                case AnalysisType.WhiteList2:
                case AnalysisType.OutsideList:
#pragma warning disable CS0618
                case AnalysisType.WhiteList:
                case AnalysisType.LPR:
#pragma warning restore CS0618
                    {
                        return "";
                    }
                // Line crossing, counting, thermal face measurement and region entry or exit
                // events also get an empty string instead of the default.
                case AnalysisType.IntelCrossLine:
                case AnalysisType.IntelObjectsCounting:
                case AnalysisType.IntelThermalFaceDetectionMeasurementsError:
                case AnalysisType.IntelThermalFaceDetectionLowTemperature:
                case AnalysisType.IntelThermalFaceDetectionStandardTemperature:
                case AnalysisType.IntelThermalFaceDetectionHighTemperature:
                case AnalysisType.IntelThermalFaceDetectionNoMeasurements:
                case AnalysisType.IntelCrossAreaCounting:
                case AnalysisType.RegionEntrance:
                case AnalysisType.RegionExiting:
                    {
                        return "";
                    }

            }

            return StaticTexts.text_LogEventContinoues;
        }

        public static string AnalyticDescription(Analytics analytics)
        {
            return AnalyticDescription(analytics.Type);
        }
        /// <summary>
        /// Reads the lower-case type field, not a Type property as the Analytics overload does, and
        /// maps it through ThermalanalyticsDescription.
        /// </summary>
        public static string ThermalDescription(ThermalAnalytics analytics)
        {
            return ThermalanalyticsDescription(analytics.type);
        }

        /// <summary>
        /// Any value not listed returns its enum identifier through ToString, so an unmapped type
        /// still gets a non-empty label. Some types share a text: WhiteList and LPR both give the
        /// licence plate recognition text, and IntelCrossAreaCounting and IntelPedestrianCounting
        /// both give the counting-by-area text.
        /// </summary>
        public static string AnalyticDescription(AnalysisType type)
        {
            switch (type)
            {
                case AnalysisType.IntelMotion: return StaticTexts.text_MotionDetection;
                case AnalysisType.IntelPerimeter: return StaticTexts.text_Perimeter;
                case AnalysisType.IntelCrossLine: return StaticTexts.text_SingleVirtualFence;
                case AnalysisType.IntelABCrossLine: return StaticTexts.text_DoubleVirtualFence;
                case AnalysisType.IntelLoiter: return StaticTexts.text_Loiter;
                case AnalysisType.IntelMultiLoiter: return StaticTexts.text_MultiLoiter;
                case AnalysisType.IntelObjectLeft: return StaticTexts.text_ObjectLeft;
                case AnalysisType.IntelObjectRemove: return StaticTexts.text_ObjectRemoved;
                case AnalysisType.IntelConverse: return StaticTexts.text_Converse;
                case AnalysisType.IntelSpeed: return StaticTexts.text_AbnormalSpeed;
                case AnalysisType.IntelIllegalStop: return StaticTexts.text_IllegalParking;
                case AnalysisType.IntelFunction: return StaticTexts.text_SignalBad;
                case AnalysisType.IntelProtect: return StaticTexts.text_ObjectProtection;
                case AnalysisType.IntelCount: return StaticTexts.text_CrossCounting;
                case AnalysisType.IntelPedestrian: return StaticTexts.text_PedestrianDetection;
                case AnalysisType.IntelCrossArea: return StaticTexts.text_PeopleIntrusion;

                case AnalysisType.IntelThermalFaceDetection: return StaticTexts.text_FaceDetection;
                case AnalysisType.IntelThermalFaceDetectionNoMeasurements: return StaticTexts.text_FaceDetection_noTempMeasurement;
                case AnalysisType.IntelThermalFaceDetectionMeasurementsError: return StaticTexts.text_FaceDetection_TempMeasurementError;
                case AnalysisType.IntelThermalFaceDetectionLowTemperature: return StaticTexts.text_FaceDetection_LowTemperature;
                case AnalysisType.IntelThermalFaceDetectionStandardTemperature: return StaticTexts.text_FaceDetection_NormalTemperature;
                case AnalysisType.IntelThermalFaceDetectionHighTemperature: return StaticTexts.text_FaceDetection_TemperatureAlarm;               

                case AnalysisType.RegionEntrance: return StaticTexts.text_RegionEntrance;
                case AnalysisType.RegionExiting: return StaticTexts.text_RegionExiting;

                case AnalysisType.LocalMotion: return StaticTexts.text_VideoAbnormality;
                case AnalysisType.LocalBlindDetect: return StaticTexts.text_SceneChange;
                case AnalysisType.LocalDefocusDetect: return StaticTexts.text_ClarityAbnormal;
                case AnalysisType.LocalColorCast: return StaticTexts.text_ColorAbnormal;

                // InputAlarmIn maps to the audio alarm text, and GlobalAlarm maps to the PIR alarm
                // text.
                case AnalysisType.InputAlarmIn: return StaticTexts.text_AudioAlarm;
                case AnalysisType.GlobalAlarm: return StaticTexts.text_PirAlarm;
#pragma warning disable CS0618
                case AnalysisType.WhiteList: 
                case AnalysisType.LPR: return StaticTexts.text_LicensePlateRecognition;
#pragma warning restore CS0618
                case AnalysisType.WhiteList2: return StaticTexts.text_WhiteList;
                case AnalysisType.BlackList: return StaticTexts.text_BlackList;
                case AnalysisType.OutsideList: return StaticTexts.text_NotInList;

                case AnalysisType.IntelObjectsCounting: return StaticTexts.text_ObjectsCounting;
                case AnalysisType.IntelCrossAreaCounting: return StaticTexts.text_CountingByArea;
                case AnalysisType.IntelPedestrianCounting: return StaticTexts.text_CountingByArea;

                case AnalysisType.IntelFire: return StaticTexts.text_FireDetection;
                case AnalysisType.IntelTemperatureIntrusion: return StaticTexts.text_temperatureDetection;
                case AnalysisType.IntelTemperatureAlarming: return StaticTexts.text_temperatureAlarm;

                case AnalysisType.IntelCrossLine2FrontSearching: return StaticTexts.text_CrossingTheLine;
                case AnalysisType.IntelCrowdDensity: return StaticTexts.text_CrowdDensity;
                case AnalysisType.IntelQueueLen: return StaticTexts.text_QueueLength;
                case AnalysisType.LicensePlateDetection: return StaticTexts.text_LicensePlateDetection;
                case AnalysisType.IntelRareSoundDetecion: return StaticTexts.text_RareSound;
                case AnalysisType.IntelShelter: return StaticTexts.text_LensShade;

                case AnalysisType.IntelThermal: return StaticTexts.text_ThermalFaceDetection;
                case AnalysisType.IntelThermalMaxTemperature: return StaticTexts.text_TemperatureWarning;
                case AnalysisType.IntelThermalDifference: return StaticTexts.text_TemperatureDifferenceWarning;
                // Here this type gets the temperature difference alarm text, while
                // ThermalanalyticsDescription maps the thermal event of the same name to the body
                // temperature alarm text.
                case AnalysisType.IntelThermalMassTemperatureMeasurement: return StaticTexts.text_TemperatureDifferenceAlarm;
                case AnalysisType.IntelThermalTemperatureFaceDetection: return StaticTexts.text_TemperatureFaceDetection;

                case AnalysisType.IntelFaceDetectionAlarm: return StaticTexts.text_FaceDetectionAlarm;
                case AnalysisType.IntelNoHelmet: return StaticTexts.text_NoHelmet;
                case AnalysisType.IntelNoSafetyVest: return StaticTexts.text_NoSafetyVest;

                case AnalysisType.IntelSmoking: return StaticTexts.text_SmokingDetection;
                case AnalysisType.IntelSmokeAndFlame: return StaticTexts.text_SmokeAndFlameDetection;

            }
            return type.ToString();
        }

        /// <summary>
        /// Covers five thermal event types, and any other value gives an empty string.
        /// </summary>
        public static string ThermalanalyticsDescription(ThermalEventType type)
        {
            switch (type)
            {
                case ThermalEventType.IntelThermalMaxTemperatureWarning: return StaticTexts.text_temperatureWarning;
                case ThermalEventType.IntelThermalMaxTemperatureAlarm: return StaticTexts.text_temperatureAlarm;
                case ThermalEventType.IntelThermalDifferenceWarning: return StaticTexts.text_diffWarning;
                case ThermalEventType.IntelThermalDifferenceAlarm: return StaticTexts.text_diffAlarm;
                case ThermalEventType.IntelThermalMassTemperatureMeasurement: return StaticTexts.text_bodyTemperatureAlarm;
            }
            return "";
        }
    }
}
