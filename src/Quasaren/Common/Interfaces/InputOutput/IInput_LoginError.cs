namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Failed login.
    /// </summary>
    public interface IInput_LoginError : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
