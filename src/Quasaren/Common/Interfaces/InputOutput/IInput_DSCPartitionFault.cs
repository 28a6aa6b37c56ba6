namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// DSC alarm panel: partition fault, addressed by its number (Id).
    /// </summary>
    public interface IInput_DSCPartitionFault : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
