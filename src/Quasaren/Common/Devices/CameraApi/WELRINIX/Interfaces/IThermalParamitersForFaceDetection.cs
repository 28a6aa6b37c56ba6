/*
 * Contract for thermal face-detection settings: two double ranges, one for the measuring span and
 * one for normal human temperature, plus GetActualRange to map one temperature reading to a
 * FaceTemperatureRanges value.
 */
using Seldelor.Utilities.Ranges;
using Quasaren.Common.VssCommon.VideoEvents.Data;


namespace Quasaren.Common.Devices.CameraApi.Welrinix.Interfaces
{
    public interface IThermalParamitersForFaceDetection
    {
        /// <summary>
        ///   45.00度～ 50.00度
        /// </summary>
        Range<double> ProperMeasuringRange { get; set; }
        /// <summary>
        ///例：37.50度～ 38.90度
        /// </summary>
        Range<double> NormalHumanTemperature { get; set; }

        FaceTemperatureRanges GetActualRange(double TempValue);
    }
}
