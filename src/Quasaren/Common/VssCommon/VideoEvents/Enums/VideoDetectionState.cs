namespace Quasaren.Common.VssCommon.VideoEvents.Enums
{
	public enum VideoDetectionState
	{
		/// <summary>
		/// Off is the default, 0.
		/// </summary>
		Off,
		On,

		// Other spellings used by callers
		Inactive = Off,
		Active = On
	}
}
