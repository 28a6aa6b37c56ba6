namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Disk SMART error.
    /// </summary>
    public interface IInput_SmartError : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
