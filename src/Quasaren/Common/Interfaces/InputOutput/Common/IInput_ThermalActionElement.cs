/*
 * Adds a read-only integer Id to IInput_CameraExtras.
 */
namespace Quasaren.Common.Interfaces.InputOutput.Common
{
    public interface IInput_ThermalActionElement : IInput_CameraExtras
    {
        int Id { get; }
    }
}
