/*
 * Static helpers that group AnalysisType members. One lists the types offered as possible
 * analytics; the other marks the temperature types that AnalysisContainer.Initialize stores in
 * SimpleAnalysisWithAreas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Vss.VssCommon.Vca
{
    public static class AnalysisTypeClass
    {
        /// <summary>
        /// Builds a new list of every enum member except Unknown, AudioAlarm, PirSensor and
        /// ObjectsCounting. Each call returns its own list, so callers can change it freely.
        /// </summary>
        public static List<AnalysisType> GetPossibleAnalyticType()
        {
            List<AnalysisType> analisisTypes = new ();
            foreach (AnalysisType element in System.Enum.GetValues(typeof(AnalysisType))) analisisTypes.Add(element);
            analisisTypes.Remove(AnalysisType.Unknown);
            analisisTypes.Remove(AnalysisType.AudioAlarm);
            analisisTypes.Remove(AnalysisType.PirSensor);
            analisisTypes.Remove(AnalysisType.ObjectsCounting);
            return analisisTypes;
        }
        /// <summary>
        /// A public array: changing its contents changes which types later Initialize calls place
        /// in SimpleAnalysisWithAreas.
        /// </summary>
        public static AnalysisType[] StoredInSimpleAnalysisWithAreas = new[]{AnalysisType.TemperatureWarning, 
                                                                            AnalysisType.TemperatureAlarm,
                                                                            AnalysisType.TemperatureDifferenceWarning,
                                                                            AnalysisType.TemperatureDifferenceAlarm
                                                                            };
        public static bool IsStoredInSimpleAnalysisWithAreas(AnalysisType type)
        {
            return StoredInSimpleAnalysisWithAreas.Contains(type);

        }
    }
}
