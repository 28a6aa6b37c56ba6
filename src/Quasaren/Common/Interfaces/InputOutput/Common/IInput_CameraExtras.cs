namespace Quasaren.Common.Interfaces.InputOutput.Common
{
    /// <summary>
    /// Input raised by the extra analytics of a camera (thermal, plates).
    /// </summary>
    public interface IInput_CameraExtras : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
