namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// DSC alarm panel: partition tamper, addressed by its number (Id).
    /// </summary>
    public interface IInput_DSCPartitionTamper : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
