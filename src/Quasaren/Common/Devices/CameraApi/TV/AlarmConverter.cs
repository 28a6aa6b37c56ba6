/*
 * Converts event types in both directions between the camera's SmartType values and the VSS
 * AnalysisType values. Two switch statements do the work, each listing the same 17 pairs. Some
 * pairs keep the same member name, such as MOTION. Others differ, such as CPC and
 * CLEAR_POINT_CHART, or CDD and CAMERA_DISCOVERY. For any of those 17 values, converting one way
 * and then back returns the value you started with. Values not listed fall to a default instead:
 * (AnalysisType)(-1) one way and SmartType.Unknown the other.
 */
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Common.Devices.CameraApi.TV;

public static class AlarmConverter
{
    /// <summary>
    /// 카메라에서 발생한 Smart 이벤트를 VSS Anaysis Type으로 변환한다.
    /// </summary>
    public static AnalysisType SmartTypeToVssAnalysis(SmartType st)
    {
        // A value with no case here, SmartType.Unknown included, goes to the default branch.
        switch (st)
        {
            case SmartType.MOTION:
                return AnalysisType.MOTION;
            case SmartType.PEA:
                return AnalysisType.PEA;
            case SmartType.OSC:
                return AnalysisType.OSC;
            case SmartType.CPC:
                return AnalysisType.CLEAR_POINT_CHART;
            case SmartType.CDD:
                return AnalysisType.CAMERA_DISCOVERY;
            case SmartType.IPD:
                return AnalysisType.IPD;
            case SmartType.VFD:
                return AnalysisType.VFD;
            case SmartType.FIRE:
                return AnalysisType.FIRE;
            case SmartType.TEMPRATURE:
                return AnalysisType.TEMPERATURE;
            case SmartType.PVD:
                return AnalysisType.PVD;
            case SmartType.LOITER:
                return AnalysisType.LOITER;
            case SmartType.ASD:
                return AnalysisType.ASD;
            case SmartType.VEHICE:
                return AnalysisType.VEHICLE;
            case SmartType.AOIENTRY:
                return AnalysisType.AOI_ENTRY;
            case SmartType.AOILEAVE:
                return AnalysisType.AOI_LEAVE;
            case SmartType.PASSLINECOUNT:
                return AnalysisType.PASSLINE_COUNT;
            case SmartType.TRAFFIC:
                return AnalysisType.TRAFFIC;
            default:
                // This cast is returned for unmatched input, so callers cannot count on the result
                // naming a listed AnalysisType and need to check for it.
                return (AnalysisType)(-1);
        }
    }

    /// <summary>
    /// VSS에서 발생한 분석 이벤트를 SmartType으로 변환
    /// </summary>
    public static SmartType VssAnalyssisToSmartType(AnalysisType at)
    {
        // This switch mirrors the one above, pair for pair, so adding a type means adding a case
        // to both switches.
        switch (at)
        {
            case AnalysisType.MOTION:
                return SmartType.MOTION;
            case AnalysisType.PEA:
                return SmartType.PEA;
            case AnalysisType.OSC:
                return SmartType.OSC;
            case AnalysisType.CLEAR_POINT_CHART:
                return SmartType.CPC;
            case AnalysisType.CAMERA_DISCOVERY:
                return SmartType.CDD;
            case AnalysisType.IPD:
                return SmartType.IPD;
            case AnalysisType.VFD:
                return SmartType.VFD;
            case AnalysisType.FIRE:
                return SmartType.FIRE;
            case AnalysisType.TEMPERATURE:
                return SmartType.TEMPRATURE;
            case AnalysisType.PVD:
                return SmartType.PVD;
            case AnalysisType.LOITER:
                return SmartType.LOITER;
            case AnalysisType.ASD:
                return SmartType.ASD;
            case AnalysisType.VEHICLE:
                return SmartType.VEHICE;
            case AnalysisType.AOI_ENTRY:
                return SmartType.AOIENTRY;
            case AnalysisType.AOI_LEAVE:
                return SmartType.AOILEAVE;
            case AnalysisType.PASSLINE_COUNT:
                return SmartType.PASSLINECOUNT;
            case AnalysisType.TRAFFIC:
                return SmartType.TRAFFIC;
            default:
                // An unmapped value therefore comes back as Unknown and not as its original:
                // SmartType.Unknown → (AnalysisType)(-1) → SmartType.Unknown.
                return SmartType.Unknown;
        }
    }
}
