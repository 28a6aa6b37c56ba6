namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// DSC alarm panel: partition armed, addressed by its number (Id).
    /// </summary>
    public interface IInput_DSCPartitionArmed : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
