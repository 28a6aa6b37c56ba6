/*
 * Three thermal levels; Normal comes first and is therefore the default.
 */
namespace Quasaren.VssCommon.Vca.Enums
{
	public enum ThermalAnalysisState
	{
		Normal,
		Warrning,
		Alarm
	}
}
