/*
 * Outcomes of a Set call; the negative values are Error and IsInStop.
 */
namespace Quasaren.VssCommon.Vca.Enums
{
	public enum SimpleChangeEventType
	{
		Error = -2,

		IsInStop = -1,
		Stop = 0,
		Start = 1,
		Continues = 2,
	}
}
