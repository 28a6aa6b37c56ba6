namespace Quasaren.Common.VssCommon.VideoEvents.Enums
{
	/// <summary>
	/// In and Out are single-bit flags, and Analysis is a separate bit.
	/// </summary>
	public enum VideoDetectionEventType
	{
		Unknown = -1,
		none = 0,
		In = 0x0001,
		Out = 0x0002,
		
		/// <summary>
		/// Only start and stop events are allowed
		/// </summary>
		Analysis = 0x0010,
	}
}
