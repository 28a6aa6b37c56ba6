namespace Quasaren.Common.VssCommon.VideoEvents.Data
{
	/// <summary>
	/// WithoutMeasurements is 0; the other ranges follow in order from 1.
	/// </summary>
	public enum FaceTemperatureRanges
	{
		WithoutMeasurements = 0,

		/// <summary>
		/// To low
		/// </summary>
		ToLow,

		LowAlarm,

		Normal,

		HighAlarm,

		/// <summary>
		/// To high
		/// </summary>
		ToHigh,

		// Names of the analytics packets (AnalysisPacketStatic)
		NoBodyTemperature = WithoutMeasurements,
		BelowRegular = ToLow,
		Regular = Normal,
		UpperRegular = 6,
		Warning = HighAlarm,
		Alarm = ToHigh,

		// Names of the thermal face-detection bands (ThermalParamitersForFaceDetection)
		Unknown = WithoutMeasurements,
		BelowLowestLimit = ToLow,
		BetweenLowestLimitAndNormalHumanTemperatureBegin = LowAlarm,
		NormalHumanTemperatureRange = Normal,
		BetweenNormalHumanTemperatureEndAndHighestLimit = HighAlarm,
		OverHighestLimit = ToHigh,
	}
}
