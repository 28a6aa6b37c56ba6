/*
 * Enumerates event kinds; Undefined comes first, so it is the default value.
 */
using Quasaren.Forms.Controls.Screenshot;

namespace Quasaren.Forms.Controls.Playing
{
	public enum EventTypes
	{
		Undefined,
		PlayingPositon,
		AlarmMotion,
		AlarmFire
	}
}
