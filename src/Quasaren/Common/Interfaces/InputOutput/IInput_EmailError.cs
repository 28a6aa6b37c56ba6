namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Sending an e-mail failed.
    /// </summary>
    public interface IInput_EmailError : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
