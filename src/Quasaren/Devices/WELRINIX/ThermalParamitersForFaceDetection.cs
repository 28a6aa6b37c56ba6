/*
 * Holds two temperature ranges for face detection, a normal human band and the camera's proper
 * measuring range, and classifies a reading against them. Validate accepts a pair only when the
 * measuring range reports the normal band as Inside. ValidateStringData builds both ranges from
 * text into a caller-supplied instance and then validates it. GetDefault supplies a band of 36–37
 * inside a range of 34–40, which passes Validate.
 */
using System;
using Seldelor.Utilities.Ranges;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Common.Enums;

namespace Quasaren.Devices.WELRINIX
{
    [Serializable]
    public class ThermalParamitersForFaceDetection : Quasaren.Common.Devices.CameraApi.Welrinix.Interfaces.IThermalParamitersForFaceDetection
    {
        Range<double> normalTemperature;
        Range<double> properMeasuringRange;

        public ThermalParamitersForFaceDetection()
        {

        }
        public Range<double> NormalHumanTemperature
        {
            get => normalTemperature;
            set => normalTemperature = value;
        }
        public Range<double> ProperMeasuringRange
        {
            get => properMeasuringRange;
            set => properMeasuringRange = value;
        }

        /// <summary>
        /// Only the RangeContains.Inside result counts as valid; every other result of
        /// CompareContains returns false.
        /// </summary>
        public bool Validate()
        {
            if (ProperMeasuringRange.CompareContains(NormalHumanTemperature) == RangeContains.Inside)
                return true;
            return false;
        }

        /// <summary>
        /// Bounds are tested in ascending order, and each upper bound is exclusive. With the
        /// defaults, 35 gives BetweenLowestLimitAndNormalHumanTemperatureBegin, 36 gives
        /// NormalHumanTemperatureRange, 37 gives BetweenNormalHumanTemperatureEndAndHighestLimit
        /// and 40 gives OverHighestLimit. A negative value returns Unknown before any range is
        /// checked. The cascade only makes sense when the four bounds are ordered, which is what
        /// Validate checks.
        /// </summary>
        public FaceTemperatureRanges GetActualRange(double TempValue)
        {
            if (TempValue < 0)
                return FaceTemperatureRanges.Unknown;
            if (TempValue < ProperMeasuringRange.From)
                return FaceTemperatureRanges.BelowLowestLimit;
            if (TempValue < NormalHumanTemperature.From)
                return FaceTemperatureRanges.BetweenLowestLimitAndNormalHumanTemperatureBegin;
            if (TempValue < NormalHumanTemperature.To)
                return FaceTemperatureRanges.NormalHumanTemperatureRange;
            if (TempValue < ProperMeasuringRange.To)
                return FaceTemperatureRanges.BetweenNormalHumanTemperatureEndAndHighestLimit;
            return FaceTemperatureRanges.OverHighestLimit;
        }

        /// <summary>
        /// Compares the four bounds with exact double equality, so values that differ only by
        /// rounding are reported as different.
        /// </summary>
        public bool ValueEquals(ThermalParamitersForFaceDetection compareObject)
        {
            if (NormalHumanTemperature.From == compareObject.NormalHumanTemperature.From &&
                NormalHumanTemperature.To == compareObject.NormalHumanTemperature.To &&
                ProperMeasuringRange.From == compareObject.ProperMeasuringRange.From &&
                ProperMeasuringRange.To == compareObject.ProperMeasuringRange.To)
                return true;
            return false;
        }
        /// <summary>
        /// result must already be an instance, because its properties are written in place as each
        /// pair parses. If the second pair fails to parse, result keeps the new normal range but
        /// returns false. Parsing uses double.TryParse without a format provider, so the current
        /// culture decides the decimal separator.
        /// </summary>
        public static bool ValidateStringData(string LowNormalHumanTemperature, string TopNormalHumanTemperature,
            string LowProperMeasuringRange, string TopProperMeasuringRange, ref ThermalParamitersForFaceDetection result)
        {
            double tempValue = -100;
            if (double.TryParse(LowNormalHumanTemperature, out tempValue) && double.TryParse(TopNormalHumanTemperature, out double tempValue2))
                result.NormalHumanTemperature = new Range<double>(tempValue, tempValue2);
            else
                return false;
            if (double.TryParse(LowProperMeasuringRange, out tempValue) && double.TryParse(TopProperMeasuringRange, out tempValue2))
                result.ProperMeasuringRange = new Range<double>(tempValue, tempValue2);
            else 
                return false;
            
            if (result.Validate())
                return true;
            return false;
        }

        /// <summary>
        /// The default band of 36–37 lies inside 34–40, so these defaults pass Validate.
        /// </summary>
        public static ThermalParamitersForFaceDetection GetDefault()
        {
            ThermalParamitersForFaceDetection result = new()
            {
                NormalHumanTemperature = new Range<double>(36d, 37d),
                ProperMeasuringRange = new Range<double>(34d, 40d)
            };
            return result;
        }
    }
}
