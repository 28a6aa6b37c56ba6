using System;

namespace Quasaren.Common.VssCommon.VideoEvents.Enums
{
	/// <summary>
	/// Movement directions of objects
	/// </summary>
	[Serializable]
	public enum MoveDirection
	{
		/// <summary>
		/// Any direction
		/// </summary>
		Any = 0,

		/// <summary>
		/// Forward
		/// </summary>
		Forward = 1,

		/// <summary>
		/// Back
		/// </summary>
		Back = 2,

		/// <summary>
		/// Left
		/// </summary>
		Left = 3,

		/// <summary>
		/// Right
		/// </summary>
		Right = 4,

		UpDown = 5,
		DownUp = 6,
		LeftRight = 7,
		all = Any,

		LeftToRight = 8,
		RightToLeft = 9
	}
}
