namespace Quasaren.Common.Interfaces.InputOutput.Common
{
    /// <summary>
    /// Input raised by a whole device (not by one of its cameras).
    /// </summary>
    public interface IInput_Device : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
