namespace Quasaren.VssCommon.VideoEvents.Data
{
	/// <summary>
	/// Тип видео аномалии
	/// </summary>
	public enum VideoAbnormalityType
	{
		/// <summary>
		/// SceneChange
		/// </summary>
		SceneChange = 0,
		/// <summary>
		/// ClarityAbnormal
		/// </summary>
		ClarityAbnormal = 1,
		/// <summary>
		/// ColorAbnormal
		/// </summary>
		ColorAbnormal = 2,

		// Names of the analytics packets (AnalysisPacketStatic): a defocused picture is a clarity abnormality
		SevereDefocus = ClarityAbnormal,
		Overexposure = 3,
		Underexposure = 4,
	}
}
