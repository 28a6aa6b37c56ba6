/*
 * Serializable face payloads that carry a temperature: one stands alone and one extends
 * ImageEventData.
 */
using System;

namespace Quasaren.Common.VssCommon.VideoEvents.Data
{
    [Serializable]
    public class FaceEventData : IDetectionData
    {
        public double Temperature;
        public string ImageString;
        public FaceTemperatureRanges TemperatureRanges;
        /// <summary>
        /// NaN gives an empty log text. Any other value prints with one decimal, so 36.64 becomes
        /// "36.6 °C".
        /// </summary>
        public string LogMessage => Double.IsNaN(Temperature) ? "" : $"{Temperature.ToString("0.0")} °C";
    }

    [Serializable]
    public class FaceTemperatureImageEventData : ImageEventData
    {
        public float Temperature;

        public override string LogMessage => $"{Temperature.ToString("0.0")} {base.LogMessage}";
    }
}
