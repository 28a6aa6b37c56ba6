namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// The operator did not answer the sleep check.
    /// </summary>
    public interface IInput_UserIsSleeping : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
