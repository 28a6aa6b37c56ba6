namespace Quasaren.Common.Interfaces.InputOutput
{
    /// <summary>
    /// Motion detected on a camera.
    /// </summary>
    public interface IInput_MotionDetection : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
    {
    }
}
