/*
 * Mapping runs in two stages: the int overload filters out raw codes that are not declared
 * members, and the enum overload converts declared ones either by matching names or through an
 * explicit switch. Codes of 104 or above that the switch does not list come out as Unknown.
 */
using System;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Common.VssCommon.VideoEvents
{
    /// <summary>
    /// Converts analytic type codes from the legacy AnalysisTypeQUASAREN1 numbering into the current
    /// AnalysisType enum.
    /// </summary>
    public class AnalysisMigration
    {
        /// <summary>
        /// Entry point for a raw integer. Any value that is not a declared member of
        /// AnalysisTypeQUASAREN1 yields Unknown, and every declared one goes on to the enum
        /// overload below.
        /// </summary>
        public static AnalysisType QuasarenToVss(int atypeRaw)
        {
            // Codes that are not defined in AnalysisTypeQUASAREN1 become Unknown without reaching the
            // switch.
            if(Enum.IsDefined(typeof(AnalysisTypeQUASAREN1), atypeRaw))
                return QuasarenToVss((AnalysisTypeQUASAREN1)atypeRaw);
            return AnalysisType.Unknown;
        }

        public static AnalysisType QuasarenToVss(AnalysisTypeQUASAREN1 atype)
        {
            var atypeInt = (int)atype;
            // Codes below 104 are converted by name; a name missing from AnalysisType is cast
            // straight across by its numeric value.
            if (atypeInt < 104)
                return Enum.TryParse(atype.ToString(), out AnalysisType byName) ? byName : (Enums.AnalysisType)atypeInt;
            // The switch is reached only for codes of 104 and above. Each case returns the
            // AnalysisType member of the same name, whatever number that member has there.
            switch (atype)
            {
                case AnalysisTypeQUASAREN1.AudioAlarm:
                    return  AnalysisType.AudioAlarm;
                case AnalysisTypeQUASAREN1.PirSensor:
                    return AnalysisType.PirSensor;
                case AnalysisTypeQUASAREN1.LprNotSpecified:
                    return AnalysisType.LprNotSpecified;
                case AnalysisTypeQUASAREN1.LprBlackList:
                    return AnalysisType.LprBlackList;
                case AnalysisTypeQUASAREN1.LprWhiteList:
                    return AnalysisType.LprWhiteList;
                case AnalysisTypeQUASAREN1.LprNotInList:
                    return AnalysisType.LprNotInList;
                case AnalysisTypeQUASAREN1.TemperatureWarning:
                    return AnalysisType.TemperatureWarning;
                case AnalysisTypeQUASAREN1.TemperatureAlarm:
                    return AnalysisType.TemperatureAlarm;
                case AnalysisTypeQUASAREN1.TemperatureDifferenceWarning:
                    return AnalysisType.TemperatureDifferenceWarning;
                case AnalysisTypeQUASAREN1.TemperatureDifferenceAlarm:
                    return AnalysisType.TemperatureDifferenceAlarm;
                case AnalysisTypeQUASAREN1.TemperatureFaceDetection:
                    return AnalysisType.TemperatureFaceDetection;
                case AnalysisTypeQUASAREN1.TemperatureFireDetection:
                    return AnalysisType.TemperatureFireDetection;
            }
            // A member of 104 or above has to be listed in the switch to be converted; any
            // unlisted one ends here.
            return Enums.AnalysisType.Unknown;
        }
    }
}
