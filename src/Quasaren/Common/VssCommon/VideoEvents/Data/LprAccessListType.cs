namespace Quasaren.Common.VssCommon.VideoEvents.Data
{
	/// <summary>
	/// Lpr access list types
	/// </summary>
	public enum LprAccessListType
    {
		/// <summary>
		/// NotSpecified is -1, so 0 already means BlackList.
		/// </summary>
		NotSpecified = -1,
		BlackList = 0,
		WhiteList = 1,
		NotInList = 2,

		// Names of the analytics packets (AnalysisPacketStatic)
		Unset = NotSpecified,
		Black = BlackList,
		White = WhiteList,
		Preferred = 3,

		// Name of the camera LPR events (WelrinixVideoEventAnalyzer)
		OtherList = NotInList
	}
}
