/*
 * Two states of a simple analysis. Off, being zero, makes IsAnalysisInActive false.
 */
namespace Quasaren.VssCommon.Vca.Enums
{
	public enum SimpleAnalysisState
	{
		Off,
		On
	}
}
