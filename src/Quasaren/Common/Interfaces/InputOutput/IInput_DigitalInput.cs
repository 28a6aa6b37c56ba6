namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Digital input of a device, addressed by Id.
    /// </summary>
    public interface IInput_DigitalInput : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
    {
    }
}
