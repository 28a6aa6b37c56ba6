namespace Quasaren.Common.VssCommon.VideoEvents.Enums
{
	public enum SimpleDetectionEventType
	{
		/// <summary>
		/// Off must stay 0 so that the table keys for Off keep matching.
		/// </summary>
		Off,
		On,
	}
}
