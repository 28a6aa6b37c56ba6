/*
 * Thermal level changes. SimpleAnalysisWithAreas returns Error for input it does not handle.
 */
namespace Quasaren.VssCommon.Vca.Enums
{
	public enum ThermalChangeEventType
	{
		Error = -2,

		ToNormal = -1,
		ToWarrning = 0,
		AlarmToWarrning = 1,
		ToAlarm = 2,
		Continues = 3,

	}
}
