/*
 * Adds read-only thermal analytic and area indexes to IInput_CameraExtras.
 */
namespace Quasaren.Common.Interfaces.InputOutput.Common
{
    public interface IInput_ThermalAreaActionElement : IInput_CameraExtras
    {
        int ThermalAnalyticIndex { get; }
        int AreaIndex { get; }
    }
}
