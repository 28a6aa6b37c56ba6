namespace Quasaren.Common.Interfaces.InputOutput.Common
{
    /// <summary>
    /// Input raised by the program itself (user session and the like).
    /// </summary>
    public interface IInput_SystemEvents : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
