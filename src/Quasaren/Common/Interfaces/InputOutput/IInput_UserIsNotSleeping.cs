namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// The operator answered the sleep check.
    /// </summary>
    public interface IInput_UserIsNotSleeping : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
